using System;

namespace ZenvoTia.Math
{
	/// <summary>
	/// Wraps a 32-byte native box: a centre and an extent, each four floats. The memory is freed only
	/// when this instance allocated it.
	/// </summary>
	public unsafe class Box3DClass : IDisposable
	{
		private Box3Class* NativeBox;
		private bool allocated;

		public Box3DClass()
		{
			this.NativeBox = Module1.ZeroBox3((Box3Class*)Module1.@new(32U));
			this.allocated = true;
		}

		public Box3DClass(Box3Class* native)
		{
			this.NativeBox = native;
			this.allocated = false;
		}

		public Box3Class* Get_Native_Ptr()
		{
			return this.NativeBox;
		}

		~Box3DClass()
		{
			this.Dispose();
		}

		public void Dispose()
		{
			if (this.allocated && this.NativeBox != null)
			{
				Module1.delete(this.NativeBox);
			}
			this.NativeBox = null;
		}
	}
}
