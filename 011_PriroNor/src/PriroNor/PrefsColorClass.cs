/*
 * A serializable RGBA colour kept as four ints that are normally 0–255. It converts to and from
 * floats in 0–1 and System.Drawing.Color, and writes its values into Vector3 or Vector4 through
 * pointers. Converting from a float truncates, so 0.5 becomes 127 (from 127.5), and nothing is
 * clamped: 1.2 gives 306. Get_Color passes the ints to Color.FromArgb, which throws for any value
 * outside 0–255. The default constructor yields transparent black.
 */
using System;
using System.Drawing;

namespace PriroNor
{
	[Serializable]
	public class PrefsColorClass
	{
		public int R;
		public int G;
		public int B;
		public int A;

		public PrefsColorClass(float rp, float gp, float bp, float ap)
		{
			this.R = (int)(rp * 255.0);
			this.G = (int)(gp * 255.0);
			this.B = (int)(bp * 255.0);
			this.A = (int)(ap * 255.0);
		}

		public PrefsColorClass(int rp, int gp, int bp, int ap)
		{
			this.R = rp;
			this.G = gp;
			this.B = bp;
			this.A = ap;
		}

		public PrefsColorClass()
		{
			this.R = 0;
			this.G = 0;
			this.B = 0;
			this.A = 0;
		}

		public unsafe Vector3* Get_Color_Vector3(Vector3* a)
		{
			// Assumes x, y and z are three consecutive floats at the start of the vector. Only
			// those three are written and the same pointer is returned.
			float* components = (float*)a;
			components[0] = (float)R / 255f;
			components[1] = (float)G / 255f;
			components[2] = (float)B / 255f;
			return a;
		}

		public unsafe Vector4* Get_Color_Vector4(Vector4* a)
		{
			float* components = (float*)a;
			components[0] = (float)R / 255f;
			components[1] = (float)G / 255f;
			components[2] = (float)B / 255f;
			components[3] = (float)A / 255f;
			return a;
		}

		public float Get_Rf()
		{
			return (float)R / 255f;
		}

		public float Get_Gf()
		{
			return (float)G / 255f;
		}

		public float Get_Bf()
		{
			return (float)B / 255f;
		}

		public float Get_Af()
		{
			return (float)A / 255f;
		}

		public void Set_Color_Floats(float r, float g, float b, float a)
		{
			this.R = (int)(r * 255.0);
			this.G = (int)(g * 255.0);
			this.B = (int)(b * 255.0);
			this.A = (int)(a * 255.0);
		}

		public void Set_Color_Floats(float r, float g, float b)
		{
			this.R = (int)(r * 255.0);
			this.G = (int)(g * 255.0);
			this.B = (int)(b * 255.0);
			// This overload always makes the colour fully opaque.
			this.A = 255;
		}
		
		public Color Get_Color()
		{
			return Color.FromArgb(this.A, this.R, this.G, this.B);
		}

		public void Set_Color(Color c)
		{
			this.R = c.R;
			this.G = c.G;
			this.B = c.B;
			this.A = c.A;
		}
	};
}
