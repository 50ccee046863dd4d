/*
 * Pairs one input file with its output files. The constructor clones the output array, so `output`
 * must not be null, and later element swaps in the caller's array leave this value unchanged.
 */
using System.IO;
namespace Soldalio.AssetProcess
{
	public struct AssetProcessFile
	{
		public FileInfo Input;
		public FileInfo[] Output;
		public AssetProcessFile(FileInfo input, FileInfo[] output)
		{
			this.Input = input;
			this.Output = (FileInfo[])output.Clone();
		}
		public void RefreshInputFile()
		{
			this.Input.Refresh();
		}
		public void RefreshOutputFiles()
		{
			FileInfo[] output = this.Output;
			for (int i = 0; i < output.Length; i++)
			{
				FileInfo fileInfo = output[i];
				fileInfo.Refresh();
				if (fileInfo.Exists)
				{
					// Clears read-only only on outputs that exist after the refresh, so a missing
					// output is skipped rather than failing.
					fileInfo.Attributes &= ~FileAttributes.ReadOnly;
				}
			}
		}
		public override string ToString()
		{
			return string.Format("{{{0}}}", this.Input.Name);
		}
	}
}
