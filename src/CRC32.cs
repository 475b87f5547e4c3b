using System.IO;

/// <summary>
/// CRC-32 (polynomial 0xEDB88320) of files and buffers. The result is eight upper-case hex digits,
/// e.g. "CBF43926" for the bytes of "123456789": the form of the Hash fields in the version table
/// (BaseFileInfo, VersionFileInfo) that NeoHTTP.RequestRaw checks downloads against.
/// </summary>
public class CRC32
{
    /// <summary>
    /// The lookup table every checksum reads; replacing it changes all later results.
    /// </summary>
    public static uint[] Crc32Table = MakeTable();

    private static uint[] MakeTable()
    {
        uint[] table = new uint[256];
        for (uint i = 0; i < 256; i++)
        {
            uint c = i;
            for (int k = 0; k < 8; k++)
            {
                c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            table[i] = c;
        }
        return table;
    }

    public static string GetFileCRC32(string filePath)
    {
        using (FileStream fs = File.OpenRead(filePath))
        {
            return GetBytesCRC32(fs);
        }
    }

    /// <summary>
    /// Reads the stream from its current position to the end.
    /// </summary>
    public static string GetBytesCRC32(Stream inBuffer)
    {
        uint[] table = Crc32Table;
        uint crc = 0xFFFFFFFF;
        byte[] buffer = new byte[8192];
        int count;
        while ((count = inBuffer.Read(buffer, 0, buffer.Length)) > 0)
        {
            for (int i = 0; i < count; i++)
            {
                crc = table[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
            }
        }
        return (crc ^ 0xFFFFFFFF).ToString("X8");
    }

    public static string GetBytesCRC32(byte[] inBuffer)
    {
        using (MemoryStream ms = new MemoryStream(inBuffer))
        {
            return GetBytesCRC32(ms);
        }
    }
}
