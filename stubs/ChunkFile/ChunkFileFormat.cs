// Stand-in for the game engine's chunk-file library (ChunkFile), which this project does not hold.
// It reads and writes real files of named, versioned chunks of bytes. The byte layout is this
// stand-in's own, not the engine's:
//   header      "CHNK", u8 format version (2; 1 = old), u8 flags (1 big-endian, 2 zlib, 4 non-linear, 8 validation)
//   body        u32 chunk count, then
//     linear      per chunk: u8 name length, name (UTF-8), u32 version, u32 size, [u32 CRC-32], data
//     non-linear  a table of contents (per chunk: u8 name length, name, u32 version, u32 offset, u32 size,
//                 [u32 CRC-32]), then the data of the chunks; offsets count from the first data byte
//   Every u32 of the body is in the file's byte order. With zlib the whole body is one zlib stream (RFC 1950).
//   XML text:   <ChunkFile version="2" validation="on"><Chunk name=".." version=".." crc="..">base64</Chunk></ChunkFile>
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace ChunkFile
{
    public enum ChunkCompression { None, ZLib, XML }

    /// <summary>The output options of a chunk file (and the options an opened file was written with).</summary>
    public struct ChunkFileOptions
    {
        public bool Validation;
        public bool BigEndian;
        public bool NonLinear;
        public ChunkCompression Compression;
    }

    /// <summary>A named, versioned chunk; the reader hands it out without its data.</summary>
    public class ChunkPacket
    {
        public string Name;
        public uint Version;
        public byte[] Data;
    }

    static class ChunkFileFormat
    {
        public const byte CurrentVersion = 2;
        static readonly byte[] Magic = Encoding.ASCII.GetBytes("CHNK");

        public static List<ChunkPacket> Read(byte[] file, bool allowOld, out ChunkFileOptions options)
        {
            options = new ChunkFileOptions();
            if (file.Length >= 6 && file[0] == Magic[0] && file[1] == Magic[1] && file[2] == Magic[2] && file[3] == Magic[3])
            {
                CheckVersion(file[4], allowOld);
                byte flags = file[5];
                options.BigEndian = (flags & 1) != 0;
                options.Compression = (flags & 2) != 0 ? ChunkCompression.ZLib : ChunkCompression.None;
                options.NonLinear = (flags & 4) != 0;
                options.Validation = (flags & 8) != 0;
                byte[] body = new byte[file.Length - 6];
                Array.Copy(file, 6, body, 0, body.Length);
                if (options.Compression == ChunkCompression.ZLib)
                    body = Inflate(body);
                return ReadBody(new BinaryReader(new MemoryStream(body)), options);
            }
            XmlDocument doc = new XmlDocument();
            try { doc.LoadXml(Encoding.UTF8.GetString(file)); }
            catch (XmlException) { throw new InvalidDataException("not a chunk file"); }
            XmlElement root = doc.DocumentElement;
            if (root.Name != "ChunkFile")
                throw new InvalidDataException("not a chunk file");
            CheckVersion(byte.Parse(root.GetAttribute("version")), allowOld);
            options.Compression = ChunkCompression.XML;
            options.Validation = root.GetAttribute("validation") == "on";
            List<ChunkPacket> chunks = new List<ChunkPacket>();
            foreach (XmlElement e in root.GetElementsByTagName("Chunk"))
            {
                ChunkPacket chunk = new ChunkPacket { Name = e.GetAttribute("name"), Version = uint.Parse(e.GetAttribute("version")), Data = Convert.FromBase64String(e.InnerText) };
                if (options.Validation)
                    Validate(chunk, uint.Parse(e.GetAttribute("crc")));
                chunks.Add(chunk);
            }
            return chunks;
        }

        static void CheckVersion(byte version, bool allowOld)
        {
            if (version > CurrentVersion || version == 0)
                throw new InvalidDataException("unknown chunk file version " + version);
            if (version < CurrentVersion && !allowOld)
                throw new InvalidDataException("old chunk file (version " + version + "); old chunk files are not allowed");
        }

        static List<ChunkPacket> ReadBody(BinaryReader body, ChunkFileOptions options)
        {
            uint count = ReadU32(body, options.BigEndian);
            List<ChunkPacket> chunks = new List<ChunkPacket>();
            List<uint[]> toc = new List<uint[]>();  // offset, size, crc
            for (uint i = 0; i < count; i++)
            {
                ChunkPacket chunk = new ChunkPacket();
                chunk.Name = Encoding.UTF8.GetString(body.ReadBytes(body.ReadByte()));
                chunk.Version = ReadU32(body, options.BigEndian);
                uint offset = options.NonLinear ? ReadU32(body, options.BigEndian) : 0;
                uint size = ReadU32(body, options.BigEndian);
                uint crc = options.Validation ? ReadU32(body, options.BigEndian) : 0;
                if (!options.NonLinear)
                    chunk.Data = ReadExactly(body, size);
                toc.Add(new uint[] { offset, size, crc });
                chunks.Add(chunk);
            }
            long dataStart = body.BaseStream.Position;
            for (int i = 0; i < chunks.Count; i++)
            {
                if (options.NonLinear)
                {
                    body.BaseStream.Position = dataStart + toc[i][0];
                    chunks[i].Data = ReadExactly(body, toc[i][1]);
                }
                if (options.Validation)
                    Validate(chunks[i], toc[i][2]);
            }
            return chunks;
        }

        static byte[] ReadExactly(BinaryReader body, uint size)
        {
            byte[] data = body.ReadBytes((int)size);
            if (data.Length != size)
                throw new InvalidDataException("chunk file is cut short");
            return data;
        }

        static void Validate(ChunkPacket chunk, uint crc)
        {
            if (Crc32(chunk.Data) != crc)
                throw new InvalidDataException("chunk " + chunk.Name + " fails validation");
        }

        public static byte[] Write(List<ChunkPacket> chunks, ChunkFileOptions options)
        {
            if (options.Compression == ChunkCompression.XML)
            {
                MemoryStream xml = new MemoryStream();
                using (XmlWriter w = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                {
                    w.WriteStartElement("ChunkFile");
                    w.WriteAttributeString("version", CurrentVersion.ToString());
                    w.WriteAttributeString("validation", options.Validation ? "on" : "off");
                    foreach (ChunkPacket chunk in chunks)
                    {
                        w.WriteStartElement("Chunk");
                        w.WriteAttributeString("name", chunk.Name);
                        w.WriteAttributeString("version", chunk.Version.ToString());
                        if (options.Validation)
                            w.WriteAttributeString("crc", Crc32(chunk.Data).ToString());
                        w.WriteString(Convert.ToBase64String(chunk.Data));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                return xml.ToArray();
            }
            MemoryStream body = new MemoryStream();
            BinaryWriter b = new BinaryWriter(body);
            WriteU32(b, (uint)chunks.Count, options.BigEndian);
            uint offset = 0;
            foreach (ChunkPacket chunk in chunks)
            {
                byte[] name = Encoding.UTF8.GetBytes(chunk.Name);
                b.Write((byte)name.Length);
                b.Write(name);
                WriteU32(b, chunk.Version, options.BigEndian);
                if (options.NonLinear)
                    WriteU32(b, offset, options.BigEndian);
                WriteU32(b, (uint)chunk.Data.Length, options.BigEndian);
                if (options.Validation)
                    WriteU32(b, Crc32(chunk.Data), options.BigEndian);
                if (!options.NonLinear)
                    b.Write(chunk.Data);
                offset += (uint)chunk.Data.Length;
            }
            if (options.NonLinear)
                foreach (ChunkPacket chunk in chunks)
                    b.Write(chunk.Data);
            byte[] bodyBytes = body.ToArray();
            if (options.Compression == ChunkCompression.ZLib)
                bodyBytes = Deflate(bodyBytes);
            byte flags = (byte)((options.BigEndian ? 1 : 0) | (options.Compression == ChunkCompression.ZLib ? 2 : 0) | (options.NonLinear ? 4 : 0) | (options.Validation ? 8 : 0));
            MemoryStream file = new MemoryStream();
            file.Write(Magic, 0, 4);
            file.WriteByte(CurrentVersion);
            file.WriteByte(flags);
            file.Write(bodyBytes, 0, bodyBytes.Length);
            return file.ToArray();
        }

        static uint ReadU32(BinaryReader r, bool bigEndian)
        {
            byte[] b = r.ReadBytes(4);
            if (b.Length != 4)
                throw new InvalidDataException("chunk file is cut short");
            if (bigEndian) Array.Reverse(b);
            return BitConverter.ToUInt32(b, 0);
        }

        static void WriteU32(BinaryWriter w, uint value, bool bigEndian)
        {
            byte[] b = BitConverter.GetBytes(value);
            if (bigEndian) Array.Reverse(b);
            w.Write(b);
        }

        // zlib stream: 2-byte header, deflate data, Adler-32 of the plain data (big-endian).
        static byte[] Deflate(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            output.WriteByte(0x78);
            output.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                deflate.Write(data, 0, data.Length);
            uint adler = Adler32(data);
            output.Write(new byte[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
            return output.ToArray();
        }

        static byte[] Inflate(byte[] zlib)
        {
            if (zlib.Length < 6 || zlib[0] != 0x78)
                throw new InvalidDataException("chunk file holds no zlib stream");
            MemoryStream plain = new MemoryStream();
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(zlib, 2, zlib.Length - 6), CompressionMode.Decompress))
                inflate.CopyTo(plain);
            byte[] data = plain.ToArray();
            int n = zlib.Length;
            if (Adler32(data) != (uint)(zlib[n - 4] << 24 | zlib[n - 3] << 16 | zlib[n - 2] << 8 | zlib[n - 1]))
                throw new InvalidDataException("zlib data fails its checksum");
            return data;
        }

        static uint Adler32(byte[] data)
        {
            uint a = 1, b = 0;
            foreach (byte x in data) { a = (a + x) % 65521; b = (b + a) % 65521; }
            return b << 16 | a;
        }

        static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte x in data)
            {
                crc ^= x;
                for (int k = 0; k < 8; k++)
                    crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            return ~crc;
        }
    }
}
