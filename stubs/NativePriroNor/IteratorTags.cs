// Stand-in for the native code behind PriroNor's decompiled Module1 (stubs/NativePriroNor): the C++
// iterator tags, where Module1 hands a bidirectional tag on as a forward one (a derived tag in C++).
namespace std
{
	internal struct forward_iterator_tag { }

	internal struct bidirectional_iterator_tag
	{
		public static implicit operator forward_iterator_tag(bidirectional_iterator_tag tag) => default;
	}
}
