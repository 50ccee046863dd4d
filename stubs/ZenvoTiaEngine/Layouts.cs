// Stand-in for the native engine behind ZenvoTia (stubs/ZenvoTiaEngine): the fields of native types
// that the code reads by name, at the offsets it also reads them through raw pointers.

/// <summary>A colour of four floats: red, green, blue, alpha at 0, 4, 8, 12.</summary>
public partial struct RGBAClass
{
	public float r;
	public float g;
	public float b;
	public float a;
}
