/*
 * Copies managed strings into native string objects through temporary unmanaged buffers, and reads
 * the text carried by a copy-data message.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenvoTia
{
	public class Utilities
	{
		/// <summary>
		/// The length counts UTF-16 units before the first zero, so "abc" gives 3; the temporary
		/// buffer is freed after wstring_ctor returns.
		/// </summary>
		public static unsafe void MarshalString(string managed_string, StdLibrary.string16*  native_string)
		{
			IntPtr mptr=Marshal.StringToHGlobalUni(managed_string);
			ushort *tmp = (ushort *)mptr.ToPointer();
			ushort *start=tmp;
			while (*tmp!=0)
				tmp++;
			uint l=(uint) (tmp - start);
			StdLibrary.wstring_ctor(native_string, start, l);
			IntPtr ptr=new IntPtr(start);
			Marshal.FreeHGlobal(ptr);
		}

		public static unsafe void MarshalString(string managed_string, StdLibrary.string8* native_string)
		{
			IntPtr mptr=Marshal.StringToHGlobalAnsi(managed_string);
			sbyte *tmp = (sbyte *)mptr.ToPointer();
			sbyte *start=tmp;
			while (*tmp!=0)
				tmp++;
			int l= (int) (tmp - start);
			StdLibrary.string_ctor(native_string, start, (uint) l);
			IntPtr ptr=new IntPtr(start);
			Marshal.FreeHGlobal(ptr);
		}

		public unsafe static string Process_File_Name_From_Message(IntPtr lparam)
		{	
			// lparam is read as a COPYDATASTRUCT pointer whose lpData holds zero-terminated ANSI
			// text; a zero lparam yields an empty string.
			PGPlatform.tagCOPYDATASTRUCT* cds=(PGPlatform.tagCOPYDATASTRUCT*)lparam.ToPointer();
			if (cds!=null)			
				return new string((sbyte *)cds->lpData);
			return "";
		}
	}
}
