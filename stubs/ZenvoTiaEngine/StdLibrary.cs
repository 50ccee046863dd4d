// Stand-in for the native C++ standard strings behind ZenvoTia.Utilities (stubs/ZenvoTiaEngine):
// a native string holds its characters in a block of the engine's heap, zero-terminated.
public static unsafe class StdLibrary
{
	public struct string16
	{
		public ushort* Data;
		public uint Size;
		public uint Capacity;
	}

	public struct string8
	{
		public sbyte* Data;
		public uint Size;
		public uint Capacity;
	}

	public static void wstring_ctor(string16* self, ushort* text, uint length)
	{
		self->Data = (ushort*)LowMemory.Alloc((length + 1) * 2);
		for (uint i = 0; i < length; i++)
			self->Data[i] = text[i];
		self->Size = length;
		self->Capacity = length;
	}

	public static void string_ctor(string8* self, sbyte* text, uint length)
	{
		self->Data = (sbyte*)LowMemory.Alloc(length + 1);
		for (uint i = 0; i < length; i++)
			self->Data[i] = text[i];
		self->Size = length;
		self->Capacity = length;
	}
}
