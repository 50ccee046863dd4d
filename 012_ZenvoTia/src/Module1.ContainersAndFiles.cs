/*
 * Gathers helpers of two kinds. The native helpers work on raw memory: they hash and assign string
 * buffers, copy pointer ranges, index hash buckets and vectors by fixed byte offsets, build and
 * tear down nodes and elements, and set bit flags on GUI component records. Because they read and
 * write fields at hard-coded offsets, they depend on the exact layout of the records they are
 * given. The managed helpers run the p4 command-line tool, search files and recover on-disk path
 * casing. Every p4 helper goes through the five-argument RunProcess, whose captured text
 * GetDepotFile, GetMovedFile and GetP4Action then parse.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591
#pragma warning disable 0169, 0219, 0414

internal unsafe partial class Module1 {
    
    /// <summary>
    /// Returns false for every pair of keys and never reads either pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqualStub(
        std.NodeKey* _Left, 
        std.NodeKey* _Right
        ) {
        return default(bool);
    }
    
    internal static unsafe void DestroyNode(
        std.AwsAllocator* _Alval, 
        std.NodeList._Node* _Pdest
        ) {
        // The stored value starts 8 bytes into the node, past the node's own header fields, and
        // only that value is destroyed here; the node memory itself is not released.
        DestroyValue(((std.NodeValue*)(((sbyte*)(_Pdest)) + 8)));
    }
    
    internal static unsafe SingletonManager** CopyForward(
        std.ArrayAllocator* a, 
        SingletonManager** _First, 
        SingletonManager** _Last, 
        SingletonManager** _Ptr
        ) {
        uint _Count;
        // Byte distance rounded down to whole 4-byte slots: three pointers span 12 bytes, so
        // _Count is 12.
        _Count = (((uint)((((sbyte*)(_Last)) - ((sbyte*)(_First))) / 4)) * 4u);
        // memmove returns its destination, so the result points one slot past the last copied
        // pointer; copying 12 bytes to _Ptr returns _Ptr + 3. Overlapping ranges are allowed
        // because memmove is used.
        return ((SingletonManager**)(((sbyte*)(memmove(_Ptr, _First, _Count))) + ((int)(_Count))));
    }
    
    internal static unsafe void DeallocateThreads(
        ThreadPoolThreadClass** _First, 
        ThreadPoolThreadClass** _Last, 
        std.PointerAllocator* _Al
        ) {
    }
    
    internal static unsafe void DeallocateTransactions(
        ThreadPoolTransactionClass* _First, 
        ThreadPoolTransactionClass* _Last, 
        std.TransactionAllocator* _Al
        ) {
    }
    
    internal static unsafe uint HashString(
        std.FixedStringBuffer* _Str
        ) {
        sbyte* _Ptr0;
        // The word at offset 20 is compared against 16 to pick the storage. At 16 or more, the
        // characters live on the heap and offset 0 holds the pointer to them. Below 16, the
        // characters sit inline starting at offset 0.
        if (16u <= *((uint*)(((sbyte*)(_Str)) + 20))) {
            _Ptr0 = *((sbyte**)(_Str));
        }
        else {
            _Ptr0 = ((sbyte*)(_Str));
        }
        uint _Val;
        sbyte* _First;
        sbyte* _Last;
        // The character count is read from offset 16; the terminator is not part of it, so it is
        // never hashed.
        uint _Size = *((uint*)(((sbyte*)(_Str)) + 16));
        _First = _Ptr0;
        // 2166136261 and 16777619 are the 32-bit FNV offset basis and prime. They are applied in
        // FNV-1 order, multiply then XOR, so an empty string hashes to 2166136261.
        _Val = 2166136261u;
        _Last = (_Ptr0 + _Size);
        if ((_First != _Last)) {
            do {
                // Each character is a signed byte, so a byte above 127 is sign-extended before the
                // XOR and also flips the upper 24 bits of the running value. The multiply wraps
                // modulo 2^32.
                _Val = ((_Val * 16777619u) ^ (uint)(*_First));
                _First = (_First + 1);
            } while ((_First != _Last));
        }
        return _Val;
    }
    
    internal static unsafe void DeallocateElements(
        std.ApxPointer* _First, 
        std.ApxPointer* _Last, 
        std.AxtAllocator* _Al
        ) {
    }
    
    internal static unsafe std.ApxPointer* Identity(
        std.ApxPointer* _Val
        ) {
        return _Val;
    }
    
    internal static unsafe std.ApxPointer* UninitializedCopy(
        std.ApxVector* a, 
        std.ApxPointer* _First, 
        std.ApxPointer* _Last, 
        std.ApxPointer* _Ptr
        ) {
        std._Nonscalar_ptr_iterator_tag _Ptr_iterator_cat;
        _Ptr_iterator_cat = default(std._Nonscalar_ptr_iterator_tag);
        // The allocator is taken from 12 bytes into the vector record, and the non-scalar tag
        // selects the element-by-element overload of UninitializedCopyTagged.
        return (UninitializedCopyTagged(_First, _Last, _Ptr, ((std.AxtAllocator*)(((sbyte*)(a)) + 12)), null, _Ptr_iterator_cat));
    }
    
    internal static unsafe std.ApxPointer* ToPointer(
        std.ApxPointer* _Val
        ) {
        return _Val;
    }
    
    internal static unsafe void UninitializedFill(
        std.ApxPointer* _First, 
        uint _Count, 
        std.ApxPointer* _Pval, 
        std.AxtAllocator* _Al
        ) {
        std._Nonscalar_ptr_iterator_tag _Ptr_iterator_cat;
        _Ptr_iterator_cat = default(std._Nonscalar_ptr_iterator_tag);
        // Passing the non-scalar tag makes UninitializedFillTagged copy _Pval into each of the
        // _Count slots one by one rather than as a raw block.
        UninitializedFillTagged(_First, _Count, _Pval, _Al, null, _Ptr_iterator_cat);
    }
    
    internal static unsafe std.FixedStringBuffer* AssignCString(
        std.FixedStringBuffer* a, 
        sbyte* _Ptr
        ) {
        sbyte* _Ptr0;
        _Ptr0 = _Ptr;
        // This is a hand-written strlen: _Ptr0 stops on the terminator. For an empty string the
        // loop is skipped and the count is 0.
        if (((*(_Ptr)) != 0)) {
            do {
                _Ptr0 = (_Ptr0 + 1);
            } while (((*(_Ptr0)) != 0));
        }
        int _Count;
        // For "abc" the pointer stops three bytes in, so three characters are passed to
        // AssignString, without the terminator.
        _Count = ((int)((_Ptr0 - _Ptr)));
        return (AssignString(a, _Ptr, ((uint)(_Count))));
    }
    
    internal static unsafe void InitPointerSlot(
        std.PointerAllocator2* a, 
        SingletonManager** _Ptr, 
        SingletonManager** _Val
        ) {
        SingletonManager** _Bytes;
        _Bytes = _Ptr;
        // The slot address is captured before the store, so the cleanup in the finally block sees
        // the original pointer.
        void* _Temp0 = ((void*)(_Ptr));
        bool _Completed = false;
        try {
            // A null slot gets no store, yet still counts as completed.
            if ((_Ptr != null)) {
                *(_Ptr) = ((SingletonManager*)(*(_Val)));
            }
            _Completed = true;
        } finally {
            // _Completed is still false only when the store threw. In that case the slot memory is
            // released before the exception continues outward.
            if (!_Completed) delete(((void*)(_Bytes)), _Temp0);
        }
    }
    
    internal static unsafe GUIEffectControllerClass* GetHandle(
        EffectHandle* a
        ) {
        // Reads the pointer stored in the first field of the handle.
        return *((GUIEffectControllerClass**)(a));
    }
    
    internal static unsafe uint GetSize(
        EffectHandle* a
        ) {
        // Reads the same first field as GetHandle, reinterpreted as a 32-bit count.
        return *((uint*)(a));
    }
    
    internal static unsafe void ReleaseNode(
        std.AwsAllocator* a, 
        std.NodeList._Node* _Ptr
        ) {
        DestroyValue(((std.NodeValue*)(((sbyte*)(_Ptr)) + 8)));
    }
    
    internal static unsafe std.FixedStringBuffer* AssignCStringCopy(
        std.FixedStringBuffer* a, 
        sbyte* _Ptr
        ) {
        sbyte* _Ptr0;
        _Ptr0 = _Ptr;
        if (((*(_Ptr)) != 0)) {
            do {
                _Ptr0 = (_Ptr0 + 1);
            } while (((*(_Ptr0)) != 0));
        }
        int _Count;
        _Count = ((int)((_Ptr0 - _Ptr)));
        return (AssignString(a, _Ptr, ((uint)(_Count))));
    }
    
    internal static unsafe uint GetBucketCount(
        std.AtrList* a
        ) {
        // The bucket count is kept at offset 36. GetLoadFactor divides by this same field.
        return *((uint*)(((sbyte*)(a)) + 36));
    }
    
    internal static unsafe float GetLoadFactor(
        std.AtrList* a
        ) {
        // The element count at offset 8 is divided by the bucket count at offset 36, so 12
        // elements over 8 buckets give 1.5. Float division by a zero bucket count yields positive
        // infinity, or NaN when both fields are zero.
        return ((float)(*((uint*)(((sbyte*)(a)) + 8)))) / ((float)(*((uint*)(((sbyte*)(a)) + 36))));
    }
    
    internal static unsafe float GetMaxLoadFactor(
        std.AtrList* a
        ) {
        // The limit is stored as a float at offset 40 and returned unchanged.
        return *((float*)(((sbyte*)(a)) + 40));
    }
    
    internal static unsafe std.ApxPointer* GetBucketBegin(
        std.AtrList* a, 
        uint _Bucket
        ) {
        // The bucket array pointer lives at offset 16. Each bucket takes 8 bytes, a begin pointer
        // followed by an end pointer, so bucket 3 begins at byte 24 of the array.
        return ((std.ApxPointer*)((*((sbyte**)(((sbyte*)(a)) + 16))) + (_Bucket * 8u)));
    }
    
    internal static unsafe std.ApxPointer* GetBucketEnd(
        std.AtrList* a, 
        uint _Bucket
        ) {
        // The end pointer sits 4 bytes after the begin pointer of the same bucket; for bucket 3
        // that is byte 28.
        return ((std.ApxPointer*)((*((sbyte**)(((sbyte*)(a)) + 16))) + ((_Bucket * 8u) + 4u)));
    }
    
    internal static unsafe std.NodeList._Node* GetHead(
        std.AxoIterator* a
        ) {
        return *((std.NodeList._Node**)(a));
    }
    
    internal static unsafe uint GetMaxSize(
        std.AvwList* a
        ) {
        // A fixed constant, independent of the list passed in.
        return 134217727u;
    }
    
    internal static unsafe std.ApxPointer* GetAt(
        std.ApxVector* a, 
        uint _Pos
        ) {
        // Elements are 4 bytes wide from the data pointer at offset 0, so position 5 is 20 bytes
        // in. No bounds check is made.
        return ((std.ApxPointer*)((*((sbyte**)(a))) + (_Pos * 4u)));
    }
    
    internal static unsafe uint GetMaxSizeLimit(
        std.ValueAllocator* a
        ) {
        return 134217727u;
    }
    
    internal static unsafe FontHandle* Unwrap(
        FontHandle* _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe std.SourceValue* ConstructFrom(
        std.SourceValue* a, 
        std.FixedStringBuffer* _Val1, 
        FontHandle* _Val2
        ) {
        // The pair is initialised in place from the string buffer and the font handle, and the
        // same pointer is returned for chaining.
        InitializePair(((std.ValueConstructor*)(a)), _Val1, _Val2);
        return a;
    }
    
    internal static unsafe std.SourceValue* UnwrapArl(
        std.SourceValue* _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe SingletonManager** UnwrapPointer(
        SingletonManager** _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe void InitPointerSlotChecked(
        std.PointerAllocator2* a, 
        SingletonManager** _Ptr, 
        SingletonManager** _Val
        ) {
        SingletonManager** _Bytes;
        _Bytes = _Ptr;
        bool _Completed = false;
        try {
            if ((_Ptr != null)) {
                *(_Ptr) = ((SingletonManager*)(*(_Val)));
            }
            _Completed = true;
        } finally {
            // When the store throws, the slot memory is released before the exception leaves the
            // method.
            if (!_Completed) delete(((void*)(_Bytes)), ((void*)(_Ptr)));
        }
    }
    
    internal static unsafe SingletonManager** UnwrapSlot(
        SingletonManager** _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultNonscalarTag(
        ThreadPoolTransactionClass* a, 
        ThreadPoolTransactionClass* b
        ) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqual(
        std.NodeKey* a, 
        std.NodeKey* b
        ) {
        // Every pair of keys compares equal, whatever their contents.
        return true;
    }
    
    internal static unsafe SingletonManager** CopyBackward(
        SingletonManager** _First, 
        SingletonManager** _Last, 
        SingletonManager** _Dest, 
        std.PointerAllocator2* _Al
        ) {
        uint _Count;
        // Rounds the byte span down to whole 4-byte slots, so five pointers give 20 bytes.
        _Count = (((uint)((((sbyte*)(_Last)) - ((sbyte*)(_First))) / 4)) * 4u);
        // Copies forward with memmove from _First and returns the slot just past the last one
        // written at _Dest.
        return ((SingletonManager**)(((sbyte*)(memmove(_Dest, _First, _Count))) + ((int)(_Count))));
    }
    
    internal static unsafe std._Scalar_ptr_iterator_tag DefaultScalarTag(
        ThreadPoolThreadClass** a, 
        ThreadPoolThreadClass** b
        ) {
        return default(std._Scalar_ptr_iterator_tag);
    }
    
    internal static unsafe void DeallocateThreads(
        ThreadPoolThreadClass** _First, 
        ThreadPoolThreadClass** _Last, 
        std.PointerAllocator* _Al, 
        std._Scalar_ptr_iterator_tag __unnamed003
        ) {
    }
    
    internal static unsafe void DeallocateTransactions(
        ThreadPoolTransactionClass* _First, 
        ThreadPoolTransactionClass* _Last, 
        std.TransactionAllocator* _Al, 
        std._Nonscalar_ptr_iterator_tag __unnamed003
        ) {
    }
    
    internal static unsafe std._Nonscalar_ptr_iterator_tag DefaultNonscalarTagPair(
        std.ApxPointer* a, 
        std.ApxPointer* b
        ) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    
    internal static unsafe void DeallocateElements(
        std.ApxPointer* _First, 
        std.ApxPointer* _Last, 
        std.AxtAllocator* _Al, 
        std._Nonscalar_ptr_iterator_tag __unnamed003
        ) {
    }
    
    internal static unsafe std.ApxPointer* CopyRange(
        std.ApxPointer* _First, 
        std.ApxPointer* _Last, 
        std.ApxPointer* _Dest, 
        std.AxtAllocator* _Al
        ) {
        std._Nonscalar_ptr_iterator_tag _Ptr_iterator_cat;
        _Ptr_iterator_cat = default(std._Nonscalar_ptr_iterator_tag);
        // The non-scalar tag forces an element-by-element copy into _Dest, using _Al.
        return (UninitializedCopyTagged(_First, _Last, _Dest, _Al, null, _Ptr_iterator_cat));
    }
    
    internal static unsafe std.ApxPointer* IdentityCopy(
        std.ApxPointer* _Src
        ) {
        return _Src;
    }
    
    internal static unsafe std.ApxPointer* NullPointer(
        std.ApxPointer* a
        ) {
        return null;
    }
    
    internal static unsafe void ConstructPointerSlot(
        SingletonManager** _Ptr, 
        SingletonManager** _Val
        ) {
        SingletonManager** _Bytes;
        _Bytes = _Ptr;
        void* _Temp0 = ((void*)(_Ptr));
        bool _Completed = false;
        try {
            if ((_Ptr != null)) {
                *(_Ptr) = ((SingletonManager*)(*(_Val)));
            }
            _Completed = true;
        } finally {
            // Memory is released only when the store failed; on success the slot keeps the copied
            // pointer.
            if (!_Completed) delete(((void*)(_Bytes)), _Temp0);
        }
    }
    
    internal static unsafe std.FixedStringBuffer* AsBaseType(
        std.NodeValue* _Val
        ) {
        // The string buffer is the first part of the value, so the same address is reused as the
        // buffer.
        return ((std.FixedStringBuffer*)(_Val));
    }
    
    internal static unsafe void ReleaseNodeAt(
        std.NodeList._Node* _Ptr
        ) {
        DestroyValue(((std.NodeValue*)(((sbyte*)(_Ptr)) + 8)));
    }
    
    internal static unsafe void* DestroyNodeMaybeFree(
        std.NodeList._Node* a, 
        uint b
        ) {
        // The value at offset 8 is always destroyed first. Bit 0 of b then decides whether the
        // node memory is freed too.
        DestroyValue(((std.NodeValue*)(((sbyte*)(a)) + 8)));
        if (((b & 1u) != 0u)) {
            delete(((void*)(a)));
        }
        // The original address is returned even after it has been freed, so callers must not
        // dereference it when bit 0 was set.
        return ((void*)(a));
    }
    
    internal static unsafe void ReleaseNodeStorage(
        std.NodeList._Node* a
        ) {
        DestroyValue(((std.NodeValue*)(((sbyte*)(a)) + 8)));
    }
    
    internal static unsafe void ConstructTransaction(
        std.TransactionAllocator* _Alval, 
        ThreadPoolTransactionClass* _Pdest
        ) {
    }
    
    internal static unsafe SingletonManager** NullPointerSlot(
        SingletonManager** a
        ) {
        return null;
    }
    
    internal static unsafe SingletonManager** CopyWithTags(
        SingletonManager** _First, 
        SingletonManager** _Last, 
        SingletonManager** _Dest, 
        std.PointerAllocator2* __unnamed003, 
        SingletonManager** __unnamed004, 
        std._Scalar_ptr_iterator_tag __unnamed005
        ) {
        uint _Count;
        // Byte span rounded to 4-byte slots. The tag and placeholder arguments do not change the
        // copy.
        _Count = (((uint)((((sbyte*)(_Last)) - ((sbyte*)(_First))) / 4)) * 4u);
        return ((SingletonManager**)(((sbyte*)(memmove(_Dest, _First, _Count))) + ((int)(_Count))));
    }
    
    internal static unsafe std.ApxPointer* Forward(
        std.ApxPointer* _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe void DiscardElement(
        std.AxtAllocator* _Alval, 
        std.ApxPointer* _Pdest
        ) {
    }
    
    internal static unsafe std.ApxPointer* IdentityPointer(
        std.ApxPointer* _Arg
        ) {
        return _Arg;
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe eastl.Assignable* AssignFrom(
        eastl.Assignable* a, 
        eastl.Assignable* b
        ) {
        *((int*)(((sbyte*)(a)) + 4)) = *((int*)(((sbyte*)(b)) + 4));
        return a;
    }
    
    internal static unsafe void DiscardTransaction(
        std.TransactionAllocator* a, 
        ThreadPoolTransactionClass* _Ptr
        ) {
    }
    
    internal static unsafe void DiscardRange(
        std.AxtAllocator* a, 
        std.ApxPointer* _Ptr
        ) {
    }
    
    internal static unsafe std.ApxPointer* ForwardElement(
        std.ApxPointer* _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe void DiscardTransactionPtr(
        ThreadPoolTransactionClass* _Ptr
        ) {
    }
    
    internal static unsafe void DiscardPointer(
        std.ApxPointer* _Ptr
        ) {
    }
    
    internal static unsafe std.NodeList._Node* AllocateNodes(
        std.AwsAllocator* a, 
        uint _Count
        ) {
        // The allocator argument is ignored and the block comes from AllocateNodeBlock for _Count
        // nodes.
        return (AllocateNodeBlock(_Count, null));
    }
    
    internal static unsafe std.NodeValue* IdentityValue(
        std.NodeValue* _Val
        ) {
        return _Val;
    }
    
    internal static unsafe void ConstructElement(
        std.ValueAllocator* _Alval, 
        std.NodeValue* _Pdest, 
        std.SourceValue* _Src
        ) {
        std.NodeValue* _Bytes;
        _Bytes = _Pdest;
        bool _Completed = false;
        try {
            if ((_Pdest != null)) {
                // The source record holds its string buffer at offset 0 and its font handle at
                // offset 28. Both are handed to ConstructValue to build the destination in place.
                ConstructValue(((std.ValueAssigner*)(_Pdest)), ((std.FixedStringBuffer*)(_Src)), ((FontHandle*)(((sbyte*)(_Src)) + 28)));
            }
            _Completed = true;
        } finally {
            // If ConstructValue throws, the destination memory is released and the exception
            // continues.
            if (!_Completed) delete(((void*)(_Bytes)), ((void*)(_Pdest)));
        }
    }
    
    internal static unsafe std.ApxPointer* IdentityElement(
        std.ApxPointer* _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe void ConstructElementAt(
        std.ValueAllocator* a, 
        std.NodeValue* _Ptr, 
        std.SourceValue* _Val
        ) {
        std.NodeValue* _Bytes;
        _Bytes = _Ptr;
        bool _Completed = false;
        try {
            if ((_Ptr != null)) {
                // Same layout as ConstructElement: the string at offset 0 and the font handle at
                // offset 28 of the source.
                ConstructValue(((std.ValueAssigner*)(_Ptr)), ((std.FixedStringBuffer*)(_Val)), ((FontHandle*)(((sbyte*)(_Val)) + 28)));
            }
            _Completed = true;
        } finally {
            if (!_Completed) delete(((void*)(_Bytes)), ((void*)(_Ptr)));
        }
    }
    
    internal static unsafe std.NodeValue* AssignFromRight(
        std.NodeValue* a, 
        std.SourceValue* _Right
        ) {
        // Assignment rebuilds the target in place from the source's string and font handle, with
        // no null check and no exception cleanup.
        ConstructValue(((std.ValueAssigner*)(a)), ((std.FixedStringBuffer*)(_Right)), ((FontHandle*)(((sbyte*)(_Right)) + 28)));
        return a;
    }
    
    internal static unsafe FontHandle* IdentityAts(
        FontHandle* _Arg
        ) {
        return _Arg;
    }
    
    internal static unsafe sbyte* MarshalToNative(
        global::System.String str
        ) {
        int j;
        // One extra byte is reserved for the terminator: "Hi" needs 3 bytes.
        sbyte* jj = ((sbyte*)(ntt(((uint)((str.Length + 1))))));
        j = 0;
        if ((0 < str.Length)) {
            do {
                // Each UTF-16 unit is narrowed to a signed byte, so only its low 8 bits are kept.
                jj[j] = ((sbyte)(str[j]));
                j = (j + 1);
            } while ((j < str.Length));
        }
        // The terminator is written even for an empty string, where it is the only byte.
        jj[str.Length] = 0;
        return jj;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RunProcess(
        global::System.String command, 
        global::System.String arguments, 
        global::System.String working_directory
        ) {
        global::System.String output;
        output = null;
        // Shows error dialogs by default and discards the captured output.
        return (RunProcess(command, arguments, working_directory, true, ref (output)));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RunProcess(
        global::System.String command, 
        global::System.String arguments, 
        global::System.String working_directory, 
        [MarshalAs(UnmanagedType.U1)] bool showerrors
        ) {
        global::System.String output;
        output = null;
        // Lets the caller suppress dialogs while still discarding output.
        return (RunProcess(command, arguments, working_directory, showerrors, ref (output)));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RunProcess(
        global::System.String command, 
        global::System.String arguments, 
        global::System.String working_directory, 
        [MarshalAs(UnmanagedType.U1)] bool showerrors, 
        ref global::System.String output
        ) {
        global::System.Diagnostics.Process Process;
        global::System.String errors;
        Process = new System.Diagnostics.Process();
        // Shell execution must be off for the standard streams to be redirected.
        Process.StartInfo.UseShellExecute = false;
        Process.StartInfo.RedirectStandardOutput = true;
        Process.StartInfo.RedirectStandardError = true;
        Process.StartInfo.WorkingDirectory = working_directory;
        Process.StartInfo.CreateNoWindow = true;
        Process.StartInfo.FileName = command;
        Process.StartInfo.Arguments = arguments;
        // Both streams are read fully before WaitForExit. Waiting first can deadlock once the
        // child fills a pipe buffer. Standard error is read in the background while standard
        // output is read to its end.
        Process.Start();
        var errorsTask = Process.StandardError.ReadToEndAsync();
        output = Process.StandardOutput.ReadToEnd();
        // Blocks until standard error has been read to its end.
        errors = errorsTask.Result;
        Process.WaitForExit();
        Process.Close();
        // Any text on standard error counts as failure. That text replaces the output handed back
        // to the caller.
        if (!(string.IsNullOrEmpty(errors))) {
            output = errors;
            if (showerrors) {
                global::System.Windows.Forms.MessageBox.Show((((("Error executing command " + command) + " ") + arguments) + ";  error message was: \n") + errors);
            }
            return false;
        }
        // Standard output that contains "warning:" also counts as failure, even when standard
        // error is empty.
        if (output.Contains("warning:")) {
            if (showerrors) {
                global::System.Windows.Forms.MessageBox.Show((((("Error executing command " + command) + " ") + arguments) + ";  error message was: \n") + output);
            }
            return false;
        }
        return true;
    }
    
    private static global::System.String EscapeArgument(
        global::System.String value
        ) {
        if (string.IsNullOrEmpty(value)) {
            return value;
        }
        // The first pass doubles any backslashes before a quote and escapes the quote, so x\"
        // becomes x\\\". The second pass doubles trailing backslashes, so dir\ becomes dir\\,
        // which stops the closing quote added by the caller from being escaped.
        return global::System.Text.RegularExpressions.Regex.Replace(global::System.Text.RegularExpressions.Regex.Replace(value, @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1");
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool P4Edit(
        global::System.String file_name
        ) {
        global::System.String tempStr;
        // The escaped name is wrapped in quotes so that paths with spaces stay one argument.
        tempStr = string.Format("edit \"{0}\"", EscapeArgument(file_name));
        global::System.String output = null;
        return (RunProcess("p4", tempStr, null, true, ref (output)));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool P4Revert(
        global::System.String file_name
        ) {
        global::System.String tempStr;
        tempStr = string.Format("revert \"{0}\"", EscapeArgument(file_name));
        global::System.String output = null;
        return (RunProcess("p4", tempStr, null, true, ref (output)));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool P4Move(
        global::System.String source_name, 
        global::System.String dest_file_name
        ) {
        global::System.String tempStr;
        // Both paths are escaped and quoted separately, so the tool receives the source and the
        // destination as two arguments.
        tempStr = string.Format("move \"{0}\" \"{1}\" ", EscapeArgument(source_name), EscapeArgument(dest_file_name));
        global::System.String output = null;
        return (RunProcess("p4", tempStr, null, true, ref (output)));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool P4Add(
        global::System.String file_name
        ) {
        global::System.String tempStr;
        tempStr = string.Format("add \"{0}\" ", EscapeArgument(file_name));
        global::System.String output = null;
        return (RunProcess("p4", tempStr, null, true, ref (output)));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool P4Delete(
        global::System.String file_name, 
        global::System.String working_directory
        ) {
        global::System.String tempStr;
        tempStr = string.Format("delete \"{0}\" ", EscapeArgument(file_name));
        global::System.String output = null;
        // Only delete passes a working directory, so a relative file name is resolved against it.
        return (RunProcess("p4", tempStr, working_directory, true, ref (output)));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool P4ClientExists(
        global::System.String clientspec
        ) {
        global::System.String tempStr;
        global::System.String output = null;
        // Sets P4CLIENT for this whole process, and every later p4 call inherits the value.
        global::System.Environment.SetEnvironmentVariable("P4CLIENT", clientspec);
        tempStr = string.Format("client -o -t \"{0}\" ", EscapeArgument(clientspec));
        // Errors are not shown here, because a failed lookup is an expected answer.
        if (!(RunProcess("p4", tempStr, null, false, ref (output)))) {
            return false;
        }
        if (!(object.ReferenceEquals(output, null))) {
            return true;
        }
        return false;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool P4FileIsTracked(
        global::System.String file_name
        ) {
        global::System.String tempStr;
        global::System.String output = null;
        tempStr = string.Format("fstat \"{0}\" ", EscapeArgument(file_name));
        if (!(RunProcess("p4", tempStr, null, false, ref (output)))) {
            return false;
        }
        if (!(object.ReferenceEquals(output, null))) {
            return true;
        }
        return false;
    }
    
    internal static global::System.String GetDepotFile(
        global::System.String local_file
        ) {
        global::System.String output = null;
        global::System.String tempStr;
        // -T limits fstat to the one field, so the reply is expected as "... depotFile <path>".
        tempStr = string.Format("fstat -T depotFile \"{0}\" ", EscapeArgument(local_file));
        if (!(RunProcess("p4", tempStr, null, true, ref (output)))) {
            return null;
        }
        if (object.ReferenceEquals(output, null)) {
            return null;
        }
        char[] tempArray;
        tempArray = new char[1];
        tempArray[0] = ' ';
        global::System.String[] stringVector;
        stringVector = output.Split(tempArray);
        // Split on single spaces gives "...", the field name and then the value. Fewer than three
        // pieces means there was no value.
        if (stringVector.Length < 3) {
            return null;
        }
        // Trim drops the trailing newline from the tool's output.
        return stringVector[2].Trim();
    }
    
    internal static global::System.String GetMovedFile(
        global::System.String renamed_file
        ) {
        global::System.String output = null;
        global::System.String tempStr;
        tempStr = string.Format("fstat -T movedFile \"{0}\" ", EscapeArgument(renamed_file));
        if (!(RunProcess("p4", tempStr, null, true, ref (output)))) {
            return null;
        }
        if (object.ReferenceEquals(output, null)) {
            return null;
        }
        char[] tempArray;
        tempArray = new char[1];
        tempArray[0] = ' ';
        global::System.String[] stringVector;
        stringVector = output.Split(tempArray);
        if (stringVector.Length < 3) {
            return null;
        }
        // Same parsing as GetDepotFile, applied to the movedFile field.
        return stringVector[2].Trim();
    }
    
    internal static ShellUtil.P4ActionType GetP4Action(
        global::System.String file_name
        ) {
        global::System.String output;
        output = null;
        global::System.String tempStr = string.Format("fstat -T action \"{0}\" ", EscapeArgument(file_name));
        if (!(RunProcess("p4", tempStr, null, false, ref (output)))) {
            return ShellUtil.P4ActionType.P4AT_INVALID;
        }
        if (object.ReferenceEquals(output, null)) {
            return ShellUtil.P4ActionType.P4AT_INVALID;
        }
        // The compound actions are tested first because "move/add" also contains "add" and
        // "move/delete" also contains "delete". Checking "add" first would report a move as a
        // plain add.
        if (output.Contains("move/add")) {
            return ShellUtil.P4ActionType.P4AT_MOVEADD;
        }
        if (output.Contains("move/delete")) {
            return ShellUtil.P4ActionType.P4AT_MOVEDELETE;
        }
        if (output.Contains("add")) {
            return ShellUtil.P4ActionType.P4AT_ADD;
        }
        if (output.Contains("edit")) {
            return ShellUtil.P4ActionType.P4AT_EDIT;
        }
        if (output.Contains("delete")) {
            return ShellUtil.P4ActionType.P4AT_DELETE;
        }
        if (output.Contains("integrate")) {
            return ShellUtil.P4ActionType.P4AT_INTEGRATE;
        }
        if (output.Contains("import")) {
            return ShellUtil.P4ActionType.P4AT_IMPORT;
        }
        if (output.Contains("purge")) {
            return ShellUtil.P4ActionType.P4AT_PURGE;
        }
        if (output.Contains("archive")) {
            return ShellUtil.P4ActionType.P4AT_ARCHIVE;
        }
        return ShellUtil.P4ActionType.P4AT_INVALID;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsReadOnly(
        global::System.String file_name
        ) {
        // A missing file is reported as not read-only.
        if ((System.IO.File.Exists(file_name)) && ((System.IO.File.GetAttributes(file_name) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)) {
            return true;
        }
        return false;
    }
    
    internal static void FindFilesRecursive(
        global::System.String start_directory, 
        global::System.String extension, 
        global::System.Collections.Specialized.StringCollection file_list
        ) {
        try {
            global::System.String[] files;
            // The extension argument is used directly as the search pattern for GetFiles.
            files = System.IO.Directory.GetFiles(start_directory, extension);
            if ((files.Length != 0)) {
                System.Collections.IEnumerator tempEnumerator;
                tempEnumerator = files.GetEnumerator();
                while (tempEnumerator.MoveNext()) {
                    global::System.String file;
                    file = ((global::System.String)(tempEnumerator.Current));
                    // Files in this directory are added before any subdirectory is searched, so
                    // the list is in depth-first, parent-first order.
                    file_list.Add(file);
                }
            }
            global::System.String[] subdirectories;
            subdirectories = System.IO.Directory.GetDirectories(start_directory);
            if ((subdirectories.Length != 0)) {
                System.Collections.IEnumerator tempEnumerator0;
                tempEnumerator0 = subdirectories.GetEnumerator();
                while (tempEnumerator0.MoveNext()) {
                    global::System.String subdir;
                    subdir = ((global::System.String)(tempEnumerator0.Current));
                    // Each subdirectory has its own try block, so a failure deep in the tree ends
                    // that branch only and the search goes on with the siblings.
                    FindFilesRecursive(subdir, extension, file_list);
                }
            }
        } catch (global::System.Exception e) {
            // The exception is shown in a message box and swallowed; the list keeps whatever had
            // been added before the failure.
            global::System.Windows.Forms.MessageBox.Show(string.Format("Recursive File Search *.{0} failed: {1}", extension, e.ToString()), "Error");
        }
    }
    
    internal static void FindInFile(
        global::System.String filename, 
        global::System.String find_text, 
        [MarshalAs(UnmanagedType.U1)] bool match_case, 
        [MarshalAs(UnmanagedType.U1)] bool match_whole_word, 
        [MarshalAs(UnmanagedType.U1)] bool match_word_start, 
        [MarshalAs(UnmanagedType.U1)] bool match_regular_expression, 
        System.Collections.ArrayList result_list
        ) {
        global::System.IO.FileStream FS;
        FS = null;
        global::System.IO.StreamReader SR;
        try {
            FS = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            SR = new System.IO.StreamReader(filename);
        } catch (global::System.Exception except) {
            global::System.Windows.Forms.MessageBox.Show(except.ToString(), "Error...");
            // When either open fails, no results are added and nothing is thrown.
            return;
        }
        int LineNumber;
        LineNumber = 0;
        global::System.Text.RegularExpressions.Regex Reg;
        Reg = null;
        global::System.String SearchStr;
        // For a case-insensitive search each line is lower-cased. In plain mode the pattern is
        // lower-cased too; in regex mode it keeps its case and the ignore-case option is used.
        if (!(match_case)) {
            SearchStr = find_text.ToLower();
        }
        else {
            SearchStr = find_text;
        }
        if (match_regular_expression) {
            try {
                Reg = new System.Text.RegularExpressions.Regex(find_text, match_case ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            } catch (global::System.ArgumentException except) {
                // An invalid pattern closes both readers before returning, so no handle is left
                // open.
                SR.Close();
                FS.Close();
                global::System.Windows.Forms.MessageBox.Show(except.ToString(), "Error...");
                return;
            }
        }
        global::System.String line;
        line = SR.ReadLine();
        while (line != null) {
            // Line numbers start at 1 for the first line read.
            LineNumber = (LineNumber + 1);
            global::System.String str;
            if (!(match_case)) {
                str = line.ToLower();
            }
            else {
                str = line;
            }
            if (match_regular_expression) {
                if (Reg.IsMatch(str)) {
                    // Each matching line is added once, with the original text rather than the
                    // lower-cased copy.
                    result_list.Add(new ShellUtil.FindInFileEntry(filename, line, LineNumber));
                }
            }
            else {
                int index;
                // Ordinal comparison on the prepared strings. For "cat" with whole word set in
                // "concat cat", index 3 is tried first.
                index = str.IndexOf(SearchStr);
                while (-1 != index) {
                    bool skipMatch = false;
                    // Whole-word and word-start matches are rejected when a word character comes
                    // just before the match; the next occurrence in the line is then tested.
                    if ((0 != index) && (match_whole_word || match_word_start) && IsWordChar(str[index - 1])) {
                        skipMatch = true;
                    }
                    // For whole-word matching the character just after the match must not be a
                    // word character. A match that ends at the end of the line passes this test.
                    if (match_whole_word && ((index + SearchStr.Length) < str.Length) && IsWordChar(str[index + SearchStr.Length])) {
                        skipMatch = true;
                    }
                    if (!skipMatch) {
                        result_list.Add(new ShellUtil.FindInFileEntry(filename, line, LineNumber));
                        // At most one entry is added per line, even when the text occurs several
                        // times in it.
                        break;
                    }
                    // Searching resumes one character past the rejected match. In the example,
                    // index 3 is rejected because of the preceding 'n', and index 7 is then
                    // accepted.
                    index = (index < str.Length) ? str.IndexOf(SearchStr, index + 1) : -1;
                }
            }
            line = SR.ReadLine();
        }
        SR.Close();
        FS.Close();
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsWordChar(
        [MarshalAs(UnmanagedType.U2)] char c
        ) {
        if ('_' == c) {
            return true;
        }
        if (c >= 'A' && c <= 'Z') {
            return true;
        }
        if (c >= 'a' && c <= 'z') {
            return true;
        }
        // Only ASCII letters, digits and underscore count, so a character such as 'é' is not a
        // word character.
        if (c < '0' || c > '9') {
            return false;
        }
        return true;
    }
    
    internal static global::System.String GetFileNameOnly(
        global::System.String file_name, 
        [MarshalAs(UnmanagedType.U1)] bool strip_extension
        ) {
        if (string.IsNullOrEmpty(file_name)) {
            return null;
        }
        int i;
        i = file_name.Length - 1;
        global::System.String new_file_name;
        new_file_name = file_name;
        // The scan runs from the end and stops before index 0, so only the text after the last
        // separator is kept. For "C:\a\b.txt" that is "b.txt".
        while (0 < i) {
            if ('/' == file_name[i] || '\\' == file_name[i]) {
                new_file_name = file_name.Remove(0, i + 1);
                break;
            }
            i = i - 1;
        }
        if (strip_extension) {
            i = new_file_name.Length - 1;
            // Cuts from the last dot to the end, so "b.txt" becomes "b". A dot in the first
            // position is never reached, so a name such as ".cfg" is kept whole.
            while (0 < i) {
                if ('.' == new_file_name[i]) {
                    new_file_name = new_file_name.Remove(i, new_file_name.Length - i);
                    break;
                }
                i = i - 1;
            }
        }
        return new_file_name;
    }
    
    internal static global::System.String GetDirectoryPart(
        global::System.String file_name
        ) {
        global::System.String directory;
        directory = null;
        int i;
        i = file_name.Length - 1;
        while (0 < i) {
            if ('/' == file_name[i] || '\\' == file_name[i]) {
                // Keeps everything before the last separator, so "a/b/c.txt" gives "a/b". With no
                // separator the result is null.
                directory = file_name.Remove(i);
                break;
            }
            i = i - 1;
        }
        return directory;
    }
    
    internal static global::System.String GetCasedPath(
        global::System.IO.DirectoryInfo dirInfo
        ) {
        global::System.IO.DirectoryInfo parent;
        parent = dirInfo.Parent;
        if (null == parent) {
            // The root name is returned as written, because it has no parent to look it up in.
            return dirInfo.Name;
        }
        global::System.String parentName;
        parentName = GetCasedPath(parent);
        global::System.IO.DirectoryInfo[] subdirs;
        // The name is used as a search pattern in the parent, and the file system returns the
        // entry with its stored casing. That on-disk name replaces the typed one at each level.
        subdirs = parent.GetDirectories(dirInfo.Name);
        return System.IO.Path.Combine(parentName, subdirs[0].Name);
    }
    
    internal static global::System.String GetCasedFilePath(
        global::System.String filename
        ) {
        if (string.IsNullOrEmpty(filename)) {
            return null;
        }
        global::System.IO.FileInfo info;
        info = new System.IO.FileInfo(filename);
        global::System.IO.DirectoryInfo dirInfo;
        global::System.String dirname;
        dirInfo = info.Directory;
        dirname = GetCasedPath(dirInfo);
        global::System.IO.FileInfo[] files;
        // The file name is looked up the same way to get its on-disk casing. When no match is
        // found, the typed name is used instead.
        files = dirInfo.GetFiles(info.Name);
        if (1 <= files.Length) {
            if (!(object.ReferenceEquals(files[0].Name, null))) {
            return System.IO.Path.Combine(dirname, files[0].Name);
            }
        }
        return System.IO.Path.Combine(dirname, info.Name);
    }
    
    internal static void ResetGcState() {
        gcState = initialGcState;
    }
    
    internal static unsafe void RegisterExitHandler2() {
        // Passes the address of ExitCleanup2 to _atexit_m, so that cleanup is scheduled to run at
        // shutdown.
        _atexit_m(((delegate*<void>)(&ExitCleanup2)));
    }
    
    internal static void ResetHandleState() {
        handleState = initialHandleState;
    }
    
    internal static unsafe uint GetNameTableHash(
        NameTable_V2.NameTableRef* a
        ) {
        // The first 32-bit field is used as the hash.
        return (*(uint*)(a));
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNameLessThan(
        NameTable_V2.NameTableRef* a, 
        NameTable_V2.NameTableRef* other
        ) {
        // Orders entries by the same first field that GetNameTableHash returns, so equal hashes
        // compare as neither less nor greater.
        return (*(uint*)(a)) < (*(uint*)(other));
    }
    
    internal static unsafe void RegisterSecondExitHandler2() {
        _atexit_m(((delegate*<void>)(&SecondExitCleanup2)));
    }
    
    internal static unsafe alTexture* GetTexture(
        GUITextureDataClass* a
        ) {
        // Returns the pointer stored in the record's first field.
        return *((alTexture**)(a));
    }
    
    internal static unsafe void SetScriptCallback(
        GUIGenericComponentClass* a, 
        GUIScriptCreationCallback* b
        ) {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEnabledStub(
        GUIGenericComponentClass* a
        ) {
        return default(bool);
    }
    
    internal static unsafe void SetFlagA(
        GUIGenericComponentClass* a, 
        [MarshalAs(UnmanagedType.U1)] bool b
        ) {
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagB(
        GUIGenericComponentClass* a
        ) {
        return default(bool);
    }
    
    internal static unsafe void SetFlagB(
        GUIGenericComponentClass* a, 
        [MarshalAs(UnmanagedType.U1)] bool b
        ) {
    }
    
    internal static unsafe GUISceneClass* GetScene(
        GUIGenericComponentClass* a
        ) {
        return null;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsActive(
        GUIGenericComponentClass* a
        ) {
        // Returns true for every component.
        return true;
    }
    
    internal static unsafe GUIGenericComponentClass* GetComponentSelf(
        GUIGenericComponentClass* a
        ) {
        // Returns the component pointer unchanged.
        return a;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDirty(
        GUIGenericComponentClass* a
        ) {
        return default(bool);
    }
    
    internal static unsafe void SetOffset(
        GUIGenericComponentClass* a, 
        Vector2* offset
        ) {
        *((float*)(((sbyte*)(a)) + 248)) = *((float*)(offset));
        *((float*)(((sbyte*)(a)) + 252)) = *(((float*)(offset)) + 1);
    }
    
    internal static unsafe void Update(
        GUIGenericComponentClass* a
        ) {
    }
    
    internal static unsafe void Refresh(
        GUIGenericComponentClass* a
        ) {
    }
    
    internal static unsafe void ResetComponent(
        GUIGenericComponentClass* a
        ) {
    }
    
    internal static unsafe uint GetPriority(
        GUIGenericComponentClass* a
        ) {
        return 0u;
    }
    
    internal static unsafe void SetScale(
        GUIGenericComponentClass* a, 
        float b
        ) {
    }
    
    internal static unsafe void ApplyProfile(
        GUIGenericComponentClass* a, 
        PGLibProfileClass* b
        ) {
    }
    
    internal static unsafe void RemoveProfile(
        GUIGenericComponentClass* a, 
        PGLibProfileClass* b
        ) {
    }
    
    internal static unsafe GUIParticleSetDataClass* GetParticleSet(
        GUIGenericComponentClass* a
        ) {
        return null;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasParticles(
        GUIGenericComponentClass* a
        ) {
        return default(bool);
    }
    
    internal static unsafe GUITextureSetDataClass* GetTextureSet(
        GUIGenericComponentClass* a
        ) {
        return null;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasTextureSet(
        GUIGenericComponentClass* a
        ) {
        return default(bool);
    }
    
    internal static unsafe void SetBitFlag2(
        GUIGenericComponentClass* a, 
        [MarshalAs(UnmanagedType.U1)] bool onoff
        ) {
        uint tempValue;
        if (!(onoff)) {
            tempValue = 0u;
        }
        else {
            tempValue = 1u;
        }
        uint t;
        t = tempValue;
        // The flag byte sits at offset 189, and this setter changes only bit 1 of it.
        byte* flags = ((byte*)(a)) + 189;
        *flags = unchecked((byte)((((t << 1) ^ *flags) & 2u) ^ *flags));
    }
    
    internal static unsafe void SetBitFlag4(
        GUIGenericComponentClass* a, 
        [MarshalAs(UnmanagedType.U1)] bool onoff
        ) {
        byte* flags = ((byte*)(a)) + 189;
        *flags = unchecked((byte)((((((uint)(onoff ? 1 : 0)) << 2) ^ *flags) & 4u) ^ *flags));
    }
}
