// Stand-in for the native engine's heap (operator new/delete) behind ZenvoTia (stubs/ZenvoTiaEngine).
// The wrappers keep native pointers in 32-bit ints, so every block is handed out from one arena
// reserved once below 2 GB with mmap (an address hint; MAP_32BIT does not exist on every machine).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static unsafe class LowMemory
{
	private const ulong ArenaSize = 64UL << 20;
	private static byte* arena;
	private static ulong used;
	private static readonly Dictionary<long, uint> sizes = new Dictionary<long, uint>();
	private static readonly Dictionary<uint, Stack<long>> free = new Dictionary<uint, Stack<long>>();

	[DllImport("libc", SetLastError = true)]
	private static extern void* mmap(void* addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	[DllImport("libc", SetLastError = true)]
	private static extern int munmap(void* addr, UIntPtr length);

	private static void Reserve()
	{
		const int PROT_READ_WRITE = 3, MAP_PRIVATE_ANONYMOUS = 0x22, MAP_FIXED_NOREPLACE = 0x100000;
		for (ulong hint = 0x10000000; hint + ArenaSize < 0x80000000UL; hint += 0x08000000)
		{
			byte* p = (byte*)mmap((void*)hint, (UIntPtr)ArenaSize, PROT_READ_WRITE, MAP_PRIVATE_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
			if ((long)p == -1)
				continue;
			if ((ulong)p + ArenaSize <= 0x80000000UL)
			{
				arena = p;
				return;
			}
			munmap(p, (UIntPtr)ArenaSize);
		}
		throw new OutOfMemoryException("no address range below 2 GB is free for the native arena");
	}

	/// <summary>A zeroed block of at least size bytes, 16-byte aligned, below 2 GB.</summary>
	public static void* Alloc(uint size)
	{
		uint rounded = (Math.Max(size, 1u) + 15u) & ~15u;
		lock (sizes)
		{
			if (arena == null)
				Reserve();
			byte* p;
			Stack<long> stack;
			if (free.TryGetValue(rounded, out stack) && stack.Count > 0)
				p = (byte*)stack.Pop();
			else
			{
				if (used + rounded > ArenaSize)
					throw new OutOfMemoryException("native arena exhausted");
				p = arena + used;
				used += rounded;
			}
			sizes[(long)p] = rounded;
			for (uint i = 0; i < rounded; i++)
				p[i] = 0;
			return p;
		}
	}

	public static void Free(void* block)
	{
		if (block == null)
			return;
		lock (sizes)
		{
			uint size;
			if (!sizes.TryGetValue((long)block, out size))
				return;
			sizes.Remove((long)block);
			Stack<long> stack;
			if (!free.TryGetValue(size, out stack))
				free[size] = stack = new Stack<long>();
			stack.Push((long)block);
		}
	}
}
