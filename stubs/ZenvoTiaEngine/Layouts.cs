// Stand-in for the native engine behind ZenvoTia (stubs/ZenvoTiaEngine): the fields of native types
// that the code reads by name, at the offsets it also reads them through raw pointers.
using System.Runtime.InteropServices;

/// <summary>A colour of four floats: red, green, blue, alpha at 0, 4, 8, 12.</summary>
public partial struct RGBAClass
{
	public float r;
	public float g;
	public float b;
	public float a;
}

/// <summary>Three floats; the code names them both X/Y/Z and x/y/z.</summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public partial struct Vector3
{
	[FieldOffset(0)] public float X;
	[FieldOffset(4)] public float Y;
	[FieldOffset(8)] public float Z;
	[FieldOffset(0)] public float x;
	[FieldOffset(4)] public float y;
	[FieldOffset(8)] public float z;
}

/// <summary>Three floats and a pad, 16 bytes; the code names them both X/Y/Z and x/y/z.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct Vector3SIMD
{
	[FieldOffset(0)] public float X;
	[FieldOffset(4)] public float Y;
	[FieldOffset(8)] public float Z;
	[FieldOffset(12)] public float pad;
	[FieldOffset(0)] public float x;
	[FieldOffset(4)] public float y;
	[FieldOffset(8)] public float z;
}

public partial struct Vector4
{
	public float X;
	public float Y;
	public float Z;
	public float W;
}
