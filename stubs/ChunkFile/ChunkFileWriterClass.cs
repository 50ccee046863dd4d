// Stand-in for the game engine's chunk-file writer (ChunkFile.ChunkFileWriterClass), which this project
// does not hold. An unmanaged struct, as its callers take its address; it holds a handle to the chunks
// added so far and writes them to the file on close() (byte layout: ChunkFileFormat.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace ChunkFile
{
    public unsafe struct ChunkFileWriterClass
    {
        IntPtr handle;

        class State
        {
            public string FileName;
            public ChunkFileOptions Options;
            public List<ChunkPacket> Chunks = new List<ChunkPacket>();
            public ChunkPacket Current;
        }

        State state { get { return (State)GCHandle.FromIntPtr(handle).Target; } }

        public void create(sbyte* fileName, ChunkFileOptions options)
        {
            handle = GCHandle.ToIntPtr(GCHandle.Alloc(new State { FileName = new string(fileName), Options = options }));
        }

        /// <summary>Starts a chunk with the packet's name and version.</summary>
        public void add_chunk(ChunkPacket packet)
        {
            state.Current = new ChunkPacket { Name = packet.Name, Version = packet.Version, Data = new byte[0] };
        }

        /// <summary>Writes the reader's current chunk data into the chunk started last.</summary>
        public void chunk_write(ChunkFileReaderClass* reader)
        {
            state.Current.Data = (byte[])reader->chunk_data().Clone();
        }

        /// <summary>Adds the chunk started last to the file's chunk list.</summary>
        public void nc_chunk_list_add()
        {
            state.Chunks.Add(state.Current);
        }

        /// <summary>Writes the file with every chunk in the list.</summary>
        public void close()
        {
            if (handle == IntPtr.Zero)
                return;
            File.WriteAllBytes(state.FileName, ChunkFileFormat.Write(state.Chunks, state.Options));
            GCHandle.FromIntPtr(handle).Free();
            handle = IntPtr.Zero;
        }
    }
}
