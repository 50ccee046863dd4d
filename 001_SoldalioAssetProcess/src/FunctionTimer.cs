/*
 * Measures wall-clock time between `Start` and `End` using `DateTime.Now`. `ToString` and `MS`
 * both read the stored difference, so `End` must follow `Start`.
 */
using System;
namespace Soldalio.AssetProcess
{
	public class FunctionTimer
	{
		private DateTime start;
		private DateTime end;
		public override string ToString()
		{
			return (this.end - this.start).ToString();
		}
		public void Start()
		{
			this.start = DateTime.Now;
		}
		public void End()
		{
			this.end = DateTime.Now;
		}
		public double MS
		{
			get
			{
				return (this.end - this.start).TotalMilliseconds;
			}
		}
	}
}
