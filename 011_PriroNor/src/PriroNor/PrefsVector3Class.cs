/*
 * Serializable three-float vector. The parameterless constructor leaves x, y and z at zero.
 */
using System;

namespace PriroNor
{
	[Serializable]
	public class PrefsVector3Class
	{
		public float x;
		public float y;
		public float z;

		public PrefsVector3Class(float xp, float yp, float zp)
		{
			this.x = xp;
			this.y = yp;
			this.z = zp;
		}

		public PrefsVector3Class()
		{
		}
	};
}
