/*
 * Reads and writes fields of native GUI, string and container objects by adding fixed byte offsets
 * to a raw pointer, so every accessor is correct only while the native layout matches these
 * offsets. Getters reinterpret the memory at an offset and setters write there. A few setters then
 * pass the object, or an int read from it, to a follow-up call: oaw for some carousel fields and
 * nza for tree levels. One-byte booleans are written as 1 or 0 and read as nonzero. The string
 * helpers share one layout: inline characters or a heap address at offset 0, a count at 16 and a
 * capacity at 20. Handle, iterator and vector helpers read their first ints as 32-bit addresses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using std;

internal partial class Module1
{
	/// <summary>
	/// Reads one bit, not a whole byte. It masks bit 7 (0x80) of the byte at offset 845 and shifts
	/// it down. For example, a byte of 0x90 gives 0x80 &gt;&gt; 7 = 1, so the result is true. A
	/// byte of 0x7F gives 0, so the result is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsListBoxPackedFlagSet(GUIListBoxClass* listBox)
	{
		return ((((byte)(*(byte*)((nint)listBox + 845))) & 0x80) >> 7) != 0;
	}

	/// <summary>
	/// Stores a whole byte at offset 864, unlike the bit-packed flag read above. Callers must read
	/// it back as nonzero, since only 1 or 0 is ever written here.
	/// </summary>
	internal unsafe static void SetListBoxOverrideFlag(GUIListBoxClass* listBox, [MarshalAs(UnmanagedType.U1)] bool new_override)
	{
		*(byte*)((nint)listBox + 864) = new_override ? ((byte)1) : ((byte)0);
	}

	/// <summary>
	/// The flags at offsets 614, 615 and 616 are adjacent single bytes. Any nonzero value,
	/// including one written by native code, reads as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComboBoxFlagASet(GUIComboBoxClass* comboBox)
	{
		return *(byte*)((nint)comboBox + 614) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComboBoxFlagBSet(GUIComboBoxClass* comboBox)
	{
		return *(byte*)((nint)comboBox + 615) != 0;
	}

	/// <summary>
	/// Reads a signed 32-bit int at offset 580 with no conversion, so any negative value comes back
	/// unchanged.
	/// </summary>
	internal unsafe static int GetComboBoxIndex(GUIComboBoxClass* comboBox)
	{
		return *(int*)((nint)comboBox + 580);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComboBoxFlagCSet(GUIComboBoxClass* comboBox)
	{
		return *(byte*)((nint)comboBox + 616) != 0;
	}

	/// <summary>
	/// Only flag C (offset 616) has a setter here. Flags A and B are read-only through these
	/// helpers.
	/// </summary>
	internal unsafe static void SetComboBoxFlagC(GUIComboBoxClass* comboBox, [MarshalAs(UnmanagedType.U1)] bool new_up)
	{
		*(byte*)((nint)comboBox + 616) = new_up ? ((byte)1) : ((byte)0);
	}

	/// <summary>
	/// The three offsets at 624, 628 and 632 are consecutive 4-byte floats, read one component at a
	/// time.
	/// </summary>
	internal unsafe static float GetCarouselOffsetX(GUICarouselClass* carousel)
	{
		return *(float*)((nint)carousel + 624);
	}

	internal unsafe static float GetCarouselOffsetY(GUICarouselClass* carousel)
	{
		return *(float*)((nint)carousel + 628);
	}

	internal unsafe static float GetCarouselOffsetZ(GUICarouselClass* carousel)
	{
		return *(float*)((nint)carousel + 632);
	}

	/// <summary>
	/// Returns a pointer into the carousel itself rather than a copy, so writing through it changes
	/// the carousel's colour. The three colours sit 16 bytes apart, at 636, 652 and 668.
	/// </summary>
	internal unsafe static RGBAClass* GetCarouselStartColor(GUICarouselClass* carousel)
	{
		return (RGBAClass*)((nint)carousel + 636);
	}

	internal unsafe static RGBAClass* GetCarouselMidColor(GUICarouselClass* carousel)
	{
		return (RGBAClass*)((nint)carousel + 652);
	}

	internal unsafe static RGBAClass* GetCarouselEndColor(GUICarouselClass* carousel)
	{
		return (RGBAClass*)((nint)carousel + 668);
	}

	/// <summary>
	/// Writes the float at offset 684, the same field GetCarouselSpeed reads. No follow-up call is
	/// made, unlike SetCarouselItemCount.
	/// </summary>
	internal unsafe static void SetCarouselSpeed(GUICarouselClass* carousel, float speed)
	{
		*(float*)((nint)carousel + 684) = speed;
	}

	internal unsafe static float GetCarouselSpeed(GUICarouselClass* carousel)
	{
		return *(float*)((nint)carousel + 684);
	}

	/// <summary>
	/// Reads offset 733. The show flag at offset 772 is a separate byte, so setting one does not
	/// change the other.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCarouselVisibleFlagSet(GUICarouselClass* carousel)
	{
		return *(byte*)((nint)carousel + 733) != 0;
	}

	internal unsafe static void SetCarouselVisibleFlag(GUICarouselClass* carousel, [MarshalAs(UnmanagedType.U1)] bool onoff)
	{
		*(byte*)((nint)carousel + 733) = onoff ? ((byte)1) : ((byte)0);
	}

	/// <summary>
	/// Reads the int at 708 and reinterprets it as uint. A stored -1 would come back as 4294967295.
	/// This slot count is a separate field from the item count at offset 784.
	/// </summary>
	internal unsafe static uint GetCarouselSlotCount(GUICarouselClass* carousel)
	{
		return (uint)(*(int*)((nint)carousel + 708));
	}

	/// <summary>
	/// Returns the address of the title's storage inside the carousel, so callers edit it in place.
	/// </summary>
	internal unsafe static FixedStringBuffer* GetCarouselTitleName(GUICarouselClass* carousel)
	{
		return (FixedStringBuffer*)((nint)carousel + 744);
	}

	internal unsafe static void SetCarouselShowFlag(GUICarouselClass* carousel, [MarshalAs(UnmanagedType.U1)] bool show)
	{
		*(byte*)((nint)carousel + 772) = show ? ((byte)1) : ((byte)0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCarouselShown(GUICarouselClass* carousel)
	{
		return *(byte*)((nint)carousel + 772) != 0;
	}

	/// <summary>
	/// Stores the count as a signed int, so values above int.MaxValue wrap to negative in memory
	/// but read back unchanged through GetCarouselItemCount. The write must happen before oaw is
	/// called, because oaw receives the already-updated carousel.
	/// </summary>
	internal unsafe static void SetCarouselItemCount(GUICarouselClass* carousel, uint num)
	{
		*(int*)((nint)carousel + 784) = (int)num;
		oaw(carousel);
	}

	internal unsafe static uint GetCarouselItemCount(GUICarouselClass* carousel)
	{
		return (uint)(*(int*)((nint)carousel + 784));
	}

	/// <summary>
	/// Read-only here; no setter for offset 788 exists among these helpers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCarouselAnimating(GUICarouselClass* carousel)
	{
		return *(byte*)((nint)carousel + 788) != 0;
	}

	/// <summary>
	/// Alpha (789) and highlight alpha (790) are single bytes, so values are limited to 0–255. Each
	/// setter calls oaw after the write.
	/// </summary>
	internal unsafe static void SetCarouselAlpha(GUICarouselClass* carousel, byte alpha)
	{
		*(byte*)((nint)carousel + 789) = alpha;
		oaw(carousel);
	}

	internal unsafe static byte GetCarouselAlpha(GUICarouselClass* carousel)
	{
		return *(byte*)((nint)carousel + 789);
	}

	internal unsafe static void SetCarouselHighlightAlpha(GUICarouselClass* carousel, byte alpha)
	{
		*(byte*)((nint)carousel + 790) = alpha;
		oaw(carousel);
	}

	internal unsafe static byte GetCarouselHighlightAlpha(GUICarouselClass* carousel)
	{
		return *(byte*)((nint)carousel + 790);
	}

	/// <summary>
	/// Current index (796) and target index (800) are separate ints. Setting either one does not
	/// call oaw, unlike the looping and alpha setters.
	/// </summary>
	internal unsafe static uint GetCarouselIndex(GUICarouselClass* carousel)
	{
		return (uint)(*(int*)((nint)carousel + 796));
	}

	internal unsafe static void SetCarouselIndex(GUICarouselClass* carousel, uint val)
	{
		*(int*)((nint)carousel + 796) = (int)val;
	}

	internal unsafe static uint GetCarouselTargetIndex(GUICarouselClass* carousel)
	{
		return (uint)(*(int*)((nint)carousel + 800));
	}

	internal unsafe static void SetCarouselTargetIndex(GUICarouselClass* carousel, uint val)
	{
		*(int*)((nint)carousel + 800) = (int)val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCarouselLooping(GUICarouselClass* carousel)
	{
		return *(byte*)((nint)carousel + 808) != 0;
	}

	/// <summary>
	/// Stores 1 or 0 at offset 808, then passes the carousel to oaw, in the same write-then-call
	/// order as SetCarouselItemCount.
	/// </summary>
	internal unsafe static void SetCarouselLooping(GUICarouselClass* carousel, [MarshalAs(UnmanagedType.U1)] bool onoff)
	{
		*(byte*)((nint)carousel + 808) = onoff ? ((byte)1) : ((byte)0);
		oaw(carousel);
	}

	/// <summary>
	/// The mode is a raw uint with no range check on set or get, so any value round-trips
	/// unchanged.
	/// </summary>
	internal unsafe static uint GetCarouselMode(GUICarouselClass* carousel)
	{
		return (uint)(*(int*)((nint)carousel + 828));
	}

	internal unsafe static void SetCarouselMode(GUICarouselClass* carousel, uint mode)
	{
		*(int*)((nint)carousel + 828) = (int)mode;
	}

	/// <summary>
	/// Copies four consecutive floats (16 bytes), then returns target so assignments can be
	/// chained.
	/// </summary>
	[SpecialName]
	internal unsafe static QuaternionClass* AssignQuaternion(QuaternionClass* target, QuaternionClass* source)
	{
		*(float*)target = *(float*)source;
		*(float*)((nint)target + 4) = *(float*)((nint)source + 4);
		*(float*)((nint)target + 8) = *(float*)((nint)source + 8);
		*(float*)((nint)target + 12) = *(float*)((nint)source + 12);
		return target;
	}

	/// <summary>
	/// Has an empty body, so calling it leaves the wrapper untouched.
	/// </summary>
	internal unsafe static void NoOpThreadWrapperUpdate(ThreadWrapperUpdateClass* wrapper)
	{
	}

	/// <summary>
	/// Each light wrapper below is reinterpreted as an alRenderableThreadWrapper pointer and handed
	/// to oai. This assumes each wrapper type begins with the renderable wrapper's layout.
	/// </summary>
	internal unsafe static void RefreshLightSource(alLightSourceThreadWrapper* light)
	{
		oai((alRenderableThreadWrapper*)(void*)light);
	}

	internal unsafe static void RefreshDirectionalLight(alDirectionalLightThreadWrapper* light)
	{
		oai((alRenderableThreadWrapper*)(void*)light);
	}

	internal unsafe static void RefreshPointLight(alPointLightThreadWrapper* light)
	{
		oai((alRenderableThreadWrapper*)(void*)light);
	}

	internal unsafe static void RefreshSpotLight(alSpotLightThreadWrapper* light)
	{
		oai((alRenderableThreadWrapper*)(void*)light);
	}

	internal unsafe static void RefreshBoxLight(alBoxLightThreadWrapper* light)
	{
		oai((alRenderableThreadWrapper*)(void*)light);
	}

	internal unsafe static void RefreshCookieLight(alCookieLightThreadWrapper* light)
	{
		oai((alRenderableThreadWrapper*)(void*)light);
	}

	internal unsafe static void RefreshProjectedLight(alProjectedLightThreadWrapper* light)
	{
		oai((alRenderableThreadWrapper*)(void*)light);
	}

	/// <summary>
	/// The scroll offset at 732 has only a getter here.
	/// </summary>
	internal unsafe static float GetTickerScrollOffset(GUITickerClass* ticker)
	{
		return *(float*)((nint)ticker + 732);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTickerAutoScrolling(GUITickerClass* ticker)
	{
		// Auto-scroll (560), reversed (724) and shrinking (676) are separate byte flags. Only
		// shrinking has a setter among these helpers.
		return *(byte*)((nint)ticker + 560) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTickerReversed(GUITickerClass* ticker)
	{
		return *(byte*)((nint)ticker + 724) != 0;
	}

	/// <summary>
	/// Elapsed time (712) and duration (708) are independent floats. Neither setter checks that
	/// elapsed stays within duration.
	/// </summary>
	internal unsafe static void SetTickerElapsed(GUITickerClass* ticker, float time)
	{
		*(float*)((nint)ticker + 712) = time;
	}

	internal unsafe static float GetTickerElapsed(GUITickerClass* ticker)
	{
		return *(float*)((nint)ticker + 712);
	}

	internal unsafe static void SetTickerDuration(GUITickerClass* ticker, float time)
	{
		*(float*)((nint)ticker + 708) = time;
	}

	internal unsafe static float GetTickerDuration(GUITickerClass* ticker)
	{
		return *(float*)((nint)ticker + 708);
	}

	/// <summary>
	/// Speed is the float at offset 592, directly after the up and down offsets at 584 and 588.
	/// </summary>
	internal unsafe static float GetTickerSpeed(GUITickerClass* ticker)
	{
		return *(float*)((nint)ticker + 592);
	}

	internal unsafe static void SetTickerSpeed(GUITickerClass* ticker, float speed)
	{
		*(float*)((nint)ticker + 592) = speed;
	}

	/// <summary>
	/// Casts the raw int at 596 to the enum without validation, so an out-of-range stored value
	/// comes back as an undefined enum member.
	/// </summary>
	internal unsafe static GUITickerClass.ScrollButtonMovementType GetScrollButtonMovement(GUITickerClass* ticker)
	{
		return (GUITickerClass.ScrollButtonMovementType)(*(int*)((nint)ticker + 596));
	}

	internal unsafe static void SetScrollButtonMovement(GUITickerClass* ticker, GUITickerClass.ScrollButtonMovementType move_type)
	{
		*(int*)((nint)ticker + 596) = (int)move_type;
	}

	/// <summary>
	/// Stores the up offset as a plain int at 584. Negative values are accepted.
	/// </summary>
	internal unsafe static void SetTickerUpOffset(GUITickerClass* ticker, int up_off)
	{
		*(int*)((nint)ticker + 584) = up_off;
	}

	internal unsafe static int GetTickerUpOffset(GUITickerClass* ticker)
	{
		return *(int*)((nint)ticker + 584);
	}

	internal unsafe static void SetTickerDownOffset(GUITickerClass* ticker, int down_off)
	{
		*(int*)((nint)ticker + 588) = down_off;
	}

	internal unsafe static int GetTickerDownOffset(GUITickerClass* ticker)
	{
		return *(int*)((nint)ticker + 588);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTickerShrinking(GUITickerClass* ticker)
	{
		return *(byte*)((nint)ticker + 676) != 0;
	}

	internal unsafe static void SetTickerShrinking(GUITickerClass* ticker, [MarshalAs(UnmanagedType.U1)] bool shrink)
	{
		*(byte*)((nint)ticker + 676) = shrink ? ((byte)1) : ((byte)0);
	}

	/// <summary>
	/// Orientation is stored as an int at 576. As with the scroll movement, reads do not validate
	/// the enum value.
	/// </summary>
	internal unsafe static void SetAdvancedTickerOrientation(GUIAdvancedTickerClass* ticker, GUIAdvancedTickerClass.OrientationType orientation)
	{
		*(int*)((nint)ticker + 576) = (int)orientation;
	}

	internal unsafe static GUIAdvancedTickerClass.OrientationType GetAdvancedTickerOrientation(GUIAdvancedTickerClass* ticker)
	{
		return (GUIAdvancedTickerClass.OrientationType)(*(int*)((nint)ticker + 576));
	}

	/// <summary>
	/// Scale (736), secondary scale (740), factor (744) and step (748) are consecutive floats.
	/// </summary>
	internal unsafe static void SetAdvancedTickerScale(GUIAdvancedTickerClass* ticker, float scale)
	{
		*(float*)((nint)ticker + 736) = scale;
	}

	internal unsafe static float GetAdvancedTickerScale(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 736);
	}

	internal unsafe static void SetAdvancedTickerSecondaryScale(GUIAdvancedTickerClass* ticker, float scale)
	{
		*(float*)((nint)ticker + 740) = scale;
	}

	internal unsafe static float GetAdvancedTickerSecondaryScale(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 740);
	}

	internal unsafe static void SetAdvancedTickerFactor(GUIAdvancedTickerClass* ticker, float factor)
	{
		*(float*)((nint)ticker + 744) = factor;
	}

	internal unsafe static float GetAdvancedTickerFactor(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 744);
	}

	internal unsafe static void SetAdvancedTickerStep(GUIAdvancedTickerClass* ticker, float step)
	{
		*(float*)((nint)ticker + 748) = step;
	}

	internal unsafe static float GetAdvancedTickerStep(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 748);
	}

	/// <summary>
	/// The four spacing floats run from 752 to 764. The first spacing has only a getter here; the
	/// second to fourth have setters too.
	/// </summary>
	internal unsafe static float GetAdvancedTickerFirstSpacing(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 752);
	}

	internal unsafe static void SetAdvancedTickerSecondSpacing(GUIAdvancedTickerClass* ticker, float space)
	{
		*(float*)((nint)ticker + 756) = space;
	}

	internal unsafe static float GetAdvancedTickerSecondSpacing(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 756);
	}

	internal unsafe static void SetAdvancedTickerThirdSpacing(GUIAdvancedTickerClass* ticker, float space)
	{
		*(float*)((nint)ticker + 760) = space;
	}

	internal unsafe static float GetAdvancedTickerThirdSpacing(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 760);
	}

	internal unsafe static void SetAdvancedTickerFourthSpacing(GUIAdvancedTickerClass* ticker, float space)
	{
		*(float*)((nint)ticker + 764) = space;
	}

	internal unsafe static float GetAdvancedTickerFourthSpacing(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 764);
	}

	/// <summary>
	/// Origin (768), start (772) and end (776) follow the spacings. No setter orders start before
	/// end.
	/// </summary>
	internal unsafe static void SetAdvancedTickerOrigin(GUIAdvancedTickerClass* ticker, float origin)
	{
		*(float*)((nint)ticker + 768) = origin;
	}

	internal unsafe static float GetAdvancedTickerOrigin(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 768);
	}

	/// <summary>
	/// Writes the byte at 782, then the index takes the int at 784. The looping flag sits at byte
	/// 797, just before position at 800.
	/// </summary>
	internal unsafe static void SetAdvancedTickerEnabled(GUIAdvancedTickerClass* ticker, [MarshalAs(UnmanagedType.U1)] bool val)
	{
		*(byte*)((nint)ticker + 782) = (val ? ((byte)1) : ((byte)0));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAdvancedTickerEnabled(GUIAdvancedTickerClass* ticker)
	{
		return *(byte*)((nint)ticker + 782) != 0;
	}

	internal unsafe static void SetAdvancedTickerIndex(GUIAdvancedTickerClass* ticker, int val)
	{
		*(int*)((nint)ticker + 784) = val;
	}

	internal unsafe static int GetAdvancedTickerIndex(GUIAdvancedTickerClass* ticker)
	{
		return *(int*)((nint)ticker + 784);
	}

	internal unsafe static void SetAdvancedTickerLooping(GUIAdvancedTickerClass* ticker, [MarshalAs(UnmanagedType.U1)] bool val)
	{
		*(byte*)((nint)ticker + 797) = (val ? ((byte)1) : ((byte)0));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAdvancedTickerLooping(GUIAdvancedTickerClass* ticker)
	{
		return *(byte*)((nint)ticker + 797) != 0;
	}

	/// <summary>
	/// Position (800), velocity (804) and acceleration (808) are consecutive floats. Setting one
	/// does not recompute the others.
	/// </summary>
	internal unsafe static void SetAdvancedTickerPosition(GUIAdvancedTickerClass* ticker, float val)
	{
		*(float*)((nint)ticker + 800) = val;
	}

	internal unsafe static float GetAdvancedTickerPosition(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 800);
	}

	internal unsafe static void SetAdvancedTickerVelocity(GUIAdvancedTickerClass* ticker, float val)
	{
		*(float*)((nint)ticker + 804) = val;
	}

	internal unsafe static float GetAdvancedTickerVelocity(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 804);
	}

	internal unsafe static void SetAdvancedTickerAcceleration(GUIAdvancedTickerClass* ticker, float val)
	{
		*(float*)((nint)ticker + 808) = val;
	}

	internal unsafe static float GetAdvancedTickerAcceleration(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 808);
	}

	internal unsafe static void SetAdvancedTickerStart(GUIAdvancedTickerClass* ticker, float val)
	{
		*(float*)((nint)ticker + 772) = val;
	}

	internal unsafe static float GetAdvancedTickerStart(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 772);
	}

	internal unsafe static void SetAdvancedTickerEnd(GUIAdvancedTickerClass* ticker, float val)
	{
		*(float*)((nint)ticker + 776) = val;
	}

	internal unsafe static float GetAdvancedTickerEnd(GUIAdvancedTickerClass* ticker)
	{
		return *(float*)((nint)ticker + 776);
	}

	/// <summary>
	/// Total count (840) and visible count (844) are read-only through these helpers.
	/// </summary>
	internal unsafe static int GetAdvancedTickerTotalCount(GUIAdvancedTickerClass* ticker)
	{
		return *(int*)((nint)ticker + 840);
	}

	internal unsafe static int GetAdvancedTickerVisibleCount(GUIAdvancedTickerClass* ticker)
	{
		return *(int*)((nint)ticker + 844);
	}

	/// <summary>
	/// The paused byte at 812 directly follows acceleration and has no setter here.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAdvancedTickerPaused(GUIAdvancedTickerClass* ticker)
	{
		return *(byte*)((nint)ticker + 812) != 0;
	}

	/// <summary>
	/// Writes byte 948 of the menu as 1 or 0.
	/// </summary>
	internal unsafe static void SetMenuHighlightVisible(GUIMenuClass* menu, [MarshalAs(UnmanagedType.U1)] bool show_highlight)
	{
		*(byte*)((nint)menu + 948) = show_highlight ? ((byte)1) : ((byte)0);
	}

	/// <summary>
	/// A capacity of 16 or more at offset 20 means offset 0 holds a heap address, which is freed.
	/// For example, capacity 31 frees the block, while capacity 15 skips the free. The fields are
	/// then reset: capacity 15, length 0 at offset 16, and a zero first byte, leaving an empty
	/// string in the inline area.
	/// </summary>
	internal unsafe static void ClearStringBuffer(StringBuffer* buffer)
	{
		StringBuffer* ptr = (StringBuffer*)((nint)buffer + 20);
		if ((uint)(*(int*)ptr) >= 16)
		{
			_PG_free(*(int*)buffer);
		}
		*(int*)ptr = 15;
		*(int*)((nint)buffer + 16) = 0;
		*(sbyte*)buffer = 0;
	}

	/// <summary>
	/// Same steps and threshold as ClearStringBuffer, applied to the AltStringBuffer layout.
	/// </summary>
	internal unsafe static void ClearAltStringBuffer(AltStringBuffer* buffer)
	{
		AltStringBuffer* ptr = (AltStringBuffer*)((nint)buffer + 20);
		if ((uint)(*(int*)ptr) >= 16)
		{
			_PG_free(*(int*)buffer);
		}
		*(int*)ptr = 15;
		*(int*)((nint)buffer + 16) = 0;
		*(sbyte*)buffer = 0;
	}

	/// <summary>
	/// Copies font_name into the level's storage at offset 12 through iic. It then passes the int
	/// at offset 8 to nza, the same follow-up every tree-level setter performs.
	/// </summary>
	internal unsafe static void SetTreeLevelFontName(GUITreeClass.GUITreeLevelClass* level, FixedStringBuffer* font_name)
	{
		iic((FixedStringBuffer*)((nint)level + 12), font_name, 0u, uint.MaxValue);
		nza(*(int*)((nint)level + 8));
	}

	internal unsafe static FixedStringBuffer* GetTreeLevelFontName(GUITreeClass.GUITreeLevelClass* level)
	{
		return (FixedStringBuffer*)((nint)level + 12);
	}

	/// <summary>
	/// The spacing float at 68 has a getter only, so changing it skips the nza follow-up.
	/// </summary>
	internal unsafe static float GetTreeLevelSpacing(GUITreeClass.GUITreeLevelClass* level)
	{
		return *(float*)((nint)level + 68);
	}

	/// <summary>
	/// Mirrors SetTreeLevelFontName for the texture set name stored at offset 40.
	/// </summary>
	internal unsafe static void SetTreeLevelTextureSetName(GUITreeClass.GUITreeLevelClass* level, FixedStringBuffer* texture_set_name)
	{
		iic((FixedStringBuffer*)((nint)level + 40), texture_set_name, 0u, uint.MaxValue);
		nza(*(int*)((nint)level + 8));
	}

	internal unsafe static FixedStringBuffer* GetTreeLevelTextureSetName(GUITreeClass.GUITreeLevelClass* level)
	{
		return (FixedStringBuffer*)((nint)level + 40);
	}

	/// <summary>
	/// Writes the byte first and only then calls nza, so nza sees the new value.
	/// </summary>
	internal unsafe static void SetTreeLevelExpanded(GUITreeClass.GUITreeLevelClass* level, [MarshalAs(UnmanagedType.U1)] bool expanded)
	{
		*(byte*)((nint)level + 72) = (expanded ? ((byte)1) : ((byte)0));
		nza(*(int*)((nint)level + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTreeLevelExpanded(GUITreeClass.GUITreeLevelClass* level)
	{
		return *(byte*)((nint)level + 72) != 0;
	}

	/// <summary>
	/// Stores the enum as an int at 76 without validation, then calls nza.
	/// </summary>
	internal unsafe static void SetTreeLevelOutlineStyle(GUITreeClass.GUITreeLevelClass* level, GUITreeClass.GUITreeLevelClass.OutlineStyleTypeEnum style)
	{
		*(int*)((nint)level + 76) = (int)style;
		nza(*(int*)((nint)level + 8));
	}

	internal unsafe static GUITreeClass.GUITreeLevelClass.OutlineStyleTypeEnum GetTreeLevelOutlineStyle(GUITreeClass.GUITreeLevelClass* level)
	{
		return (GUITreeClass.GUITreeLevelClass.OutlineStyleTypeEnum)(*(int*)((nint)level + 76));
	}

	/// <summary>
	/// Offset 740 packs four flags in bits 0 to 3. For example, a byte of 0x0A (binary 1010) makes
	/// the bit-two and bit-four checks true and the other two false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTreeFlagBitOneSet(GUITreeClass* tree)
	{
		return ((*(byte*)((nint)tree + 740)) & 1) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTreeFlagBitTwoSet(GUITreeClass* tree)
	{
		return (((*(byte*)((nint)tree + 740)) & 2) >> 1) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTreeFlagBitThreeSet(GUITreeClass* tree)
	{
		return (((*(byte*)((nint)tree + 740)) & 4) >> 2) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTreeFlagBitFourSet(GUITreeClass* tree)
	{
		return (((*(byte*)((nint)tree + 740)) & 8) >> 3) != 0;
	}

	/// <summary>
	/// Visible (544) and dashed (545) are adjacent bytes. The render mode is an int cast to the
	/// enum at 548.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBranchingLineVisible(GUIBranchingLineClass* line)
	{
		return *(byte*)((nint)line + 544) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBranchingLineDashed(GUIBranchingLineClass* line)
	{
		return *(byte*)((nint)line + 545) != 0;
	}

	internal unsafe static alPrimRenderMode GetBranchingLineRenderMode(GUIBranchingLineClass* line)
	{
		return (alPrimRenderMode)(*(int*)((nint)line + 548));
	}

	/// <summary>
	/// Sets the int at 20 to 15, the int at 16 to 0 and the first byte to 0, then returns the same
	/// pointer so the call can be used inline.
	/// </summary>
	internal unsafe static fq* InitializeStringBuffer(fq* buffer)
	{
		*(int*)((nint)buffer + 20) = 15;
		*(int*)((nint)buffer + 16) = 0;
		*(sbyte*)buffer = 0;
		return buffer;
	}

	/// <summary>
	/// Uses the same threshold as ClearStringBuffer but releases with delete instead of _PG_free.
	/// It leaves the same initialized state, so a second call with capacity 15 frees nothing.
	/// </summary>
	internal unsafe static void DisposeStringBuffer(fq* buffer)
	{
		if ((uint)(*(int*)((nint)buffer + 20)) >= 16)
		{
			delete(*(int*)buffer);
		}
		*(int*)((nint)buffer + 20) = 15;
		*(int*)((nint)buffer + 16) = 0;
		*(sbyte*)buffer = 0;
	}

	/// <summary>
	/// Returns true when the int at offset 16, which InitializeStringBuffer and DisposeStringBuffer
	/// set to 0, is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsStringBufferEmpty(fq* buffer)
	{
		return *(int*)((nint)buffer + 16) == 0;
	}

	internal unsafe static FixedStringBuffer* AssignString2(FixedStringBuffer* target, FixedStringBuffer* _Right)
	{
		return AssignStringFrom(target, _Right);
	}

	/// <summary>
	/// Starts from an empty wide string (capacity 7, length 0, a 2-byte zero terminator), then
	/// counts UTF-16 units up to the first zero. For "abc" the pointer advances three times, giving
	/// a 6-byte distance, and 6 &gt;&gt; 1 = 3 units are passed to iii. An empty input passes 0.
	/// </summary>
	internal unsafe static WideString* InitializeStringFromCString(WideString* str, char* _Ptr)
	{
		*(int*)((nint)str + 20) = 7;
		*(int*)((nint)str + 16) = 0;
		*(short*)str = 0;
		char* ptr = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do
			{
				ptr = (char*)((nint)ptr + 2);
			}
			while (*(short*)ptr != 0);
		}
		uint num = (uint)(int)((nint)ptr - (nint)_Ptr >> 1);
		iii(str, _Ptr, num);
		return str;
	}

	/// <summary>
	/// Delegates to MoveAssignWideString, so _Right is left emptied afterwards.
	/// </summary>
	internal unsafe static WideString* AssignWideString(WideString* target, WideString* _Right)
	{
		return MoveAssignWideString(target, _Right);
	}

	internal unsafe static WideString* AssignWideStringRange(WideString* target, WideString* _Right)
	{
		return iii(target, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// These handle helpers read the first four bytes of the handle as an int and reinterpret that
	/// value as an object address or a uint.
	/// </summary>
	internal unsafe static PG.PGLogger* GetLoggerFromHandle(LoggerHandle* handle)
	{
		return (PG.PGLogger*)(*(int*)handle);
	}

	internal unsafe static alAnim* GetAnimFromHandle(AnimHandle* handle)
	{
		return (alAnim*)(*(int*)handle);
	}

	internal unsafe static uint GetAnimHandleValue(AnimHandle* handle)
	{
		return (uint)(*(int*)handle);
	}

	internal unsafe static GUIRectangleRenderableClass* GetRectangleRenderableFromHandle(RectangleRenderableHandle* handle)
	{
		return (GUIRectangleRenderableClass*)(*(int*)handle);
	}

	internal unsafe static uint GetRectangleHandleValue(RectangleRenderableHandle* handle)
	{
		return (uint)(*(int*)handle);
	}

	/// <summary>
	/// Computes (end - begin) &gt;&gt; 2 from the two ints at offsets 4 and 0, because each element
	/// is 4 bytes. For example, begin 1000 and end 1016 give 16 &gt;&gt; 2 = 4. An empty vector,
	/// where begin equals end, gives 0.
	/// </summary>
	internal unsafe static uint GetComponentVectorSize(ComponentVector* vector)
	{
		return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 2);
	}

	/// <summary>
	/// Returns begin + _Pos * 4 without a bounds check, so callers must keep _Pos below
	/// GetComponentVectorSize. For example, _Pos 2 yields begin + 8.
	/// </summary>
	internal unsafe static ComponentIterator* GetComponentVectorElementAt(ComponentVector* vector, uint _Pos)
	{
		return (ComponentIterator*)(_Pos * 4 + *(int*)vector);
	}

	internal unsafe static GUIGenericComponentClass* GetComponentFromIterator(ComponentIterator* iterator)
	{
		return (GUIGenericComponentClass*)(*(int*)iterator);
	}

	internal unsafe static GUIGenericComponentClass* GetComponentFromIteratorAlt(ComponentIterator* iterator)
	{
		return (GUIGenericComponentClass*)(*(int*)iterator);
	}

	internal unsafe static GUIGenericComponentClass* GetComponentFromCursor(ComponentIterator* iterator)
	{
		return (GUIGenericComponentClass*)(*(int*)iterator);
	}

	/// <summary>
	/// Returns the iterator itself as a slot pointer, so writing through it replaces the stored
	/// component address in the vector.
	/// </summary>
	internal unsafe static GUIGenericComponentClass** GetComponentSlotPointer(ComponentIterator* iterator)
	{
		return (GUIGenericComponentClass**)iterator;
	}

	/// <summary>
	/// Skips a zero handle, so hyp only ever receives a nonzero stored value.
	/// </summary>
	internal unsafe static void FreeSceneBuffer(SceneHandle* handle)
	{
		uint num = (uint)(*(int*)handle);
		if (num != 0)
		{
			hyp(num);
		}
	}

	internal unsafe static GUISceneClass* GetSceneFromHandle(SceneHandle* handle)
	{
		return (GUISceneClass*)(*(int*)handle);
	}

	internal unsafe static GUISceneClass* GetSceneFromHandleAlt(SceneHandle* handle)
	{
		return (GUISceneClass*)(*(int*)handle);
	}

	internal unsafe static uint GetSceneHandleValue(SceneHandle* handle)
	{
		return (uint)(*(int*)handle);
	}

	internal unsafe static GUISliderBarClass* GetSliderBarFromHandle(SliderBarHandle* handle)
	{
		return (GUISliderBarClass*)(*(int*)handle);
	}

	internal unsafe static alHModel* GetHModelFromHandle(HModelHandle* handle)
	{
		return (alHModel*)(*(int*)handle);
	}

	internal unsafe static GUITextRenderableClass* GetTextRenderableFromHandle(AwvHandle* handle)
	{
		return (GUITextRenderableClass*)(*(int*)handle);
	}

	internal unsafe static uint GetTextRenderableHandleValue(AwvHandle* handle)
	{
		return (uint)(*(int*)handle);
	}

	internal unsafe static GUIFrameClass* GetFrameFromHandle(FrameHandle* handle)
	{
		return (GUIFrameClass*)(*(int*)handle);
	}

	internal unsafe static GUIFrameClass* GetFrameFromHandleAlt(FrameHandle* handle)
	{
		return (GUIFrameClass*)(*(int*)handle);
	}

	internal unsafe static GUIModelRenderableClass* GetModelRenderableFromHandle(ModelRenderableHandle* handle)
	{
		return (GUIModelRenderableClass*)(*(int*)handle);
	}

	internal unsafe static uint GetModelRenderableHandleValue(ModelRenderableHandle* handle)
	{
		return (uint)(*(int*)handle);
	}

	/// <summary>
	/// Same 4-byte element arithmetic as GetComponentVectorSize, applied to ListVector.
	/// </summary>
	internal unsafe static uint GetListVectorSize(ListVector* vector)
	{
		return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 2);
	}

	/// <summary>
	/// Like GetComponentVectorElementAt, performs no bounds check; _Pos must be below
	/// GetListVectorSize.
	/// </summary>
	internal unsafe static ListElementIterator* GetListVectorElementAt(ListVector* vector, uint _Pos)
	{
		return (ListElementIterator*)(_Pos * 4 + *(int*)vector);
	}

	internal unsafe static GUIListBoxClass.ColumnClass* GetColumnFromIterator(ListElementIterator* iterator)
	{
		return (GUIListBoxClass.ColumnClass*)(*(int*)iterator);
	}

	internal unsafe static GUIEditBoxClass* GetEditBoxFromHandle(EditBoxHandle* handle)
	{
		return (GUIEditBoxClass*)(*(int*)handle);
	}

	internal unsafe static GUIEditBoxClass* GetEditBoxFromHandleAlt(EditBoxHandle* handle)
	{
		return (GUIEditBoxClass*)(*(int*)handle);
	}

	internal unsafe static GUIListBoxClass* GetListBoxFromHandle(ListBoxHandle* handle)
	{
		return (GUIListBoxClass*)(*(int*)handle);
	}

	internal unsafe static GUIListBoxClass* GetListBoxFromHandleAlt(ListBoxHandle* handle)
	{
		return (GUIListBoxClass*)(*(int*)handle);
	}

	internal unsafe static qv* PassThroughStorage(qv* storage)
	{
		return storage;
	}

	/// <summary>
	/// Self-assignment is skipped. Otherwise target's heap block is freed if its capacity is 8 or
	/// more, and target is reset to empty. A short source (capacity under 8) has its characters
	/// copied inline: length 3 moves (3 + 1) * 2 = 8 bytes, including the terminator. A long source
	/// hands over its heap address, and its offset-0 slot is zeroed. Length and capacity are then
	/// copied across, and the source's length and capacity are set to 0.
	/// </summary>
	internal unsafe static WideString* MoveAssignWideString(WideString* target, WideString* _Right)
	{
		if (target != _Right)
		{
			if ((uint)(*(int*)((nint)target + 20)) >= 8)
			{
				_PG_free(*(int*)target);
			}
			*(int*)((nint)target + 20) = 7;
			*(int*)((nint)target + 16) = 0;
			*(short*)target = 0;
			if ((uint)(*(int*)((nint)_Right + 20)) < 8)
			{
				memmove((void*)target, (void*)_Right, (uint)((*(int*)((nint)_Right + 16) + 1) * 2));
			}
			else
			{
				*(int*)target = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((nint)target + 16) = *(int*)((nint)_Right + 16);
			*(int*)((nint)target + 20) = *(int*)((nint)_Right + 20);
			*(int*)((nint)_Right + 16) = 0;
			*(int*)((nint)_Right + 20) = 0;
		}
		return target;
	}

	/// <summary>
	/// Same call as AssignWideStringRange, passing 0 and uint.MaxValue to iii.
	/// </summary>
	internal unsafe static WideString* AssignWideStringRangeAlt(WideString* target, WideString* _Right)
	{
		return iii(target, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static AllocatorVp* PassThroughHandle(AllocatorVp* handle)
	{
		return handle;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingA* AssignBmsRef(std.NativeOrderingA* target, std.NativeOrderingA* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingB* AssignBmuRef(std.NativeOrderingB* target, std.NativeOrderingB* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingC* AssignBmwRef(std.NativeOrderingC* target, std.NativeOrderingC* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingD* AssignBmyRef(std.NativeOrderingD* target, std.NativeOrderingD* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingE* AssignBnaRef(std.NativeOrderingE* target, std.NativeOrderingE* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingF* AssignBncRef(std.NativeOrderingF* target, std.NativeOrderingF* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingG* AssignBngRef(std.NativeOrderingG* target, std.NativeOrderingG* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingH* AssignBniRef(std.NativeOrderingH* target, std.NativeOrderingH* source)
	{
		return target;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingI* AssignBnkRef(std.NativeOrderingI* target, std.NativeOrderingI* source)
	{
		return target;
	}

	/// <summary>
	/// Returns handle as passed; source is not read.
	/// </summary>
	internal unsafe static AllocatorVp* ConvertToHandle(WideString* source, AllocatorVp* handle)
	{
		return handle;
	}

	/// <summary>
	/// Returns true exactly when the field evc is nonzero, whatever context pointer is passed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasEventContext(EventContext* context)
	{
		int result;
		if ((nint)evc == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	[SpecialName]
	internal unsafe static std.NativeOrderingJ* AssignBouRef(std.NativeOrderingJ* target, std.NativeOrderingJ* source)
	{
		return target;
	}

	/// <summary>
	/// Tests against minv first, so if minv &gt; maxv any val below minv returns minv. For example,
	/// ClampInt(5, 10, 3) returns 10. In the normal case ClampInt(5, 0, 3) returns 3 and
	/// ClampInt(-2, 0, 3) returns 0.
	/// </summary>
	internal static int ClampInt(int val, int minv, int maxv)
	{
		if (val < minv)
		{
			val = minv;
		}
		else if (val > maxv)
		{
			val = maxv;
		}
		return val;
	}

	/// <summary>
	/// When the two values are equal, second is returned.
	/// </summary>
	internal static int MaxInt(int first, int second)
	{
		if (first > second)
		{
			return first;
		}
		return second;
	}

	/// <summary>
	/// Casts the enum to uint before passing it to nxr, and returns nxr's boolean result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConvertOutlineStyleToName(EnumConverterClass* converter, FixedStringBuffer* enum_name, GUITreeClass.GUITreeLevelClass.OutlineStyleTypeEnum enum_value, FixedStringBuffer* result)
	{
		return nxr(converter, enum_name, (uint)enum_value, result);
	}

	internal unsafe static WideString* PassThroughWideString(WideString* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns false for every pair, including two identical pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NeverEqualQv(qv* _Left, qv* _Right)
	{
		return false;
	}

	/// <summary>
	/// Copies 12 bytes as two shorts followed by two ints, matching the field sizes at offsets 0,
	/// 2, 4 and 8.
	/// </summary>
	[SpecialName]
	internal unsafe static alTerrainThreadWrapper.VertexColorStruct* AssignVertexColor(alTerrainThreadWrapper.VertexColorStruct* target, alTerrainThreadWrapper.VertexColorStruct* source)
	{
		*(short*)target = *(short*)source;
		*(short*)((nint)target + 2) = *(short*)((nint)source + 2);
		*(int*)((nint)target + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)target + 8) = *(int*)((nint)source + 8);
		return target;
	}

	internal unsafe static FixedStringBuffer* PassThroughFontName(FixedStringBuffer* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Render.RenderObject* PassThroughRenderObject(Render.RenderObject* _Arg)
	{
		return _Arg;
	}

	internal unsafe static GUIComponentType* PassThroughComponentType(GUIComponentType* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Render.RenderDescriptor* PassThroughRenderDescriptor(Render.RenderDescriptor* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Render.RenderBuffer* PassThroughRenderBuffer(Render.RenderBuffer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns true for every pair without reading either argument.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreQvAlwaysEqual(qv* left, qv* right)
	{
		return true;
	}

	/// <summary>
	/// Copies the floats at offsets 0, 4, 8, 16, 20, 24 and 32. Bytes 12–15 and 28–31 of target are
	/// left as they were.
	/// </summary>
	[SpecialName]
	internal unsafe static alPGPDeathSpawner.DeathSpawnListEntry* AssignDeathSpawnEntry(alPGPDeathSpawner.DeathSpawnListEntry* target, alPGPDeathSpawner.DeathSpawnListEntry* source)
	{
		*(float*)target = *(float*)source;
		*(float*)((nint)target + 4) = *(float*)((nint)source + 4);
		*(float*)((nint)target + 8) = *(float*)((nint)source + 8);
		*(float*)((nint)target + 16) = *(float*)((nint)source + 16);
		*(float*)((nint)target + 16 + 4) = *(float*)((nint)source + 16 + 4);
		*(float*)((nint)target + 16 + 8) = *(float*)((nint)source + 16 + 8);
		*(float*)((nint)target + 32) = *(float*)((nint)source + 32);
		return target;
	}
}
