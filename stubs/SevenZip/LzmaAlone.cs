// Replacement of the LZMA SDK's LzmaAlone (SevenZip namespace): only rozbal, the unpacking of an
// LZMA "alone" file, handed on to SharpCompress's LzmaStream.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    public class LzmaAlone
    {
        /// <summary>
        /// Unpacks inFile, an LZMA "alone" file (5 bytes of properties, the unpacked size as 8
        /// bytes little endian, -1 when unknown, then the data), into outFile.
        /// </summary>
        public void rozbal(string inFile, string outFile)
        {
            using (FileStream input = File.OpenRead(inFile))
            using (FileStream output = File.Create(outFile))
            {
                byte[] header = new byte[13];
                if (input.Read(header, 0, 13) != 13) throw new InvalidDataException("LZMA header too short");
                byte[] properties = new byte[5];
                Array.Copy(header, properties, 5);
                long outSize = BitConverter.ToInt64(header, 5);
                using (var lzma = new LzmaStream(properties, input, input.Length - 13, outSize))
                {
                    lzma.CopyTo(output);
                }
            }
        }
    }
}
