// Stand-in for the game engine's chunk-file reader (ChunkFile.ChunkFileReaderClass), which this project
// does not hold. An unmanaged struct, as its callers take its address; it holds a handle to the chunks
// that open() read from the file (byte layout: ChunkFileFormat.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace ChunkFile
{
    public unsafe struct ChunkFileReaderClass
    {
        IntPtr handle;

        class State
        {
            public List<ChunkPacket> Chunks;
            public ChunkFileOptions Options;
            public int Current;
        }

        State state { get { return (State)GCHandle.FromIntPtr(handle).Target; } }

        /// <summary>Reads every chunk of the file; throws InvalidDataException for a file that is not a
        /// chunk file, fails validation, or is of an old version while allowOldFiles is false.</summary>
        public void open(sbyte* fileName, bool allowOldFiles)
        {
            State s = new State();
            s.Chunks = ChunkFileFormat.Read(File.ReadAllBytes(new string(fileName)), allowOldFiles, out s.Options);
            handle = GCHandle.ToIntPtr(GCHandle.Alloc(s));
        }

        public void close()
        {
            if (handle != IntPtr.Zero)
                GCHandle.FromIntPtr(handle).Free();
            handle = IntPtr.Zero;
        }

        /// <summary>The options the opened file was written with.</summary>
        public ChunkFileOptions file_options() { return state.Options; }

        /// <summary>True while there is a current chunk to read.</summary>
        public bool chunk_read() { return state.Current < state.Chunks.Count; }

        /// <summary>The name and version of the current chunk.</summary>
        public ChunkPacket returnChunkPacket()
        {
            ChunkPacket chunk = state.Chunks[state.Current];
            return new ChunkPacket { Name = chunk.Name, Version = chunk.Version };
        }

        internal byte[] chunk_data() { return state.Chunks[state.Current].Data; }

        public void chunk_next() { state.Current++; }
    }
}
