/*
 * Low-level helpers here build, copy, assign and tear down two-field pair values through raw
 * pointers: a float sits at offset 0 and the second member (a byte, int, bool, RGBAClass or
 * Vector4) starts at offset 4. Other helpers copy four-float Vector4 values. Iterator helpers move
 * a position by repeated single steps, and handle-table helpers treat a table as three 32-bit
 * words whose first two bound an array of 4-byte name-table references, released through
 * RemoveNameTableEntry. Small static initializers copy one static field into another and pass
 * function addresses to _atexit_m. The rest start external commands with redirected output, escape
 * their arguments and wrap the p4 command-line tool, reporting failure as false or null.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

internal partial class Module1
{
	/// <summary>
	/// A float/int pair holds nothing to release, so the body is empty and the allocator is not
	/// read.
	/// </summary>
	internal unsafe static void DestroyFloatIntPair(Standard.SwapPairE* allocator, Standard.BnfValue* _Ptr)
	{}
	/// <summary>
	/// Only the RGBAClass member at offset 4 is released; the float at offset 0 needs no cleanup
	/// and the allocator is not read.
	/// </summary>
	internal unsafe static void DestroyFloatColorPair(Standard.SwapPairB* allocator, Standard.AyrValue* _Ptr)
	{
		ReleaseColor((RGBAClass*)((nint)_Ptr + 4));
	}
	internal unsafe static void DestroyFloatVectorPair(Standard.SwapPairC* allocator, Standard.AytValue* _Ptr)
	{}
	/// <summary>
	/// Copies the four floats of _Val into _Ptr at offsets 0, 4, 8 and 12. A null _Ptr returns
	/// without reading _Val. _Freed is set on both normal exits, so the finally block passes the
	/// destination to delete only when a copy step throws.
	/// </summary>
	internal unsafe static void ConstructVector4Copy(Standard.SwapPairA* allocator, Vector4* _Ptr, Vector4* _Val)
	{
		Vector4* _MyPtr;
		void *_Unwind_Object = (void*)_Ptr;
		_MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			*(float*)((nint)_Ptr + 4) = *(float*)((nint)_Val + 4);
			*(float*)((nint)_Ptr + 8) = *(float*)((nint)_Val + 8);
			*(float*)((nint)_Ptr + 12) = *(float*)((nint)_Val + 12);
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				// Reached only when a copy faulted before _Freed was set; the exception keeps
				// propagating after this call.
				delete((void*)_MyPtr, _Unwind_Object);
			}
		}
	}
	/// <summary>
	/// Returns a fixed count whatever the allocator holds; the sibling MaxCount methods below
	/// follow the same pattern with either this constant or 214748364.
	/// </summary>
	internal unsafe static uint MaxCountFor4ByteElements(Standard.SizeLimitAllocator4* allocator)
	{
		return 536870911u;
	}
	internal unsafe static uint MaxCountFor4ByteElementsB(Standard.BnaTree* tree)
	{
		return 536870911u;
	}
	internal unsafe static uint MaxCountFor4ByteElementsC(Standard.BncTree* tree)
	{
		return 536870911u;
	}
	/// <summary>
	/// Same fixed-limit pattern with the smaller constant; the tree argument is not read.
	/// </summary>
	internal unsafe static uint MaxCountFor10ByteElements(Standard.AynTree* tree)
	{
		return 214748364u;
	}
	internal unsafe static uint MaxCountFor10ByteElementsB(Standard.AypTree* tree)
	{
		return 214748364u;
	}
	internal unsafe static uint MaxCountFor4ByteFloatAllocator(Standard.OpaqueType36* allocator)
	{
		return 536870911u;
	}
	internal unsafe static uint MaxCountFor4ByteBytePairAllocator(Standard.SwapPairD* allocator)
	{
		return 536870911u;
	}
	internal unsafe static uint MaxCountFor4ByteIntPairAllocator(Standard.SwapPairE* allocator)
	{
		return 536870911u;
	}
	internal unsafe static uint MaxCountFor10ByteColorAllocator(Standard.SwapPairB* allocator)
	{
		return 214748364u;
	}
	internal unsafe static uint MaxCountFor10ByteVectorAllocator(Standard.SwapPairC* allocator)
	{
		return 214748364u;
	}
	/// <summary>
	/// Identity helper that hands back its argument unchanged, as the other Return* methods below
	/// do.
	/// </summary>
	internal unsafe static Standard.FloatValueRef* ReturnFloatValueRef(Standard.FloatValueRef* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Returns the tag pointer it was given; the iterator argument plays no part in the result.
	/// </summary>
	internal unsafe static Standard.bidirectional_iterator_tag* ReturnFloatIteratorTag(Standard.bidirectional_iterator_tag* tag, Standard.AapIterator* iterator)
	{
		return tag;
	}
	/// <summary>
	/// Moves _Where by _Off single steps: hgc once per step for a positive offset, hdx once per
	/// step for a negative one, nothing for zero. For _Off = 3 hgc runs three times; for _Off = -2,
	/// _Negative_off is 2 and hdx runs twice. The tag argument is not read.
	/// </summary>
	internal unsafe static void AdvanceFloatIterator(Standard.AapIterator* _Where, int _Off, Standard.bidirectional_iterator_tag __unnamed002)
	{
		if (0 < _Off)
		{
			do
			{
				hgc((Standard.AfhIterator*)_Where);
			}
			while (--_Off > 0);
		}
		if (0 > _Off)
		{
			// Negating into an unsigned counter keeps even int.MinValue usable: it yields
			// 2147483648 steps instead of staying negative and ending the loop after one pass.
			uint _Negative_off = (uint)(-_Off);
			do
			{
				hdx((Standard.AfhIterator*)_Where);
			}
			while (--_Negative_off > 0);
		}
	}
	internal unsafe static Standard.ByteValue* ReturnByteValue(Standard.ByteValue* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.bidirectional_iterator_tag* ReturnFloatIntIteratorTag(Standard.bidirectional_iterator_tag* tag, Standard.BnbIterator* iterator)
	{
		return tag;
	}
	/// <summary>
	/// Same stepping scheme as AdvanceFloatIterator, using hgu forward and hgv backward, including
	/// the unsigned count for negative offsets.
	/// </summary>
	internal unsafe static void AdvanceFloatIntIterator(Standard.BnbIterator* _Where, int _Off, Standard.bidirectional_iterator_tag __unnamed002)
	{
		if (0 < _Off)
		{
			do
			{
				hgu((Standard.BntIterator*)_Where);
			}
			while (--_Off > 0);
		}
		if (0 > _Off)
		{
			uint _Negative_off = (uint)(-_Off);
			do
			{
				hgv((Standard.BntIterator*)_Where);
			}
			while (--_Negative_off > 0);
		}
	}
	internal unsafe static Standard.IntValue* ReturnIntValue(Standard.IntValue* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.bidirectional_iterator_tag* ReturnFloatBytePairIteratorTag(Standard.bidirectional_iterator_tag* tag, Standard.BndIterator* iterator)
	{
		return tag;
	}
	/// <summary>
	/// Same stepping scheme, with hgw forward and hgx backward.
	/// </summary>
	internal unsafe static void AdvanceFloatBytePairIterator(Standard.BndIterator* _Where, int _Off, Standard.bidirectional_iterator_tag __unnamed002)
	{
		if (0 < _Off)
		{
			do
			{
				hgw((Standard.BnuIterator*)_Where);
			}
			while (--_Off > 0);
		}
		if (0 > _Off)
		{
			uint _Negative_off = (uint)(-_Off);
			do
			{
				hgx((Standard.BnuIterator*)_Where);
			}
			while (--_Negative_off > 0);
		}
	}
	internal unsafe static Standard.ColorValue* ReturnColorValue(Standard.ColorValue* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.bidirectional_iterator_tag* ReturnFloatVectorIteratorTag(Standard.bidirectional_iterator_tag* tag, Standard.AyoIterator* iterator)
	{
		return tag;
	}
	/// <summary>
	/// Same stepping scheme, with hgy forward and hgz backward.
	/// </summary>
	internal unsafe static void AdvanceFloatVectorIterator(Standard.AyoIterator* _Where, int _Off, Standard.bidirectional_iterator_tag __unnamed002)
	{
		if (0 < _Off)
		{
			do
			{
				hgy((Standard.AzdIterator*)_Where);
			}
			while (--_Off > 0);
		}
		if (0 > _Off)
		{
			uint _Negative_off = (uint)(-_Off);
			do
			{
				hgz((Standard.AzdIterator*)_Where);
			}
			while (--_Negative_off > 0);
		}
	}
	internal unsafe static Vector4* ReturnVector4Pointer(Vector4* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.VectorValue* ReturnVectorValue(Standard.VectorValue* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.bidirectional_iterator_tag* ReturnFloatColorIteratorTag(Standard.bidirectional_iterator_tag* tag, Standard.AyqIterator* iterator)
	{
		return tag;
	}
	/// <summary>
	/// Same stepping scheme, with hha forward and hhb backward.
	/// </summary>
	internal unsafe static void AdvanceFloatColorIterator(Standard.AyqIterator* _Where, int _Off, Standard.bidirectional_iterator_tag __unnamed002)
	{
		if (0 < _Off)
		{
			do
			{
				hha((Standard.AzeIterator*)_Where);
			}
			while (--_Off > 0);
		}
		if (0 > _Off)
		{
			uint _Negative_off = (uint)(-_Off);
			do
			{
				hhb((Standard.AzeIterator*)_Where);
			}
			while (--_Negative_off > 0);
		}
	}
	internal unsafe static Vector4* ReturnVector4PointerB(Vector4* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Same four-float copy and null handling as ConstructVector4Copy. Because _MyPtr equals _Ptr,
	/// delete receives the destination pointer for both of its arguments.
	/// </summary>
	internal unsafe static void CopyVector4Allocated(Standard.SwapPairA* allocator, Vector4* _Ptr, Vector4* _Val)
	{
		Vector4* _MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			*(float*)((nint)_Ptr + 4) = *(float*)((nint)_Val + 4);
			*(float*)((nint)_Ptr + 8) = *(float*)((nint)_Val + 8);
			*(float*)((nint)_Ptr + 12) = *(float*)((nint)_Val + 12);
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				delete((void*)_MyPtr, (void*)_Ptr);
			}
		}
	}
	/// <summary>
	/// Returns a default-constructed tag; first and last are not read.
	/// </summary>
	internal unsafe static Standard._Nonscalar_ptr_iterator_tag CreateDPointTag(CubicInterpolator.DPointClass* first, CubicInterpolator.DPointClass* last)
	{
		Standard._Nonscalar_ptr_iterator_tag _Result = default(Standard._Nonscalar_ptr_iterator_tag);
		return _Result;
	}
	/// <summary>
	/// Does no work for any range; _First, _Last and _Al are not read.
	/// </summary>
	internal unsafe static void UninitializedFillDPoints(CubicInterpolator.DPointClass* _First, CubicInterpolator.DPointClass* _Last, Standard.OpaqueType20* _Al, Standard._Nonscalar_ptr_iterator_tag __unnamed003)
	{}
	internal unsafe static void DestroyFloatValue(Standard.AasValue* _Ptr)
	{}
	internal unsafe static void DestroyFloatBytePair(Standard.BneValue* _Ptr)
	{}
	internal unsafe static void DestroyFloatIntPairValue(Standard.BnfValue* _Ptr)
	{}
	/// <summary>
	/// Releases the color member at offset 4 as DestroyFloatColorPair does, but without an
	/// allocator argument.
	/// </summary>
	internal unsafe static void DestroyFloatColorPairValue(Standard.AyrValue* _Ptr)
	{
		ReleaseColor((RGBAClass*)((nint)_Ptr + 4));
	}
	internal unsafe static void DestroyFloatVectorPairValue(Standard.AytValue* _Ptr)
	{}
	/// <summary>
	/// Allocator-free form of ConstructVector4Copy with the same null check and unwind handling.
	/// </summary>
	internal unsafe static void ConstructVector4Value(Vector4* _Ptr, Vector4* _Val)
	{
		Vector4* _MyPtr;
		void *_Unwind_Object = (void*)_Ptr;
		_MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			*(float*)((nint)_Ptr + 4) = *(float*)((nint)_Val + 4);
			*(float*)((nint)_Ptr + 8) = *(float*)((nint)_Val + 8);
			*(float*)((nint)_Ptr + 12) = *(float*)((nint)_Val + 12);
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				delete((void*)_MyPtr, _Unwind_Object);
			}
		}
	}
	internal unsafe static bool* ReturnBoolPointer(bool* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.AapIterator* ReturnFloatIteratorPointer(Standard.AapIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.BnbIterator* ReturnFloatIntIteratorPointer(Standard.BnbIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.BndIterator* ReturnFloatBytePairIteratorPointer(Standard.BndIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.AyoIterator* ReturnFloatVectorIteratorPointer(Standard.AyoIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.AyqIterator* ReturnFloatColorIteratorPointer(Standard.AyqIterator* _Arg)
	{
		return _Arg;
	}
	// Scalar deleting destructor for std::pair<float,RGBAClass>
	internal unsafe static void *ReleaseFloatColorPair(Standard.AyrValue* pair, uint flags)
	{
		ReleaseColor((RGBAClass*)((nint)pair + 4));
		// Only the low bit of flags frees the block, and other bits are ignored. The color is
		// released first, so its resources are gone before the pair memory goes to delete. The
		// pointer is returned even after freeing and must not be dereferenced then.
		if ((flags & 1) != 0)
		{
			delete((void*)pair);
		}
		return (void*)pair;
	}
	internal unsafe static void DestroyFloatColorPairContents(Standard.AyrValue* pair)
	{
		ReleaseColor((RGBAClass*)((nint)pair + 4));
	}
	/// <summary>
	/// Same color release at offset 4, applied to the FloatColorValue layout.
	/// </summary>
	internal unsafe static void DestroyFloatColorValue(Standard.FloatColorValue* pair)
	{
		ReleaseColor((RGBAClass*)((nint)pair + 4));
	}
	/// <summary>
	/// Copies two consecutive floats (offsets 0 and 4) from _Src into _Pdest, returning early on a
	/// null _Pdest. _Done plays the role of _Freed above: the finally block calls delete only when
	/// the copy threw.
	/// </summary>
	internal unsafe static void ConstructFloatValueAllocated(Standard.OpaqueType36* _Alval, Standard.AasValue* _Pdest, Standard.FloatValueRef* _Src)
	{
		Standard.AasValue* _Unwind_Object;
		_Unwind_Object = _Pdest;
		bool _Done = false;
		try
		{
			if (_Pdest == null)
			{
				_Done = true;
				return;
			}
			*(float*)_Pdest = *(float*)_Src;
			*(float*)((nint)_Pdest + 4) = *(float*)((nint)_Src + 4);
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete((void*)_Unwind_Object, (void*)_Pdest);
			}
		}
	}
	/// <summary>
	/// Copies the float at offset 0 and a single byte at offset 4; no destination bytes after
	/// offset 4 are written.
	/// </summary>
	internal unsafe static void ConstructFloatBytePairAllocated(Standard.SwapPairD* _Alval, Standard.BneValue* _Pdest, Standard.ByteValue* _Src)
	{
		Standard.BneValue* _Unwind_Object;
		_Unwind_Object = _Pdest;
		bool _Done = false;
		try
		{
			if (_Pdest == null)
			{
				_Done = true;
				return;
			}
			*(float*)_Pdest = *(float*)_Src;
			*(byte*)((nint)_Pdest + 4) = *(byte*)((nint)_Src + 4);
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete((void*)_Unwind_Object, (void*)_Pdest);
			}
		}
	}
	/// <summary>
	/// Copies the float and the int at offset 4, eight bytes in all.
	/// </summary>
	internal unsafe static void ConstructFloatIntPairAllocated(Standard.SwapPairE* _Alval, Standard.BnfValue* _Pdest, Standard.IntValue* _Src)
	{
		Standard.BnfValue* _Unwind_Object;
		_Unwind_Object = _Pdest;
		bool _Done = false;
		try
		{
			if (_Pdest == null)
			{
				_Done = true;
				return;
			}
			*(float*)_Pdest = *(float*)_Src;
			*(int*)((nint)_Pdest + 4) = *(int*)((nint)_Src + 4);
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete((void*)_Unwind_Object, (void*)_Pdest);
			}
		}
	}
	internal unsafe static void ConstructFloatColorPairAllocated(Standard.SwapPairB* _Alval, Standard.AyrValue* _Pdest, Standard.ColorValue* _Src)
	{
		Standard.AyrValue* _Unwind_Object;
		_Unwind_Object = _Pdest;
		bool _Done = false;
		try
		{
			if (_Pdest == null)
			{
				_Done = true;
				return;
			}
			*(float*)_Pdest = *(float*)_Src;
			// The color is copied through CopyColor rather than raw stores. If CopyColor throws,
			// _Done stays false and the finally block passes _Pdest to delete.
			CopyColor((RGBAClass*)((nint)_Pdest + 4), (RGBAClass*)((nint)_Src + 4));
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete((void*)_Unwind_Object, (void*)_Pdest);
			}
		}
	}
	internal unsafe static void ConstructFloatVectorPairAllocated(Standard.SwapPairC* _Alval, Standard.AytValue* _Pdest, Standard.VectorValue* _Src)
	{
		Vector4* vector;
		Standard.AytValue* _Unwind_Object;
		_Unwind_Object = _Pdest;
		bool _Done = false;
		try
		{
			if (_Pdest == null)
			{
				_Done = true;
				return;
			}
			*(float*)_Pdest = *(float*)_Src;
			// The Vector4 starts at offset 4, so its four floats fill bytes 4 to 19 of the pair
			// and are read from the same offsets of _Src.
			vector = (Vector4*)((nint)_Pdest + 4);
			*(float*)vector = *(float*)((nint)_Src + 4);
			*(float*)((nint)vector + 4) = *(float*)((nint)_Src + 4 + 4);
			*(float*)((nint)vector + 8) = *(float*)((nint)_Src + 4 + 8);
			*(float*)((nint)vector + 12) = *(float*)((nint)_Src + 4 + 12);
			_Done = true;
		}
		finally
		{
			if (!_Done)
			{
				delete((void*)_Unwind_Object, (void*)_Pdest);
			}
		}
	}
	internal unsafe static void DestroyDPointAllocated(Standard.OpaqueType20* _Alval, CubicInterpolator.DPointClass* _Pdest)
	{}
	internal unsafe static Standard.AapIterator* ReturnFloatIteratorPointerB(Standard.AapIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.BnbIterator* ReturnFloatIntIteratorPointerB(Standard.BnbIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.BndIterator* ReturnFloatBytePairIteratorPointerB(Standard.BndIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.AyoIterator* ReturnFloatVectorIteratorPointerB(Standard.AyoIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Standard.AyqIterator* ReturnFloatColorIteratorPointerB(Standard.AyqIterator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static void ConstructDPointAllocated(Standard.OpaqueType20* allocator, CubicInterpolator.DPointClass* _Ptr)
	{}
	/// <summary>
	/// Allocator-taking counterpart of ConstructFloatValueAllocated, with the same null early
	/// return and unwind rule.
	/// </summary>
	internal unsafe static void ConstructFloatValue(Standard.OpaqueType36* allocator, Standard.AasValue* _Ptr, Standard.FloatValueRef* _Val)
	{
		Standard.AasValue* _MyPtr;
		void *_Unwind_Object = (void*)_Ptr;
		_MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			*(float*)((nint)_Ptr + 4) = *(float*)((nint)_Val + 4);
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				delete((void*)_MyPtr, _Unwind_Object);
			}
		}
	}
	/// <summary>
	/// Float plus one byte at offset 4, with the same null and unwind rules.
	/// </summary>
	internal unsafe static void ConstructFloatBytePair(Standard.SwapPairD* allocator, Standard.BneValue* _Ptr, Standard.ByteValue* _Val)
	{
		Standard.BneValue* _MyPtr;
		void *_Unwind_Object = (void*)_Ptr;
		_MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			*(byte*)((nint)_Ptr + 4) = *(byte*)((nint)_Val + 4);
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				delete((void*)_MyPtr, _Unwind_Object);
			}
		}
	}
	/// <summary>
	/// Float plus the int at offset 4, with the same null and unwind rules.
	/// </summary>
	internal unsafe static void ConstructFloatIntPair(Standard.SwapPairE* allocator, Standard.BnfValue* _Ptr, Standard.IntValue* _Val)
	{
		Standard.BnfValue* _MyPtr;
		void *_Unwind_Object = (void*)_Ptr;
		_MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			*(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				delete((void*)_MyPtr, _Unwind_Object);
			}
		}
	}
	internal unsafe static void ConstructFloatColorPair(Standard.SwapPairB* allocator, Standard.AyrValue* _Ptr, Standard.ColorValue* _Val)
	{
		Standard.AyrValue* _MyPtr;
		void *_Unwind_Object = (void*)_Ptr;
		_MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			// If CopyColor throws here, _Freed stays false and the finally block hands the
			// destination to delete.
			CopyColor((RGBAClass*)((nint)_Ptr + 4), (RGBAClass*)((nint)_Val + 4));
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				delete((void*)_MyPtr, _Unwind_Object);
			}
		}
	}
	internal unsafe static void ConstructFloatVectorPair(Standard.SwapPairC* allocator, Standard.AytValue* _Ptr, Standard.VectorValue* _Val)
	{
		Vector4* vector;
		Standard.AytValue* _MyPtr;
		void *_Unwind_Object = (void*)_Ptr;
		_MyPtr = _Ptr;
		bool _Freed = false;
		try
		{
			if (_Ptr == null)
			{
				_Freed = true;
				return;
			}
			*(float*)_Ptr = *(float*)_Val;
			// Vector4 member at offset 4; bytes 4 to 19 of _Val are copied float by float.
			vector = (Vector4*)((nint)_Ptr + 4);
			*(float*)vector = *(float*)((nint)_Val + 4);
			*(float*)((nint)vector + 4) = *(float*)((nint)_Val + 4 + 4);
			*(float*)((nint)vector + 8) = *(float*)((nint)_Val + 4 + 8);
			*(float*)((nint)vector + 12) = *(float*)((nint)_Val + 4 + 12);
			_Freed = true;
		}
		finally
		{
			if (!_Freed)
			{
				delete((void*)_MyPtr, _Unwind_Object);
			}
		}
	}
	internal unsafe static void DestroyDPoint(CubicInterpolator.DPointClass* _Ptr)
	{}
	/// <summary>
	/// Assignment overwrites both floats with no null check, so target and _Right must both be
	/// valid. It returns target.
	/// </summary>
	internal unsafe static Standard.AasValue* AssignFloatValue(Standard.AasValue* target, Standard.FloatValueRef* _Right)
	{
		*(float*)target = *(float*)_Right;
		*(float*)((nint)target + 4) = *(float*)((nint)_Right + 4);
		return(target);
	}
	internal unsafe static Standard.BneValue* AssignFloatBytePair(Standard.BneValue* target, Standard.ByteValue* _Right)
	{
		*(float*)target = *(float*)_Right;
		*(byte*)((nint)target + 4) = *(byte*)((nint)_Right + 4);
		return(target);
	}
	internal unsafe static Standard.BnfValue* AssignFloatIntPair(Standard.BnfValue* target, Standard.IntValue* _Right)
	{
		*(float*)target = *(float*)_Right;
		*(int*)((nint)target + 4) = *(int*)((nint)_Right + 4);
		return(target);
	}
	/// <summary>
	/// The key is stored raw, while the color goes through CopyColor, the same routine the
	/// constructors use.
	/// </summary>
	internal unsafe static Standard.AyrValue* AssignFloatColorPair(Standard.AyrValue* target, Standard.ColorValue* _Right)
	{
		*(float*)target = *(float*)_Right;
		CopyColor((RGBAClass*)((nint)target + 4), (RGBAClass*)((nint)_Right + 4));
		return(target);
	}
	/// <summary>
	/// Copies five floats: the key at offset 0 and the Vector4 in bytes 4 to 19.
	/// </summary>
	internal unsafe static Standard.AytValue* AssignFloatVectorPair(Standard.AytValue* target, Standard.VectorValue* _Right)
	{
		*(float*)target = *(float*)_Right;
		*(float*)((nint)target + 4) = *(float*)((nint)_Right + 4);
		*(float*)((nint)target + 4 + 4) = *(float*)((nint)_Right + 4 + 4);
		*(float*)((nint)target + 4 + 8) = *(float*)((nint)_Right + 4 + 8);
		*(float*)((nint)target + 4 + 12) = *(float*)((nint)_Right + 4 + 12);
		return(target);
	}
	/// <summary>
	/// Builds a pair from two separate values, *_Val1 at offset 0 and *_Val2 at offset 4, and
	/// returns pair.
	/// </summary>
	internal unsafe static Standard.FloatPairValue* MakeFloatPairValue(Standard.FloatPairValue* pair, float* _Val1, float* _Val2)
	{
		*(float*)pair = *_Val1;
		*(float*)((nint)pair + 4) = *_Val2;
		return(pair);
	}
	/// <summary>
	/// The bool is copied as one raw byte at offset 4.
	/// </summary>
	internal unsafe static Standard.FloatBoolPair* MakeFloatBoolPair(Standard.FloatBoolPair* pair, float* _Val1, bool* _Val2)
	{
		*(float*)pair = *_Val1;
		*(byte*)((nint)pair + 4) = *(byte*)_Val2;
		return(pair);
	}
	internal unsafe static int* ReturnIntPointer(int* _Arg)
	{
		return(_Arg);
	}
	internal unsafe static Standard.FloatIntValue* MakeFloatIntValue(Standard.FloatIntValue* pair, float* _Val1, int* _Val2)
	{
		*(float*)pair = *_Val1;
		*(int*)((nint)pair + 4) = *_Val2;
		return(pair);
	}
	/// <summary>
	/// The color member at offset 4 is filled through CopyColor from *_Val2.
	/// </summary>
	internal unsafe static Standard.FloatColorValue* MakeFloatColorValue(Standard.FloatColorValue* pair, float* _Val1, RGBAClass* _Val2)
	{
		*(float*)pair = *_Val1;
		CopyColor((RGBAClass*)((nint)pair + 4), _Val2);
		return(pair);
	}
	/// <summary>
	/// The Vector4 source is read at its own offsets 0 to 12 and written at pair offsets 4 to 16.
	/// </summary>
	internal unsafe static Standard.FloatVectorValue* MakeFloatVectorValue(Standard.FloatVectorValue* pair, float* _Val1, Vector4* _Val2)
	{
		*(float*)pair = *_Val1;
		*(float*)((nint)pair + 4) = *(float*)_Val2;
		*(float*)((nint)pair + 4 + 4) = *(float*)((nint)_Val2 + 4);
		*(float*)((nint)pair + 4 + 8) = *(float*)((nint)_Val2 + 8);
		*(float*)((nint)pair + 4 + 12) = *(float*)((nint)_Val2 + 12);
		return(pair);
	}
	/// <summary>
	/// A single static assignment; the other InitializeStatic methods below have the same form.
	/// </summary>
	internal static void InitializeStaticDqi()
	{
		dqi = dqm;
	}
	/// <summary>
	/// Passes the address of hot to _atexit_m as an unmanaged function pointer; the other
	/// RegisterAtExit methods do the same for their own targets.
	/// </summary>
	internal unsafe static void RegisterAtExitHot()
	{
		_atexit_m((delegate*<void>)&hot);
	}
	/// <summary>
	/// Returns the static edt as is, without checks.
	/// </summary>
	internal unsafe static alAssetManager* GetAssetManager()
	{
		return edt;
	}
	/// <summary>
	/// Forwards to LoadRenderableAsset with false as the extra fifth argument. The U1 attributes
	/// marshal each bool as one byte.
	/// </summary>
	internal unsafe static alRenderable* LoadRenderable(alAssetManager* manager, sbyte* name, [MarshalAs(UnmanagedType.U1)] bool load_on_demand, [MarshalAs(UnmanagedType.U1)] bool clone_renderable)
	{
		return LoadRenderableAsset(manager, name, load_on_demand, clone_renderable, false);
	}
	internal static void InitializeStaticDrg()
	{
		drg = drk;
	}
	internal unsafe static void RegisterAtExitHpo()
	{
		_atexit_m((delegate*<void>)&hpo);
	}
	internal static void InitializeStaticDtc()
	{
		dtc = dtg;
	}
	internal unsafe static void RegisterAtExitHpx()
	{
		_atexit_m((delegate*<void>)&hpx);
	}
	/// <summary>
	/// Reads the first 32-bit word of the handle and uses it directly as the texture address, so
	/// the value must be a full pointer that fits in 32 bits.
	/// </summary>
	internal unsafe static alTexture* GetTextureFromHandle(NameTableHandle* handle)
	{
		return (alTexture*)(*(int*)handle);
	}
	/// <summary>
	/// Zeroes the three words without releasing anything, so it suits only a table that owns no
	/// storage.
	/// </summary>
	internal unsafe static Standard.HandleTable* ResetHandleTable(Standard.HandleTable* table)
	{
		((int*)table)[0] = 0;
		((int*)table)[1] = 0;
		((int*)table)[2] = 0;
		return(table);
	}
	/// <summary>
	/// When the first word (array start) is nonzero, it releases the container base, releases each
	/// reference between the first and second words, frees the array and then zeroes all three
	/// words. On an empty table only the zeroing happens, so a second call just zeroes again.
	/// </summary>
	internal unsafe static void ClearHandleTable(Standard.HandleTable* table)
	{
		if (((int*)table)[0] != 0)
		{
			ReleaseContainerBase((Standard._Container_base0*)table);
			// Entries are released before delete frees the array that holds them; in the other
			// order the walk would read freed memory.
			ReleaseNameTableRange(table, (NameTable_V2.NameTableRef*)((int*)table)[0], (NameTable_V2.NameTableRef*)((int*)table)[1]);
			delete((void*)((int*)table)[0]);
		}
		((int*)table)[0] = 0;
		((int*)table)[1] = 0;
		((int*)table)[2] = 0;
	}
	/// <summary>
	/// Entries are 4 bytes, so the byte span is shifted right by 2. Start 1000 and end 1016 give 16
	/// bytes and 4 entries, and an empty table gives 0.
	/// </summary>
	internal unsafe static uint CountHandleTableEntries(Standard.HandleTable* table)
	{
		return (uint)((((int*)table)[1] - ((int*)table)[0]) >> 2);
	}
	/// <summary>
	/// Computes start + _Pos * 4 without a bounds check. _Pos 3 on a table starting at 1000 yields
	/// 1012, so _Pos must stay below CountHandleTableEntries.
	/// </summary>
	internal unsafe static NameTable_V2.NameTableRef* GetHandleTableEntry(Standard.HandleTable* table, uint _Pos)
	{
		return (NameTable_V2.NameTableRef*)((int)(_Pos * 4u) + ((int*)table)[0]);
	}
	/// <summary>
	/// Runs the same release-then-zero sequence as ClearHandleTable.
	/// </summary>
	internal unsafe static void FreeHandleTable(Standard.HandleTable* table)
	{
		if (((int*)table)[0] != 0)
		{
			ReleaseContainerBase((Standard._Container_base0*)table);
			ReleaseNameTableRange(table, (NameTable_V2.NameTableRef*)((int*)table)[0], (NameTable_V2.NameTableRef*)((int*)table)[1]);
			delete((void*)((int*)table)[0]);
		}
		((int*)table)[0] = 0;
		((int*)table)[1] = 0;
		((int*)table)[2] = 0;
	}
	/// <summary>
	/// Zeroes the three words of the allocator-taking form; _Al is not read.
	/// </summary>
	internal unsafe static Standard.HandleTableAllocator* CreateHandleTableAllocator(Standard.HandleTableAllocator* allocator, Standard.OpaqueType18* _Al)
	{
		((int*)allocator)[0] = 0;
		((int*)allocator)[1] = 0;
		((int*)allocator)[2] = 0;
		return(allocator);
	}
	internal unsafe static void DestroyHandleTableAllocator(Standard.HandleTableAllocator* allocator)
	{}
	internal unsafe static Standard.OpaqueType18* ReturnHandleTableAllocator(Standard.OpaqueType18* allocator)
	{
		return(allocator);
	}
	/// <summary>
	/// Walks the 4-byte references from _First up to _Last. A null entry pointer is skipped. A
	/// non-null entry is passed with eeb to RemoveNameTableEntry only when the byte at offset 27 of
	/// the entry is zero. An equal pair does nothing, and _Last must be reachable in 4-byte steps
	/// for the loop to stop.
	/// </summary>
	internal unsafe static void ReleaseNameTableRange(Standard.HandleTable* table, NameTable_V2.NameTableRef* _First, NameTable_V2.NameTableRef* _Last)
	{
		NameTable_V2.NameTableRef* _ArrFirst = _First;
		if (_First != _Last)
		{
			do
			{
				NameTable_V2.NameTableManager.NameTableEntry* _Newtag_1_Handle;
				// The stored 32-bit value is zero-extended through uint before it becomes a
				// pointer.
				_Newtag_1_Handle = (NameTable_V2.NameTableManager.NameTableEntry*)(uint)*(int*)_ArrFirst;
				if (_Newtag_1_Handle != null)
				{
					if ((uint)*(byte*)((nint)_Newtag_1_Handle + 27) == 0)
					{
						RemoveNameTableEntry(eeb, _Newtag_1_Handle);
					}
				}
				_ArrFirst = (NameTable_V2.NameTableRef*)((nint)_ArrFirst + 4);
			}
			while (_ArrFirst != _Last);
		}
	}
	/// <summary>
	/// Frees the block; the count argument is not read.
	/// </summary>
	internal unsafe static void DeallocateNameTableRef(Standard.OpaqueType18* allocator, NameTable_V2.NameTableRef* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}
	/// <summary>
	/// Same walk and offset-27 rule as ReleaseNameTableRange, without a table argument.
	/// </summary>
	internal unsafe static void ReleaseNameTableRangeAllocated(NameTable_V2.NameTableRef* _First, NameTable_V2.NameTableRef* _Last, Standard.OpaqueType18* _Al)
	{
		NameTable_V2.NameTableRef* _ArrFirst = _First;
		if (_First != _Last)
		{
			do
			{
				NameTable_V2.NameTableManager.NameTableEntry* _Newtag_1_Handle;
				_Newtag_1_Handle = (NameTable_V2.NameTableManager.NameTableEntry*)(uint)*(int*)_ArrFirst;
				if (_Newtag_1_Handle != null)
				{
					if ((uint)*(byte*)((nint)_Newtag_1_Handle + 27) == 0)
					{
						RemoveNameTableEntry(eeb, _Newtag_1_Handle);
					}
				}
				_ArrFirst = (NameTable_V2.NameTableRef*)((nint)_ArrFirst + 4);
			}
			while (_ArrFirst != _Last);
		}
	}
	internal unsafe static Standard._Nonscalar_ptr_iterator_tag CreateNameTableIteratorTag(NameTable_V2.NameTableRef* first, NameTable_V2.NameTableRef* last)
	{
		Standard._Nonscalar_ptr_iterator_tag _Result = default(Standard._Nonscalar_ptr_iterator_tag);
		return(_Result);
	}
	/// <summary>
	/// Same walk again, advancing _First itself instead of a copy; the tag is not read.
	/// </summary>
	internal unsafe static void ReleaseNameTableRangeTagged(NameTable_V2.NameTableRef* _First, NameTable_V2.NameTableRef* _Last, Standard.OpaqueType18* _Al, Standard._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				NameTable_V2.NameTableManager.NameTableEntry* _Newtag_1_Handle;
				_Newtag_1_Handle = (NameTable_V2.NameTableManager.NameTableEntry*)(uint)*(int*)_First;
				if (_Newtag_1_Handle != null)
				{
					if ((uint)*(byte*)((nint)_Newtag_1_Handle + 27) == 0)
					{
						RemoveNameTableEntry(eeb, _Newtag_1_Handle);
					}
				}
				_First = (NameTable_V2.NameTableRef*)((nint)_First + 4);
			}
			while (_First != _Last);
		}
	}
	/// <summary>
	/// Single-reference form of the range release: one null check, then the offset-27 test.
	/// </summary>
	internal unsafe static void ReleaseNameTableRef(Standard.OpaqueType18* _Alval, NameTable_V2.NameTableRef* _Pdest)
	{
		NameTable_V2.NameTableManager.NameTableEntry* _Newtag_1_Handle;
		_Newtag_1_Handle = (NameTable_V2.NameTableManager.NameTableEntry*)(uint)*(int*)_Pdest;
		if (_Newtag_1_Handle != null)
		{
			if ((uint)*(byte*)((nint)_Newtag_1_Handle + 27) == 0)
			{
				RemoveNameTableEntry(eeb, _Newtag_1_Handle);
			}
		}
	}
	internal unsafe static void ReleaseNameTableRefB(Standard.OpaqueType18* allocator, NameTable_V2.NameTableRef* _Ptr)
	{
		NameTable_V2.NameTableManager.NameTableEntry* _Newtag_1_Handle;
		_Newtag_1_Handle = (NameTable_V2.NameTableManager.NameTableEntry*)(uint)*(int*)_Ptr;
		if (_Newtag_1_Handle != null)
		{
			if ((uint)*(byte*)((nint)_Newtag_1_Handle + 27) == 0)
			{
				RemoveNameTableEntry(eeb, _Newtag_1_Handle);
			}
		}
	}
	internal unsafe static void ReleaseNameTableEntryRef(NameTable_V2.NameTableRef* _Ptr)
	{
		NameTable_V2.NameTableManager.NameTableEntry* _Newtag_1_Handle;
		_Newtag_1_Handle = (NameTable_V2.NameTableManager.NameTableEntry*)(uint)*(int*)_Ptr;
		if (_Newtag_1_Handle != null)
		{
			if ((uint)*(byte*)((nint)_Newtag_1_Handle + 27) == 0)
			{
				RemoveNameTableEntry(eeb, _Newtag_1_Handle);
			}
		}
	}
	/// <summary>
	/// Releases the referenced entry by the same offset-27 rule, then frees the reference itself
	/// only when the low bit of flags is set. The pointer is returned in both cases.
	/// </summary>
	internal unsafe static void *ReleaseNameTableEntryMemory(NameTable_V2.NameTableRef* reference, uint flags)
	{
		NameTable_V2.NameTableManager.NameTableEntry* _Newtag_1_Handle;
		_Newtag_1_Handle = (NameTable_V2.NameTableManager.NameTableEntry*)(uint)*(int*)reference;
		if (_Newtag_1_Handle != null)
		{
			if ((uint)*(byte*)((nint)_Newtag_1_Handle + 27) == 0)
			{
				RemoveNameTableEntry(eeb, _Newtag_1_Handle);
			}
		}
		if ((flags & 1) != 0)
		{
			delete((void*)reference);
		}
		return (void*)reference;
	}
	/// <summary>
	/// Copies dty into dtu, another one-line static initializer.
	/// </summary>
	internal static void InitializeStaticDtu()
	{
		dtu = dty;
	}
	internal unsafe static void RegisterAtExitHrg()
	{
		_atexit_m((delegate*<void>)&hrg);
	}
	/// <summary>
	/// Copies dvm into dvi.
	/// </summary>
	internal static void InitializeStaticDvi()
	{
		dvi = dvm;
	}
	internal unsafe static void RegisterAtExitHrp()
	{
		_atexit_m((delegate*<void>)&hrp);
	}
	internal static void InitializeStaticDwn()
	{
		dwn = dwr;
	}
	internal unsafe static void RegisterAtExitHsc()
	{
		_atexit_m((delegate*<void>)&hsc);
	}
	/// <summary>
	/// Copies dxw into dxs.
	/// </summary>
	internal static void InitializeStaticDxs()
	{
		dxs = dxw;
	}
	internal unsafe static void RegisterAtExitHsp()
	{
		_atexit_m((delegate*<void>)&hsp);
	}
	internal static void InitializeStaticDyx()
	{
		dyx = dzb;
	}
	internal unsafe static void RegisterAtExitHtc()
	{
		_atexit_m((delegate*<void>)&htc);
	}
	/// <summary>
	/// Allocates Length + 1 bytes, stores each char's low 8 bits and ends with a zero: "ab" becomes
	/// 97, 98, 0, and "" becomes a single 0. Characters above 255 lose their high bits, and a null
	/// str throws when Length is read. The block is not freed here.
	/// </summary>
	internal unsafe static sbyte* ConvertStringToSbyte(string str)
	{
		int i;
		sbyte* _Result = (sbyte*)AllocateBlock((uint)(str.Length + 1));
		i = 0;
		if (i < str.Length)
		{
			do
			{
				*(sbyte*)(i + _Result) = (sbyte)str[i];
				i = i + 1;
			}
			while (i < str.Length);
		}
		*(sbyte*)(str.Length + _Result) = 0;
		return _Result;
	}
	/// <summary>
	/// Null or empty input is returned unchanged; String.Format in the callers then renders a null
	/// name as an empty quoted argument.
	/// </summary>
	private static string EscapeArgument(string value)
	{
		if (String.IsNullOrEmpty(value))
		{
			return value;
		}
		// A quote preceded by n backslashes becomes 2n backslashes plus an escaped quote, so a\"b
		// turns into a\\\"b. The started process's argument parser then reads back the original
		// backslash and quote.
		string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
		// Trailing backslashes are doubled because callers wrap the value in quotes: dir\ becomes
		// dir\\, so the closing quote is not read as escaped.
		return Regex.Replace(escaped, @"(\\+)$", "$1$1");
	}
	/// <summary>
	/// Shows error dialogs and discards the captured output.
	/// </summary>
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunProcessCommand(string @command, string @arguments, string @working_directory)
	{
		string output = null;
		return RunProcessCommandWithOutput(@command, @arguments, @working_directory, true, ref output);
	}
	/// <summary>
	/// Like RunProcessCommand, but the caller can suppress the message box.
	/// </summary>
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunProcessCommandShowErrors(string @command, string @arguments, string @working_directory, [MarshalAs(UnmanagedType.U1)] bool showerrors)
	{
		string output = null;
		return RunProcessCommandWithOutput(@command, @arguments, @working_directory, showerrors, ref output);
	}
	/// <summary>
	/// Starts the command directly, with no shell or window and both streams redirected, then waits
	/// for it to exit. Success is judged by text alone: any standard-error text gives false and
	/// replaces output with that text; otherwise standard output containing "warning:" gives false.
	/// The exit code is not read. If Process.Start cannot launch the command, its exception reaches
	/// the caller.
	/// </summary>
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunProcessCommandWithOutput(string @command, string @arguments, string @working_directory, [MarshalAs(UnmanagedType.U1)] bool showerrors, ref string output)
	{
		Process proc;
		proc = new System.Diagnostics.Process();
		// Stream redirection requires UseShellExecute to be false.
		proc.StartInfo.UseShellExecute = false;
		proc.StartInfo.RedirectStandardOutput = true;
		proc.StartInfo.RedirectStandardError = true;
		proc.StartInfo.WorkingDirectory = working_directory;
		proc.StartInfo.CreateNoWindow = true;
		proc.StartInfo.FileName = @command;
		proc.StartInfo.Arguments = @arguments;
		proc.Start();
		// Standard error is read in the background while standard output is read to its end, and
		// both finish before WaitForExit. A caller that reorders these waits on a process that may
		// still be writing.
		var errorTask = proc.StandardError.ReadToEndAsync();
		output = proc.StandardOutput.ReadToEnd();
		string error;
		error = errorTask.Result;
		proc.WaitForExit();
		// Close releases the process resources; the strings already read stay usable.
		proc.Close();
		// Error text takes precedence and overwrites output, so after a false return a caller
		// reading output sees standard error, not standard output.
		if (!String.IsNullOrEmpty(error))
		{
			output = error;
			if (showerrors)
			{
				System.Windows.Forms.MessageBox.Show(((System.String.Concat("Error executing command ", @command) + " ") + @arguments) + ";  error message was: \n" + error);
			}
			return false;
		}
		// A warning leaves output as the standard-output text. The match is ordinal and
		// case-sensitive.
		if (output.Contains("warning:"))
		{
			if (showerrors)
			{
				System.Windows.Forms.MessageBox.Show(((System.String.Concat("Error executing command ", @command) + " ") + @arguments) + ";  error message was: \n" + output);
			}
			return false;
		}
		return true;
	}
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunP4Edit(string file_name)
	{
		string message = null;
		return RunProcessCommandWithOutput("p4", String.Format("edit \"{0}\"", EscapeArgument(file_name)), null, true, ref message);
	}
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunP4Revert(string file_name)
	{
		string message = null;
		return RunProcessCommandWithOutput("p4", String.Format("revert \"{0}\"", EscapeArgument(file_name)), null, true, ref message);
	}
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunP4Move(string source_name, string dest_file_name)
	{
		string message = null;
		return RunProcessCommandWithOutput("p4", String.Format("move \"{0}\" \"{1}\" ", EscapeArgument(source_name), EscapeArgument(dest_file_name)), null, true, ref message);
	}
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunP4Add(string file_name)
	{
		string message = null;
		return RunProcessCommandWithOutput("p4", String.Format("add \"{0}\" ", EscapeArgument(file_name)), null, true, ref message);
	}
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunP4Delete(string file_name, string working_directory)
	{
		string message = null;
		return RunProcessCommandWithOutput("p4", String.Format("delete \"{0}\" ", EscapeArgument(file_name)), working_directory, true, ref message);
	}
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunP4ClientSpec(string clientspec)
	{
		// P4CLIENT is set for this process before the command runs, so this child and any started
		// later inherit it. The setting remains after the method returns, even on failure.
		System.Environment.SetEnvironmentVariable("P4CLIENT", clientspec);
		string command;
		// Errors are not shown to the user here, so a false result is the only sign of failure.
		command = String.Format("client -o -t \"{0}\" ", EscapeArgument(clientspec));
		string message = null;
		if (!RunProcessCommandWithOutput("p4", command, null, false, ref message))
		{
			return false;
		}
		return message == null ? false : true;
	}
	[return : MarshalAs(UnmanagedType.U1)]
	internal static bool RunP4FileStat(string file_name)
	{
		string command;
		command = String.Format("fstat \"{0}\" ", EscapeArgument(file_name));
		string message = null;
		if (!RunProcessCommandWithOutput("p4", command, null, false, ref message))
		{
			return false;
		}
		return message == null ? false : true;
	}
	/// <summary>
	/// Returns the depot path for a local file, or null when the command fails, gives no output or
	/// yields fewer than three space-separated parts. Unlike RunP4FileStat, error dialogs are
	/// enabled.
	/// </summary>
	internal static string GetP4DepotFile(string local_file)
	{
		string output = null;
		string command;
		string[] tokens;
		command = String.Format("fstat -T depotFile \"{0}\" ", EscapeArgument(local_file));
		if (!RunProcessCommandWithOutput("p4", command, null, true, ref output))
		{
			return null;
		}
		if (output == null)
		{
			return null;
		}
		// The output is expected in the form "... depotFile //depot/x.txt". Splitting at the first
		// two spaces gives "...", "depotFile" and "//depot/x.txt", so the path is the third token,
		// and Trim removes the line ending.
		tokens = output.Split(new char[] { ' ' }, 3);
		if (tokens.Length < 3)
		{
			return null;
		}
		return tokens[2].Trim();
	}
}
