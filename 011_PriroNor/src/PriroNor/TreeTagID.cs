/*
 * Identifies a tree entry either by a raw pointer or by an object. IsPointer records which
 * constructor ran and selects how Equals compares.
 */
using System;
using System.Runtime.InteropServices;

namespace PriroNor
{
	public class TreeTagID
	{
		public unsafe void* PointerID;
		public object ObjectID;
		public TreeNodeTagClass Tag;
		public bool IsPointer;
		
		public unsafe TreeTagID(object id)
		{
			this.PointerID = null;
			this.ObjectID = id;
			this.Tag = null;
			this.IsPointer = false;
		}

		public unsafe TreeTagID(void* id)
		{
			this.PointerID = id;
			this.ObjectID = null;
			this.Tag = null;
			this.IsPointer = true;
		}

		[return:MarshalAs(UnmanagedType.U1)]
		public unsafe virtual bool Equals(TreeTagID other)
		{
			if (this.IsPointer)
			{
				// Pointer entries match only on the same address.
				return other.PointerID == this.PointerID;
			}
			// Object entries use the other's ObjectID.Equals, which throws if other or its
			// ObjectID is null, as it is for a pointer-based other.
			return other.ObjectID.Equals(this.ObjectID);
		}
	}
}
