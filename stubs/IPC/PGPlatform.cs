// Stand-in for the native IPC channels of the platform library (PGPlatform.IPC), which were named shared
// memory with events on Windows. Here a channel is a byte queue in a file named after the channel,
// in $ZENVOTIA_IPC_DIR (default: <temp>/zenvotia-ipc), so that any processes on this machine that open
// the same name exchange bytes. An advisory lock on the file keeps writers and readers apart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

public static unsafe class PGPlatform
{
	/// <summary>A channel handle: Data is the stand-in's handle number (0 = closed).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MSIPCChannelType
	{
		public uint Size;
		public uint Event;
		public int Data;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct MSIPCChannelHeaderDataType
	{
		public uint Size;
		public uint Offset;

		public static void MSIPCChannelHeaderDataTypeDtorDelete(MSIPCChannelHeaderDataType* header)
		{
			Marshal.FreeHGlobal((IntPtr)header);
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagCOPYDATASTRUCT
	{
		public UIntPtr dwData;
		public uint cbData;
		public void* lpData;
	}

	public struct eastl_allocator
	{
	}

	public static class IPCChannelType
	{
		public static MSIPCChannelType* CtorNew()
		{
			MSIPCChannelType* channel = (MSIPCChannelType*)Marshal.AllocHGlobal(sizeof(MSIPCChannelType));
			*channel = default(MSIPCChannelType);
			return channel;
		}

		public static void DtorDelete(MSIPCChannelType* channel)
		{
			if (channel != null)
				Marshal.FreeHGlobal((IntPtr)channel);
		}
	}

	public static class IPC
	{
		private static readonly List<string> paths = new List<string> { null };

		private static string Directory_Name()
		{
			string dir = Environment.GetEnvironmentVariable("ZENVOTIA_IPC_DIR");
			if (string.IsNullOrEmpty(dir))
				dir = Path.Combine(Path.GetTempPath(), "zenvotia-ipc");
			Directory.CreateDirectory(dir);
			return dir;
		}

		private static string PathOf(MSIPCChannelType* channel)
		{
			lock (paths)
				return channel == null || channel->Data <= 0 || channel->Data >= paths.Count ? null : paths[channel->Data];
		}

		// Advisory file locks keep processes apart; this keeps the threads of one process apart.
		private static readonly object gate = new object();

		private static FileStream Lock(string path)
		{
			Monitor.Enter(gate);
			FileStream stream;
			try
			{
				stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			}
			catch
			{
				Monitor.Exit(gate);
				throw;
			}
			for (;;)
			{
				try
				{
					stream.Lock(0, 1);
					return stream;
				}
				catch (IOException)
				{
					Thread.Sleep(1);
				}
			}
		}

		private static void Unlock(FileStream stream)
		{
			stream.Unlock(0, 1);
			stream.Dispose();
			Monitor.Exit(gate);
		}

		/// <summary>Opens (creating if needed) the channel called name; initial_size is its capacity in bytes.</summary>
		public static bool Open_Channel(sbyte* name, MSIPCChannelType* channel, uint initial_size)
		{
			if (name == null || channel == null || *name == 0)
				return false;
			string file = new string(name);
			if (file.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				return false;
			string path = Path.Combine(Directory_Name(), file);
			FileStream stream = Lock(path);
			Unlock(stream);
			lock (paths)
			{
				paths.Add(path);
				channel->Data = paths.Count - 1;
			}
			channel->Size = initial_size;
			channel->Event = (uint)channel->Data;
			return true;
		}

		/// <summary>Opens new_channel on the queue of old_channel, registered under a second name.</summary>
		public static bool Clone_Channel(sbyte* new_name, MSIPCChannelType* old_channel, MSIPCChannelType* new_channel)
		{
			string old_path = PathOf(old_channel);
			if (old_path == null || new_channel == null)
				return false;
			lock (paths)
			{
				paths.Add(old_path);
				new_channel->Data = paths.Count - 1;
			}
			new_channel->Size = old_channel->Size;
			new_channel->Event = (uint)new_channel->Data;
			return true;
		}

		public static bool Close_Channel(MSIPCChannelType* channel)
		{
			if (PathOf(channel) == null)
				return false;
			channel->Data = 0;
			channel->Event = uint.MaxValue;
			return true;
		}

		public static bool Is_Channel_Open(MSIPCChannelType* channel)
		{
			return PathOf(channel) != null;
		}

		/// <summary>Waits up to wait milliseconds (uint.MaxValue: for ever) until ready() holds.</summary>
		private static void Wait(uint wait, Func<bool> ready)
		{
			DateTime end = wait == uint.MaxValue ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(wait);
			while (!ready() && DateTime.UtcNow < end)
				Thread.Sleep(5);
		}

		public static uint Get_Unread_Channel_Bytes(MSIPCChannelType* channel, uint wait)
		{
			string path = PathOf(channel);
			if (path == null)
				return 0;
			Wait(wait, () => new FileInfo(path).Length > 0);
			return (uint)new FileInfo(path).Length;
		}

		/// <summary>Appends up to size bytes, as many as the channel has room for; returns the count written.</summary>
		public static uint Write_Channel(MSIPCChannelType* channel, void* data, uint size, uint wait)
		{
			string path = PathOf(channel);
			if (path == null)
				return 0;
			long room = channel->Size;
			if (channel->Size != 0)
				Wait(wait, () => channel->Size - new FileInfo(path).Length >= size);
			FileStream stream = Lock(path);
			try
			{
				if (channel->Size != 0)
					room = Math.Max(0, channel->Size - stream.Length);
				uint count = channel->Size == 0 ? size : (uint)Math.Min(room, size);
				byte[] bytes = new byte[count];
				Marshal.Copy((IntPtr)data, bytes, 0, (int)count);
				stream.Seek(0, SeekOrigin.End);
				stream.Write(bytes, 0, bytes.Length);
				return count;
			}
			finally
			{
				Unlock(stream);
			}
		}

		/// <summary>Takes up to size bytes off the front of the queue, waiting up to wait ms for any; returns the count read.</summary>
		public static uint Read_Channel(MSIPCChannelType* channel, void* data, uint size, uint wait)
		{
			string path = PathOf(channel);
			if (path == null)
				return 0;
			Wait(wait, () => new FileInfo(path).Length > 0);
			FileStream stream = Lock(path);
			try
			{
				byte[] all = new byte[stream.Length];
				stream.Seek(0, SeekOrigin.Begin);
				int have = 0;
				while (have < all.Length)
					have += stream.Read(all, have, all.Length - have);
				int count = (int)Math.Min(size, (uint)all.Length);
				Marshal.Copy(all, 0, (IntPtr)data, count);
				stream.SetLength(0);
				stream.Write(all, count, all.Length - count);
				return (uint)count;
			}
			finally
			{
				Unlock(stream);
			}
		}
	}
}
