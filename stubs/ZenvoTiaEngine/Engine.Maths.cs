// Stand-in for the native engine behind ZenvoTia (stubs/ZenvoTiaEngine): the vector and matrix
// functions that ZenvoTia.Math calls, over the engine's layouts (a matrix is three rows of four
// floats, the translation in column 3; see Module1's ScaleMat3D and TransformMat3DByValues).
using System;

public unsafe partial struct nVector
{
	public static Vector4* Allocate(int size) => (Vector4*)LowMemory.Alloc((uint)size);

	public static void Free(void* vector) => LowMemory.Free(vector);
}

internal partial class Module1
{
	internal unsafe static float Vector3Length(Vector3SIMD* v) => (float)Math.Sqrt(v->X * v->X + v->Y * v->Y + v->Z * v->Z);

	/// <summary>Turns columns a and b of the 3x3 part by angle (radians): the matrix times a rotation.</summary>
	private unsafe static void RotateColumns(Mat3DClass* self, int a, int b, float angle)
	{
		float* m = (float*)self;
		float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
		for (int row = 0; row < 12; row += 4)
		{
			float ma = m[row + a], mb = m[row + b];
			m[row + a] = ma * c + mb * s;
			m[row + b] = mb * c - ma * s;
		}
	}

	internal unsafe static void RotateMat3DX(Mat3DClass* self, float angle) => RotateColumns(self, 1, 2, angle);

	internal unsafe static void RotateMat3DY(Mat3DClass* self, float angle) => RotateColumns(self, 2, 0, angle);

	internal unsafe static void RotateMat3DZ(Mat3DClass* self, float angle) => RotateColumns(self, 0, 1, angle);
}
