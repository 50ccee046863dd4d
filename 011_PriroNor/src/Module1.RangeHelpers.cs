/*
 * Low-level helpers that work on the raw memory of native-style containers through fixed byte
 * offsets, with pointers cast to 32-bit ints, so every offset assumes 4-byte pointers. They cover
 * range copies by memmove, element-by-element copy and destroy loops, resets of small string-like
 * buffers, resizing and freeing of heap arrays, a vector growth rule, and field-by-field copy
 * assignment. Many overloads only forward to a four-argument variant whose iterator tag picks the
 * per-element path, and the tag helpers just return a default tag. Several array helpers share one
 * layout: buffer pointer at offset 4, active count at 8, and at 12 a capacity in the low 31 bits
 * whose top bit is kept on every write.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	#region
	/// <summary>
	/// The body is empty, so the range is left as it is for any input.
	/// </summary>
	public static unsafe void cev(SingletonManager** _First, SingletonManager** _Last, std.ur* _Al)
	{
	}

	public static unsafe void cew(std.gs* _First, std.gs* _Last, std.nv* _Al)
	{
		// Forwards to the tagged overload, which walks 28-byte elements and resets each one.
		cew(_First, _Last, _Al, new std._Nonscalar_ptr_iterator_tag());
	}

	public static unsafe void cey(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, std.oy* _Al)
	{
		cey(_First, _Last, _Al, new std._Nonscalar_ptr_iterator_tag());
	}

	public static unsafe std.uj* cez(std.uj* self, std.ud* other)
	{
		return self;
	}

	public static unsafe alMesh** cfa(alMesh** _First, alMesh** _Last, alMesh** _Dest)
	{
		// The byte distance is shifted down to a count of 4-byte elements and scaled back, so a
		// partial trailing element is dropped: First 0x1000 and Last 0x100A give 10 >> 2 = 2
		// elements, so 8 bytes.
		uint range = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
		// memmove is used because it handles a destination that overlaps the source.
		memmove(_Dest, _First, range);
		// The result points one past the last element written, so a caller can chain further
		// copies from it.
		return(alMesh**)((int)range + (int)_Dest);
	}

	public static unsafe void cfb(tv* _First, tv* _Last, std.ow* _Al)
	{
	}

	public static unsafe alTerrainTrackPreset.TerrainTexture* cfd(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest)
	{
		 alTerrainTrackPreset.TerrainTexture* _result;
		// The non-scalar tag selects the element-by-element overload, which runs bji, ckr and a
		// byte copy for each 12-byte element.
		_result = cfd(_First, _Last, _Dest, new std._Nonscalar_ptr_iterator_tag());
		return _result;
	}

	public static unsafe void cff(std.uc* _First, std.uc* _Last, std.pa* _Al)
	{
	}

	public static unsafe void cfg(std.ru* self, std.ds _Where, std.ds _First, std.ds _Last)
	{
		std.forward_iterator_tag _Iter_cat;
		std.bidirectional_iterator_tag _Unchecked_iter_cat = new std.bidirectional_iterator_tag();
		 _Iter_cat = _Unchecked_iter_cat;
		 // A bidirectional tag is assigned to a forward-tag variable before cje is called, so cje
		 // receives the forward-tag form.
		 cje(self, _Where, _First, _Last, _Iter_cat);
	}

	public static unsafe alMesh** cfh(std.mo* self, alMesh** _First, alMesh** _Last, alMesh** _Ptr)
	{
		uint range = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
		// Same copy as cfa, but the end pointer is built from memmove's returned destination plus
		// the byte count; self is not read.
		return(alMesh**)((int)memmove(_Ptr, _First, range) + (int)range);
	}

	public static unsafe void cfi(alMesh** _First, alMesh** _Last, std.pf* _Al)
	{
	}

	/// Swap the two values.
	public static unsafe void cfj(sbyte* _Left, sbyte* _Right)
	{
		// The left value is held widened to uint; the cast back to sbyte keeps only the low 8
		// bits, so the original byte is restored exactly.
		uint val_to_swap = (uint)*_Left;
		*_Left = *_Right;
		*_Right = (sbyte)val_to_swap;
	}

	public static unsafe uint* cfk(uint* _Val)
	{
		return _Val;
	}

	public static unsafe void cfl(std.sh* _Alval, uint* _Pdest)
	{
	}

	public static unsafe std.sv* cfn(std.sv* self, std.sh* other)
	{
		return self;
	}

	public static unsafe void cfp(std.vo* _Alval, std.vp._Node* _Pdest)
	{
		std.vu* _myvalue;
		// The node's value starts 8 bytes into the node, and ckn is given the member 4 bytes into
		// that value, so node address + 12.
		_myvalue = (std.vu*)((int)_Pdest + 8);
		ckn((PGProfileData*)((int)_myvalue + 4));
	}

	public static unsafe void cfq(std.dt* _First, std.dt* _Last, std.uj* _Al)
	{
	}

	public static unsafe std.vx* cft(std.vx* _Val)
	{
		return _Val;
	}

	public static unsafe std.gt* cfv(std.gt* _Val)
	{
		return _Val;
	}

	public static unsafe void cfw(std.yn* _Alval, std.gt* _Pdest)
	{
		// A capacity of 8 or more at offset 20 means the word at offset 0 is a heap pointer, which
		// is released with _PG_free before the reset.
		if ((uint)*(int*)((int)_Pdest + 20) >= 8)
		{
			_PG_free(*(int*)_Pdest);
		}

		*(int*)((int)_Pdest + 20) = 7;
		*(int*)((int)_Pdest + 16) = 0;
		*(short*)_Pdest = 0;
	}

	public static unsafe uint* cfx(std.vu* _Val)
	{
		return(uint*)_Val;
	}

	public static unsafe std.vo* cfz(std.vo* self, std.ud* other)
	{
		return self;
	}

	public static unsafe uint cgd(uint* _Keyval)
	{
		// The key is XORed with a fixed constant, a one-to-one mapping, so distinct keys never
		// collide; key 0 yields the constant itself read as uint.
		return(uint)((int)*_Keyval ^ -559038737);
	}

	public static unsafe std.dt* cge(std.dt* _Val)
	{
		return _Val;
	}

	public static unsafe std.dt* cgf(std.rv* self, std.dt* _First, std.dt* _Last, std.dt* _Ptr)
	{
		// The allocator passed on is the member 12 bytes into self.
		return cml(_First, _Last, _Ptr, (std.uj*)((int)self + 12), 0, new std._Nonscalar_ptr_iterator_tag());
	}

	public static unsafe std.dt* cgg(std.dt* _Val)
	{
		return _Val;
	}

	public static unsafe void cgj(std.dt* _First, uint _Count, std.dt* _Pval, std.uj* _Al)
	{
		// cjr receives the count and a pointer to the value copied into each of the _Count slots
		// starting at _First.
		cjr(_First, _Count, _Pval, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
	}

	/// copy assignment operator
	public static unsafe RoadControlPoint* cgn(RoadControlPoint* self, RoadControlPoint* other)
	{
		*(float*)self = *(float*)other;
		*(float*)((int)self + 4) = *(float*)((int)other + 4);
		*(float*)((int)self + 8) = *(float*)((int)other + 8);
		*(float*)((int)self + 12) = *(float*)((int)other + 12);
		*(float*)((int)self + 16) = *(float*)((int)other + 16);
		*(float*)((int)self + 20) = *(float*)((int)other + 20);
		*(int*)((int)self + 24) = *(int*)((int)other + 24);
		*(int*)((int)self + 28) = *(int*)((int)other + 28);
		*(byte*)((int)self + 32) = *(byte*)((int)other + 32);
		// Six floats, two ints and the byte at offset 32 are copied, 33 bytes in all; nothing
		// after offset 32 is written.
		return self;
	}

	[SpecialName]
	public static unsafe std.fr* cgt(std.fr* self, std.fr* _Right)
	{
		*(int*)((int)self + 20) = 15;
		*(int*)((int)self + 16) = 0;
		*(sbyte*)self = 0;
		// The target is first set to an empty state (capacity 15, length 0, first byte zero), so
		// bvx starts from a known state; position 0 and count uint.MaxValue place no limit on what
		// is taken from _Right.
		bvx(self, _Right, 0, uint.MaxValue);
		return self;
	}

	public static unsafe void cgw(std.yn* self, std.gt* _Ptr)
	{
		// Identical to cfw: frees a heap buffer when the capacity is at least 8, then leaves
		// capacity 7, length 0 and a zero 16-bit first unit.
		if ((uint)*(int*)((int)_Ptr + 20) >= 8)
		{
			_PG_free(*(int*)_Ptr);
		}

		*(int*)((int)_Ptr + 20) = 7;
		*(int*)((int)_Ptr + 16) = 0;
		*(short*)_Ptr = 0;
	}

	public static unsafe void cgx(std.nv* self, std.gs* _Ptr, std.gs* _Val)
	{
		std.gs* target = _Ptr;
		void* memory = (void*)_Ptr;
		// The flag is set only after construction finishes, so if bpw throws, the finally block
		// runs delete on the same address; a null _Ptr writes nothing but still counts as
		// constructed.
		bool constructed = false;
		try 
		{
			if (_Ptr != null)
			{
				*(int*)((int)_Ptr + 20) = 15;
				*(int*)((int)_Ptr + 16) = 0;
				*(sbyte*)_Ptr = 0;
				bpw(_Ptr, _Val, 0, uint.MaxValue);
			}

			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(target, memory);
			}

		}
	}

	public static unsafe void cgz(std.sh* self, uint* _Ptr)
	{
	}

	/// <summary>
	/// Zeroes the start, end and capacity-end words, giving the empty state that chn and chg read
	/// as capacity 0 with no pointer in range.
	/// </summary>
	public static unsafe std.lm* bol(std.lm* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	public static unsafe std.ec* brn(std.lm* self, std.ec* iterator)
	{
		*(int*)iterator = *(int*)self;
		return iterator;
	}

	public static unsafe std.ec* bro(std.lm* self, std.ec* iterator)
	{
		*(int*)iterator = *(int*)((int)self + 4);
		return iterator;
	}

	public static unsafe tv* chc(tv* self)
	{
		*(float*)self = 0f;
		*(float*)((int)self + 4) = 0f;
		// Both floats of the 8-byte element are zeroed.
		return self;
	}

	public static unsafe tv* chc(tv* self, float v, float pos)
	{
		*(float*)self = v;
		*(float*)((int)self + 4) = pos;
		// The first float holds v and the second holds pos.
		return self;
	}

	public static unsafe void chd(std.vo* self, std.vp._Node* _Ptr)
	{
		std.vu* _myvalue;
		_myvalue = (std.vu*)((int)_Ptr + 8);
		// Same node walk as cfp: ckn gets node address + 12.
		ckn((PGProfileData*)((int)_myvalue + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool chg(std.lm* self, tv* _Ptr)
	{
		// Unsigned comparison tests start <= _Ptr < end, so the end pointer itself is outside the
		// range, and an empty vector with start equal to end always gives false.
		return (uint)_Ptr < (uint)*(int*)((int)self + 4) && (uint)*(int*)self <= (uint)_Ptr;
	}

	public static unsafe void chi(std.lm* self, tv* first, tv* last)
	{
	}

	public static unsafe std.ow* bru(std.ow* self)
	{
		return self;
	}

	[SpecialName]
	public static unsafe std.zl* chj(std.zl* self, std.zl* other)
	{
		return self;
	}

	public static unsafe std.ec* chk(std.ec* self, tv* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	public static unsafe void chl(std.aai* self)
	{
	}

	public static unsafe uint chn(std.lm* self)
	{
		// Capacity in 8-byte elements from capacity-end minus start: 0x2000 and 0x2040 give 64 >>
		// 3 = 8.
		return (uint)(*(int*)((int)self + 8) - *(int*)self >> 3);
	}

	public static unsafe uint chp(std.lm* self, uint _Count)
	{
		// Growth adds half the current capacity unless that would go past 536870911, in which case
		// the result falls to 0 and the request decides it.
		uint capacity = (uint)(*(int*)((int)self + 8) - *(int*)self >> 3);
		uint half = capacity >> 1;
		uint grown;
		if (536870911u - half < capacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + capacity;
		}

		// The result is never below _Count: capacity 10 gives half 5 and grown 15, so a request of
		// 20 returns 20, and capacity 0 always returns _Count.
		if (grown < _Count)
		{
			grown = _Count;
		}

		return grown;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool chq(std.dh* self, std.dh* _Right)
	{
		// Two iterators differ when their stored pointer words differ; no other state is compared.
		return *(int*)self != *(int*)_Right;
	}

	[SpecialName]
	public static unsafe std.aad* chr(std.aad* self, std.aad* other)
	{
		return self;
	}

	[SpecialName]
	public static unsafe std.zu* chu(std.zu* self, std.zu* other)
	{
		return self;
	}

	[SpecialName]
	public static unsafe std.aao* chv(std.aao* self, std.aao* other)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool chw(std.dh* self, std.dh* _Right)
	{
		// Equality compares only the pointer word, the mirror of chq.
		return *(int*)self == *(int*)_Right;
	}

	public static unsafe void chx(std.dh* self, std.dh* other)
	{
	}

	public static unsafe SingletonManager** chz(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Val)
	{
		// Linear search comparing the stored pointer values as ints; it returns the first match or
		// _Last, so an empty range or no match both return _Last.
		if (_First != _Last)
		{
			int value = *(int*)_Val;
			while (*(int*)_First != value)
			{
				_First = (SingletonManager**)((int)_First + 4);
				if (_First == _Last)
				{
					break;
				}
			}
		}

		return _First;
	}

	public static unsafe std.be* cia(std.be* _Iter, SingletonManager** _Right)
	{
		*(int*)_Iter = (int)_Right;
		return _Iter;
	}

	public static unsafe float cic(hu* self, float first, float second, float position, float start, float end)
	{
		// The mode word at offset 32 picks the evaluation: 0 calls clr, 1 calls clq, 2 returns
		// first unchanged, and any other value falls through to clr.
		switch ((uint)*(int*)((int)self + 32))
		{
		case 0:
			return clr(self, first, second, position, start, end);
		case 1:
			return clq(self, first, second, position, start, end);
		case 2:
			return first;
		}
		return clr(self, first, second, position, start, end);
	}

	public static unsafe void cid(hu* self)
	{
		 // clp receives the 32-byte area starting at offset 36 of self.
		 clp(self, (float*)((int)self + 36), 32);
	}

	public static unsafe void cig(lo* self)
	{
		// Releases the buffer through cve only when one exists; the capacity keeps just its top
		// flag bit, and the count and pointer drop to zero.
		uint memory = (uint)*(int*)((int)self + 4);
		if (memory != 0)
		{
			cve(memory);
			*(int*)((int)self + 4) = 0;
			*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
			*(int*)((int)self + 8) = 0;
		}
	}

	public static unsafe void cii(lp* self)
	{
		uint memory = (uint)*(int*)((int)self + 4);
		if (memory != 0)
		{
			cve(memory);
			*(int*)((int)self + 4) = 0;
			*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
			*(int*)((int)self + 8) = 0;
		}
	}

	public static unsafe void cij(yb* self, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents)
	{
		// A zero size frees the buffer, using the same reset as cik, instead of allocating zero
		// bytes.
		if (size == 0)
		{
			uint memory = (uint)*(int*)((int)self + 4);
			if (memory != 0)
			{
				HeapFree(GetProcessHeap(), 0, memory);
				*(int*)((int)self + 4) = 0;
				*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
				*(int*)((int)self + 8) = 0;
			}
		}
		else
		{
			uint memory = (uint)*(int*)((int)self + 4);
			if (memory == 0)
			{
				*(int*)((int)self + 4) = (int)HeapAlloc(GetProcessHeap(), 0, (uint)(size << 2));
				*(int*)((int)self + 12) = *(int*)((int)self + 12) ^ (*(int*)((int)self + 12) ^ size) & int.MaxValue;
				*(int*)((int)self + 8) = 0;
			}
			else
			{
				*(int*)((int)self + 4) = (int)HeapReAlloc(GetProcessHeap(), 0, memory, (uint)(size << 2));
				*(int*)((int)self + 12) = *(int*)((int)self + 12) ^ (*(int*)((int)self + 12) ^ size) & int.MaxValue;
				// After HeapReAlloc the active count is clamped to the new size, so a shrink from
				// 10 to 4 leaves 4 active.
				int count = *(int*)((int)self + 8);
				*(int*)((int)self + 8) = count < size ? count : size;
			}
		}

		// The count becomes the capacity read back through << 1 >> 1, which equals the capacity
		// for sizes below 2^30; copy_contents is not read anywhere.
		if (set_active)
		{
			*(int*)((int)self + 8) = *(int*)((int)self + 12) << 1 >> 1;
		}

	}

	public static unsafe void cik(yb* self)
	{
		// Same release as the size-zero branch of cij.
		uint memory = (uint)*(int*)((int)self + 4);
		if (memory != 0)
		{
			HeapFree(GetProcessHeap(), 0, memory);
			*(int*)((int)self + 4) = 0;
			*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
			*(int*)((int)self + 8) = 0;
		}
	}

	public static unsafe void cim(lq* self)
	{
		// Same teardown as cig, with the buffer released through cve.
		uint memory = (uint)*(int*)((int)self + 4);
		if (memory != 0)
		{
			cve(memory);
			*(int*)((int)self + 4) = 0;
			*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
			*(int*)((int)self + 8) = 0;
		}
	}

	public static unsafe void cin(yc* self, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents)
	{
		// Same logic as cij, but elements are 2 bytes, so size << 1 bytes are allocated.
		if (size == 0)
		{
			uint memory = (uint)*(int*)((int)self + 4);
			if (memory != 0)
			{
				HeapFree(GetProcessHeap(), 0, memory);
				*(int*)((int)self + 4) = 0;
				*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
				*(int*)((int)self + 8) = 0;
			}
		}
		else
		{
			uint memory = (uint)*(int*)((int)self + 4);
			if (memory == 0)
			{
				*(int*)((int)self + 4) = (int)HeapAlloc(GetProcessHeap(), 0, (uint)(size << 1));
				*(int*)((int)self + 12) = *(int*)((int)self + 12) ^ (*(int*)((int)self + 12) ^ size) & int.MaxValue;
				*(int*)((int)self + 8) = 0;
			}
			else
			{
				*(int*)((int)self + 4) = (int)HeapReAlloc(GetProcessHeap(), 0, memory, (uint)(size << 1));
				*(int*)((int)self + 12) = *(int*)((int)self + 12) ^ (*(int*)((int)self + 12) ^ size) & int.MaxValue;
				int count = *(int*)((int)self + 8);
				*(int*)((int)self + 8) = count < size ? count : size;
			}
		}

		if (set_active)
		{
			*(int*)((int)self + 8) = *(int*)((int)self + 12) << 1 >> 1;
		}

	}

	public static unsafe void cio(yc* self)
	{
		// Frees the 2-byte-element buffer and clears count and capacity bits, keeping the top
		// flag.
		uint memory = (uint)*(int*)((int)self + 4);
		if (memory != 0)
		{
			HeapFree(GetProcessHeap(), 0, memory);
			*(int*)((int)self + 4) = 0;
			*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
			*(int*)((int)self + 8) = 0;
		}
	}

	/// <summary>
	/// Same logic as cij with 4-byte elements.
	/// </summary>
	public static unsafe void cip(lv* self, int size, [MarshalAs(UnmanagedType.U1)] bool set_active, [MarshalAs(UnmanagedType.U1)] bool copy_contents)
	{
		if (size == 0)
		{
			uint memory = (uint)*(int*)((int)self + 4);
			if (memory != 0)
			{
				HeapFree(GetProcessHeap(), 0, memory);
				*(int*)((int)self + 4) = 0;
				*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
				*(int*)((int)self + 8) = 0;
			}
		}
		else
		{
			uint memory = (uint)*(int*)((int)self + 4);
			if (memory == 0)
			{
				*(int*)((int)self + 4) = (int)HeapAlloc(GetProcessHeap(), 0, (uint)(size << 2));
				*(int*)((int)self + 12) = *(int*)((int)self + 12) ^ (*(int*)((int)self + 12) ^ size) & int.MaxValue;
				*(int*)((int)self + 8) = 0;
			}
			else
			{
				*(int*)((int)self + 4) = (int)HeapReAlloc(GetProcessHeap(), 0, memory, (uint)(size << 2));
				*(int*)((int)self + 12) = *(int*)((int)self + 12) ^ (*(int*)((int)self + 12) ^ size) & int.MaxValue;
				int count = *(int*)((int)self + 8);
				*(int*)((int)self + 8) = count < size ? count : size;
			}
		}

		if (set_active)
		{
			*(int*)((int)self + 8) = *(int*)((int)self + 12) << 1 >> 1;
		}

	}

	public static unsafe void ciq(lv* self)
	{
		// Same release as cik.
		uint memory = (uint)*(int*)((int)self + 4);
		if (memory != 0)
		{
			HeapFree(GetProcessHeap(), 0, memory);
			*(int*)((int)self + 4) = 0;
			*(int*)((int)self + 12) = *(int*)((int)self + 12) & int.MinValue;
			*(int*)((int)self + 8) = 0;
		}
	}

	public static unsafe std._Scalar_ptr_iterator_tag cir(SingletonManager** first, SingletonManager** last)
	{
		// Returns a default scalar tag, which steers callers toward the memmove paths.
		return default(std._Scalar_ptr_iterator_tag);
	}

	public static unsafe SingletonManager** cem(SingletonManager** _First, SingletonManager** _Last, SingletonManager** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		// Same byte-range memmove as cfa, returning the end of the written destination.
		uint range = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
		memmove((void*)_Dest, (void*)_First, range);
		return (SingletonManager**)((int)range + (int)_Dest);
	}

	public static unsafe std.gs* cis(std.dc _First, std.dc _Last, std.gs* _Dest, std.nv* _Al)
	{
		// The non-scalar tag sends the work to clx, which takes each element individually.
		return clx(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
	}

	public static unsafe std.gs* cit(std.gs* _Arg)
	{
		return _Arg;
	}

	public static unsafe tv* ciu(std.dh _First, std.dh _Last, tv* _Dest, std.ow* _Al)
	{
		// Forwards to clz with the non-scalar tag and the given allocator.
		return clz(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
	}

	public static unsafe std._Nonscalar_ptr_iterator_tag civ(alTerrainTrackPreset.TerrainTexture* first, alTerrainTrackPreset.TerrainTexture* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	public static unsafe alTerrainTrackPreset.TerrainTexture* cer(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		// Copies 12-byte elements: bji for the word at 0, ckr for the member at 4, a plain copy of
		// the byte at 8; an empty range returns _Dest unchanged.
		if (_First != _Last)
		{
			do 
			{
				bji((NameTable_V2.NameTableRef*)_Dest, (NameTable_V2.NameTableRef*)_First);
				ckr((hw*)((int)_Dest + 4), (hw*)((int)_First + 4));
				*(byte*)((int)_Dest + 8) = *(byte*)((int)_First + 8);
				_Dest = (alTerrainTrackPreset.TerrainTexture*)((int)_Dest + 12);
				_First = (alTerrainTrackPreset.TerrainTexture*)((int)_First + 12);
			} while(_First != _Last);
		}

		return _Dest;
	}

	public static unsafe alTerrainTrackPreset.TerrainTexture* ciw(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest, std.oy* _Al)
	{
		return cma(_First, _Last, _Dest, _Al, new std._Nonscalar_ptr_iterator_tag());
	}

	public static unsafe alMesh** cix(alMesh** self)
	{
		// Returns null whatever self holds.
		return null;
	}

	public static unsafe std._Scalar_ptr_iterator_tag ciy(alMesh** first, alMesh** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// The body is empty, so scalar pointer ranges are left as they are.
	/// </summary>
	public static unsafe void cev(SingletonManager** _First, SingletonManager** _Last, std.ur* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	public static unsafe std._Nonscalar_ptr_iterator_tag cja(std.gs* first, std.gs* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// Destroy range
	public static unsafe void cew(std.gs* _First, std.gs* _Last, std.nv* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		// Walks 28-byte elements; a capacity of 16 or more at offset 20 means offset 0 holds a
		// heap pointer that is freed, then each element is reset to capacity 15, length 0 and a
		// zero first byte.
		if (_First != _Last)
		{
			do 
			{
				if ((uint)*(int*)((int)_First + 20) >= 16)
				{
					_PG_free(*(int*)_First);
				}

				*(int*)((int)_First + 20) = 15;
				*(int*)((int)_First + 16) = 0;
				*(sbyte*)_First = 0;
				_First = (std.gs*)((int)_First + 28);
			} while(_First != _Last);
		}

	}

	public static unsafe alMesh** cfa(alMesh** _First, alMesh** _Last, alMesh** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
	{
		// Same rounding and memmove as the three-argument cfa.
		uint range = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
		memmove((void*)_Dest, (void*)_First, range);
		return (alMesh**)((int)range + (int)_Dest);
	}

	public static unsafe std._Nonscalar_ptr_iterator_tag cjb(tv* first, tv* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	public static unsafe void cfb(tv* _First, tv* _Last, std.ow* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	/// <summary>
	/// Same 12-byte element copy loop as cer, returning one past the last destination element.
	/// </summary>
	public static unsafe alTerrainTrackPreset.TerrainTexture* cfd(alTerrainTrackPreset.TerrainTexture* _First, alTerrainTrackPreset.TerrainTexture* _Last, alTerrainTrackPreset.TerrainTexture* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do 
			{
				bji((NameTable_V2.NameTableRef*)_Dest, (NameTable_V2.NameTableRef*)_First);
				ckr((hw*)((int)_Dest + 4), (hw*)((int)_First + 4));
				*(byte*)((int)_Dest + 8) = *(byte*)((int)_First + 8);
				_Dest = (alTerrainTrackPreset.TerrainTexture*)((int)_Dest + 12);
				_First = (alTerrainTrackPreset.TerrainTexture*)((int)_First + 12);
			} while(_First != _Last);
		}

		return _Dest;
	}

	public static unsafe std._Nonscalar_ptr_iterator_tag cjc(std.uc* first, std.uc* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	public static unsafe void cff(std.uc* _First, std.uc* _Last, std.pa* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	public static unsafe std.bidirectional_iterator_tag* cjd(std.bidirectional_iterator_tag* self, std.ds* iterator)
	{
		return self;
	}

	public static unsafe alMesh** cjf(alMesh** _First, alMesh** _Last, alMesh** _Dest, std.pf* _Al)
	{
		uint range = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
		// Same as cfh, with the allocator argument not read.
		return (alMesh**)((int)memmove((void*)_Dest, (void*)_First, range) + (int)range);
	}

	public static unsafe void cfi(alMesh** _First, alMesh** _Last, std.pf* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	public static unsafe sbyte* cjg(sbyte* _Arg)
	{
		return _Arg;
	}

	public static unsafe uint* cjh(uint* _Arg)
	{
		return _Arg;
	}

	public static unsafe void cji(std.sh* _Alval, uint* _Pdest, uint* _Src)
	{
		// The uint is copied only when the destination is non-null; delete in the finally block
		// runs only if the copy did not complete.
		uint* target = _Pdest;
		bool constructed = false;
		try 
		{
			if (_Pdest != null)
			{
				*_Pdest = *_Src;
			}

			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(target, _Pdest);
			}

		}
	}

	public static unsafe std._Nonscalar_ptr_iterator_tag cjj(std.dt* first, std.dt* last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	public static unsafe void cfq(std.dt* _First, std.dt* _Last, std.uj* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
	}

	public static unsafe std.dt* cjk(std.dt* _Arg)
	{
		return _Arg;
	}

	public static unsafe bool* cjl(bool* _Arg)
	{
		return _Arg;
	}

	public static unsafe std.dt* cjn(std.dt* _First, std.dt* _Last, std.dt* _Dest, std.uj* _Al)
	{
		// Forwards to cml with the caller's allocator, unlike cgf, which reads the allocator from
		// self.
		return cml(_First, _Last, _Dest, _Al, 0, new std._Nonscalar_ptr_iterator_tag());
	}

	public static unsafe std.dt* cjo(std.dt* _Src)
	{
		return _Src;
	}

	public static unsafe std.dt* cjq(std.dt* self)
	{
		// Returns null whatever self holds.
		return null;
	}

	public static unsafe void cjt(std.gt* _Ptr)
	{
		// Same reset as cfw: free when the capacity is at least 8, then capacity 7, length 0, zero
		// first unit.
		if ((uint)*(int*)((int)_Ptr + 20) >= 8)
		{
			_PG_free(*(int*)_Ptr);
		}

		*(int*)((int)_Ptr + 20) = 7;
		*(int*)((int)_Ptr + 16) = 0;
		*(short*)_Ptr = 0;
	}

	/// <summary>
	/// Same guarded construction as cgx, without an allocator argument.
	/// </summary>
	public static unsafe void cju(std.gs* _Ptr, std.gs* _Val)
	{
		std.gs* target = _Ptr;
		void* memory = _Ptr;
		bool constructed = false;
		try 
		{
			if (_Ptr != null)
			{
				*(int*)((int)_Ptr + 20) = 15;
				*(int*)((int)_Ptr + 16) = 0;
				*(sbyte*)_Ptr = 0;
				bpw(_Ptr, _Val, 0, uint.MaxValue);
			}

			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(target, memory);
			}

		}
	}

	public static unsafe void cjv(uint* _Ptr)
	{
	}

	public static unsafe tv* cjw(tv* _Val)
	{
		return _Val;
	}

	public static unsafe void cjz(std.vp._Node* _Ptr)
	{
		std.vu* _myvalue;
		_myvalue = (std.vu*)((int)_Ptr + 8);
		// Same node walk as cfp, with no allocator argument.
		ckn((PGProfileData*)((int)_myvalue + 4));
	}

	public static unsafe tv* ckb(std.lm* self, tv* _First, tv* _Last, tv* _Ptr)
	{
		// The allocator passed to cnw is the member 12 bytes into self.
		return cnw(_First, _Last, _Ptr, (std.ow*)((int)self + 12), 0, new std._Nonscalar_ptr_iterator_tag());
	}

	/// copy assignment operator
	public static unsafe RoadHookPoint* ckc(RoadHookPoint* self, RoadHookPoint* other)
	{
		*(int*)self = *(int*)other;
		*(int*)((int)self + 4) = *(int*)((int)other + 4);
		*(int*)((int)self + 8) = *(int*)((int)other + 8);
		*(float*)((int)self + 12) = *(float*)((int)other + 12);
		*(float*)((int)self + 16) = *(float*)((int)other + 16);
		*(float*)((int)self + 20) = *(float*)((int)other + 20);
		*(float*)((int)self + 24) = *(float*)((int)other + 24);
		*(float*)((int)self + 28) = *(float*)((int)other + 28);
		*(float*)((int)self + 32) = *(float*)((int)other + 32);
		*(float*)((int)self + 36) = *(float*)((int)other + 36);
		*(float*)((int)self + 40) = *(float*)((int)other + 40);
		*(float*)((int)self + 44) = *(float*)((int)other + 44);
		*(float*)((int)self + 48) = *(float*)((int)other + 48);
		*(float*)((int)self + 52) = *(float*)((int)other + 52);
		*(float*)((int)self + 56) = *(float*)((int)other + 56);
		*(float*)((int)self + 60) = *(float*)((int)other + 60);
		*(float*)((int)self + 64) = *(float*)((int)other + 64);
		*(float*)((int)self + 68) = *(float*)((int)other + 68);
		*(float*)((int)self + 72) = *(float*)((int)other + 72);
		*(int*)((int)self + 76) = *(int*)((int)other + 76);
		// 80 bytes are copied field by field: three ints, sixteen floats, then an int at offset
		// 76.
		return self;
	}

	public static unsafe alFatVertex* ckd(alFatVertex* self)
	{
		*(float*)((int)self + 24) = 0f;
		*(float*)((int)self + 28) = 0f;
		*(float*)((int)self + 32) = 0f;
		*(float*)((int)self + 36) = 0f;
		*(float*)((int)self + 40) = 0f;
		*(float*)((int)self + 44) = 0f;
		*(float*)((int)self + 48) = 0f;
		*(float*)((int)self + 52) = 0f;
		// Only the eight floats from offset 24 through 55 are zeroed; the first 24 bytes are left
		// as they were.
		return self;
	}

	#endregion
}
