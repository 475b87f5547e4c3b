/*
 * Per-project, per-sub file version lists are stored as protobuf files under PersistentDataPath;
 * each file has a hash, a length and a flag, and there are per-language groups as well. LoadRaw
 * reads one copy from a fixed folder under the project name, and LoadSaved reads the copy kept
 * under '<project>_saved'. Merge combines the two, and Save writes a bundle back to the saved
 * location. Merge keeps the old entry wherever hash and length are unchanged, so the old entry's
 * Flag survives an update.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ProtoBuf;

[ProtoContract]
public class VersionFileInfoBundle
{
    /// <summary>
    /// 工程名字(同本地的project文件夹)
    /// </summary>
    [ProtoMember(1)]
    public string Project;

    /// <summary>
    /// 子工程名字(同本地的project文件夹下面的子文件夹)
    /// </summary>
    [ProtoMember(2)]
    public string Sub;

    /// <summary>
    /// 与Sub相关文件的Hash
    /// </summary>
    [ProtoMember(3)]
    public Dictionary<string, VersionFileInfo> Data;

    /// <summary>
    /// 与Sub相关文件的Hash
    /// </summary>
    [ProtoMember(4)]
    public Dictionary<string, Dictionary<string, VersionFileInfo>> LangData;

    /// <summary>
    /// 返回被保存过的Version
    /// </summary>
    /// <param name="project"></param>
    /// <param name="sub"></param>
    /// <returns></returns>
    public static VersionFileInfoBundle LoadSaved(string project, string sub)
    {
        // Both names are required; either one empty yields null, as does a missing or unparsable
        // file.
        if (string.IsNullOrEmpty(project) || string.IsNullOrEmpty(sub))
        {
            return null;
        }

        // Names are lower-cased, so 'Foo' and 'Bar' read
        // '<PersistentDataPath>/foo_saved/foo_bar.bytes', and the returned bundle carries the
        // lower-cased names.
        project = project.ToLower();
        sub = sub.ToLower();

        string fileName = project + "_" + sub;
        string versionPath = StaticConst.PersistentDataPath + "/" + project + "_saved/" + fileName + ".bytes";
        if (File.Exists(versionPath) == false)
        {
            return null;
        }

        VersionFileInfoBundle bundle = new VersionFileInfoBundle();
        bundle.Project = project;
        bundle.Sub = sub;

        byte[] b = File.ReadAllBytes(versionPath);
        // Parses into the pre-named instance; a false result is logged and returns null.
        bool result = b.FromBytes(bundle);
        if (result == false)
        {
            Debug.LogError("[ERROR VersionFileInfoBundle] LoadSaved error");
            return null;
        }

        return bundle;
    }

    /// <summary>
    /// 从九宫格版本里面读取
    /// </summary>
    /// <param name="project"></param>
    /// <param name="sub"></param>
    /// <returns></returns>
    public static VersionFileInfoBundle LoadRaw(string project, string sub)
    {
        if (string.IsNullOrEmpty(project) || string.IsNullOrEmpty(sub))
        {
            return null;
        }

        project = project.ToLower();
        sub = sub.ToLower();

        string fileName = project + "_" + sub;
        // Uses the same lower-casing and file name as LoadSaved, but under a fixed folder followed
        // by the project folder, for example '.../foo/foo_bar.bytes'.
        string fullPath = StaticConst.PersistentDataPath + "/zhaozhao/" + project + "/" + fileName + ".bytes";
        if (File.Exists(fullPath) == false)
        {
            return null;
        }

        VersionFileInfoBundle bundle = new VersionFileInfoBundle();
        bundle.Project = project;
        bundle.Sub = sub;

        byte[] b = File.ReadAllBytes(fullPath);
        bool result = b.FromBytes(bundle);
        if (result == false)
        {
            Debug.LogError("[ERROR VersionFileInfoBundle] Load error!" + project + "->" + sub);
            return null;
        }
        return bundle;
    }

    /// <summary>
    /// 合并两个Version
    /// </summary>
    /// <param name="oldSavedBundleInfo"></param>
    /// <param name="newBundleInfo"></param>
    /// <returns></returns>
    public static VersionFileInfoBundle Merge(VersionFileInfoBundle oldSavedBundleInfo, VersionFileInfoBundle newBundleInfo)
    {
        // Without a new bundle there is nothing to merge. A missing old bundle is treated as
        // empty, so the result takes every new entry.
        if (newBundleInfo == null)
        {
            return null;
        }
        VersionFileInfoBundle bundle = new VersionFileInfoBundle();

        if (oldSavedBundleInfo == null)
        {
            oldSavedBundleInfo = new VersionFileInfoBundle();
        }

        //Data
        Dictionary<string, VersionFileInfo> data = new Dictionary<string, VersionFileInfo>();
        // If the new bundle has no Data, the result gets an empty dictionary and any old entries
        // are dropped.
        if (newBundleInfo.Data != null)
        {
            if (oldSavedBundleInfo.Data != null)
            {
                foreach (var p in newBundleInfo.Data)
                {
                    bool b1 = oldSavedBundleInfo.Data.ContainsKey(p.Key);
                    // An entry counts as unchanged only when the key exists and both Hash and
                    // Length match, and then the old object is kept. For example, old
                    // {h1,100,Flag=true} against new {h1,100,false} keeps true, while new {h2,100}
                    // replaces it.
                    if (b1 == true && p.Value.Hash == oldSavedBundleInfo.Data[p.Key].Hash && p.Value.Length == oldSavedBundleInfo.Data[p.Key].Length)
                    {
                        data[p.Key] = oldSavedBundleInfo.Data[p.Key];
                    }
                    else
                    {
                        data[p.Key] = p.Value;
                    }
                }
            }
            else
            {
                // With no old data, the new dictionary itself is used rather than a copy, so the
                // result shares it with newBundleInfo.
                data = newBundleInfo.Data;
            }
        }

        //LangData
        Dictionary<string, Dictionary<string, VersionFileInfo>> langData = new Dictionary<string, Dictionary<string, VersionFileInfo>>();
        if (newBundleInfo.LangData != null)
        {
            if (oldSavedBundleInfo.LangData != null)
            {
                // Iteration runs over the new bundle only, so languages found only in the old
                // bundle are dropped. When the old bundle has no LangData at all, the new
                // dictionary is shared as is.
                foreach (var p in newBundleInfo.LangData)
                {
                    // Languages present in both bundles are merged file by file with the same
                    // hash-and-length rule; languages only in the new bundle are taken whole.
                    if (oldSavedBundleInfo.LangData.ContainsKey(p.Key))
                    {
                        Dictionary<string, VersionFileInfo> dxi = p.Value;
                        Dictionary<string, VersionFileInfo> dxii = oldSavedBundleInfo.LangData[p.Key];
                        foreach (var pit in dxi)
                        {
                            // The dictionary is created lazily, so a language whose new dictionary
                            // is empty gets no entry in the result.
                            if (!langData.ContainsKey(p.Key))
                            {
                                langData[p.Key] = new Dictionary<string, VersionFileInfo>();
                            }
                            bool b1 = dxii.ContainsKey(pit.Key);
                            if (b1 == true && pit.Value.Hash == dxii[pit.Key].Hash && pit.Value.Length == dxii[pit.Key].Length)
                            {
                                langData[p.Key][pit.Key] = dxii[pit.Key];
                            }
                            else
                            {
                                langData[p.Key][pit.Key] = pit.Value;
                            }
                        }
                    }
                    else
                    {
                        langData[p.Key] = p.Value;
                    }
                }
            }
            else
            {
                langData = newBundleInfo.LangData;
            }
        }

        // Names come from the new bundle, so the merged result saves to the path those names point
        // to.
        bundle.Project = newBundleInfo.Project;
        bundle.Sub = newBundleInfo.Sub;
        bundle.Data = data;
        bundle.LangData = langData;
        return bundle;
    }

    public void Save()
    {
        //Save
        string fileName = Project + "_" + Sub;
        // Unlike the loaders, this does not lower-case the names, so Save matches LoadSaved's path
        // only when Project and Sub are already lower case, as they are on loaded bundles.
        string savedVersionPath = StaticConst.PersistentDataPath + "/" + Project + "_saved/" + fileName + ".bytes";

        Directory.CreateDirectory(Path.GetDirectoryName(savedVersionPath));

        File.WriteAllBytes(savedVersionPath, this.ToBytes());
    }
}

[ProtoContract]
public class VersionFileInfo
{
    /// <summary>
    /// Together with Length, this decides in Merge whether a file changed.
    /// </summary>
    [ProtoMember(1)]
    public string Hash;

    [ProtoMember(2)]
    public long Length;

    [ProtoMember(3)]
    public bool Flag;
}
