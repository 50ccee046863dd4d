namespace ZenvoTia.Graphics
{
	/// <summary>
	/// Wraps a native graphics scene, which its owner keeps alive.
	/// </summary>
	public unsafe class SceneClass
	{
		private alScene* NativeScene;

		public SceneClass(alScene* native)
		{
			this.NativeScene = native;
		}

		public alScene* Get_Scene_Native()
		{
			return this.NativeScene;
		}
	}
}
