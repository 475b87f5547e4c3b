/*
 * Extracts zip archives with SharpZipLib's ZipInputStream. The byte-array and stream overloads
 * form a chain, bytes to MemoryStream to Stream, and write the data of all entries one after
 * another into a single output stream, so the result is one file's bytes only for a single-entry
 * archive. The path overload writes each file entry under targetPath, creating folders as needed,
 * and returns false after logging any error.
 */
using System;
using System.IO;

using UnityEngine;

using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using LuaInterface;

public class MyZipHelper
{
    /// <summary>
    /// 解压文件
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="_outbytes"></param>
    public static void ExtractZipFileSharp(byte[] bytes, out byte[] _outbytes)
    {
        MemoryStream outStream = new MemoryStream();
        ExtractZipFileSharp(bytes, ref outStream);
        int size = (int)outStream.Length;

        _outbytes = new byte[size];
        outStream.Position = 0;
        // The output stream is read back from position 0 into an array of exactly its length.
        outStream.Read(_outbytes, 0, size);


        outStream.Close();
        outStream.Dispose();
        outStream = null;
    }

    public static void ExtractZipFileSharp(byte[] bytes, ref MemoryStream _outstream)
    {
        MemoryStream _instream = new MemoryStream(bytes);
        // Only the wrapper around the input bytes is closed here; the output stream is left open
        // for the caller.
        ExtractZipFileSharp(_instream, ref _outstream);
        _instream.Close();
        _instream.Dispose();
        _instream = null;
    }

    public static void ExtractZipFileSharp(Stream _instream, ref MemoryStream _outstream)
    {
        ZipInputStream s = new ZipInputStream(_instream);

        ZipEntry theEntry;
        // Directory entries carry no data, so the read loop adds nothing for them.
        while ((theEntry = s.GetNextEntry()) != null)
        {
            int size = 4096;
            byte[] data = new byte[size];
            do
            {
                size = s.Read(data, 0, data.Length);
                if (size > 0)
                {
                    _outstream.Write(data, 0, size);
                }
                else
                {
                    break;
                }
            }
            while (size > 0);

        }
    }

    /// <summary>
    /// 第三方解压插件
    /// </summary>
    /// <param name="sourceFile"></param>
    /// <param name="targetPath"></param>
    /// <returns></returns>
    public static bool ExtractZipFileSharp(string sourceFile, string targetPath)
    {
        Debug.Log("extract\n" + Path.GetFileName(sourceFile));
        bool result = true;
        try
        {
            if (!File.Exists(sourceFile))
            {
                throw new FileNotFoundException(string.Format("extract no file!!!{0}", sourceFile));
            }

            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }
            string rootPath = Path.GetFullPath(targetPath);
            // rootPath ends with a separator so that a sibling folder sharing the prefix, such as
            // out2 next to out, fails the check below.
            if (!rootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                rootPath += Path.DirectorySeparatorChar;
            }
            using (FileStream fs = File.OpenRead(sourceFile))
            {
                using (ZipInputStream s = new ZipInputStream(fs))
                {
                    int size = 4096;
                    byte[] data = new byte[size];
                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        if (theEntry.IsDirectory)
                        {
                            continue;
                        }
                        string itempath = Path.Combine(targetPath, Path.GetDirectoryName(theEntry.Name));
                        string itemFile = Path.Combine(itempath, Path.GetFileName(theEntry.Name));

                        // An entry resolving outside rootPath is skipped: with rootPath
                        // /data/out/, an entry named ../x.txt resolves to /data/x.txt and is
                        // logged, not written.
                        if (!Path.GetFullPath(itemFile).StartsWith(rootPath, StringComparison.Ordinal))
                        {
                            Debugger.Log("extract skip entry outside target=" + theEntry.Name);
                            continue;
                        }

                        if (!Directory.Exists(itempath))
                        {
                            Directory.CreateDirectory(itempath);
                        }

                        if (!string.IsNullOrEmpty(itemFile))
                        {
                            // File.Create overwrites an existing file of the same name.
                            using (FileStream itemStream = File.Create(itemFile))
                            {
                                Array.Clear(data, 0, data.Length);
                                do
                                {
                                    size = s.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        itemStream.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                } while (size > 0);
                            }
                        }
                    }
                    
                    data = null;
                }
            }

        }
        catch (Exception ex)
        {
            // Any error, including a missing source file, stops extraction there; files already
            // written stay on disk.
            Debugger.Log("extract err=" + ex.Message);
            result = false;
        }

        GC.Collect();

        return result;
    }
}
