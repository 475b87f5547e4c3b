/*
 * Protobuf/JSON records describing a project's static content: a project table, sub-project tables
 * keyed by ID, and file info made of a code, a hash and a length. StaticProjectTable adds lookups
 * over Subs. GetSubProjectIDList orders the sub-project IDs by each sub table's Index, and
 * GetSubProjectCount reuses that list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using CodeTitans.JSon;


[ProtoContract, JSonSerializable]
public class StaticFileInfo
{
    [ProtoMember(1), JSonMember]
    public int Code;
    [ProtoMember(2), JSonMember]
    public string Hash;
    [ProtoMember(3), JSonMember]
    public int Length;
}

[ProtoContract, JSonSerializable]
public class StaticProjectTable
{
    [ProtoMember(1), JSonMember]
    public string ID;
    [ProtoMember(2), JSonMember]
    public int Index;
    /// <summary>
    /// Keyed by sub-project ID; each value's Index gives its position in GetSubProjectIDList.
    /// </summary>
    [ProtoMember(4), JSonMember]
    public Dictionary<string, StaticSubTable> Subs;
    [ProtoMember(5), JSonMember]
    public string ActivationID;
    [ProtoMember(6), JSonMember]
    public string IAPID;
    [ProtoMember(7), JSonMember]
    public string SubPName;
    [ProtoMember(8), JSonMember]
    public string PurchaseURL;
    /// <summary>
    /// 绘本杂志抗锯齿用的bundle的Code
    /// </summary>
    [ProtoMember(9), JSonMember]
    public int MiniAppBundleCodeForProject;
    [ProtoMember(10), JSonMember]
    public bool HasIAP;
    [ProtoMember(11), JSonMember]
    public string SubActivationID;
    [ProtoMember(12), JSonMember]
    public string OverseaPName;
    [ProtoMember(13), JSonMember]
    public StaticFileInfo PdfFileInfo;

    public int GetSubProjectCount()
    {
        var subIds = GetSubProjectIDList();
        // This counts the ordered ID array, so it equals the number of distinct Index values,
        // which is not necessarily Subs.Count.
        return subIds != null ? subIds.Length : 0;
    }

    public StaticSubTable GetSubProjectTable(string id)
    {
        if (string.IsNullOrEmpty(id) || Subs == null)
        {
            return null;
        }
        // Returns null instead of throwing for an empty id, missing Subs or an unknown key.
        return !Subs.ContainsKey(id) ? null : Subs[id];
    }

    public string[] GetSubProjectIDList()
    {
        if (Subs == null)
        {
            return null;
        }
        var indexSubIDList = new Dictionary<int, string>();
        foreach (var subProject in Subs)
        {
            // A later sub with a repeated Index overwrites the earlier one.
            indexSubIDList[subProject.Value.Index] = subProject.Key;
        }
        var subIDList = new string[indexSubIDList.Count];
        // Slots are filled only for Index values 0..count-1. For example, Indexes {0, 2} give a
        // length-2 array [id0, null], and the Index-2 ID is dropped.
        for (int i = 0; i < subIDList.Length; i++)
        {
            if (indexSubIDList.ContainsKey(i))
            {
                subIDList[i] = indexSubIDList[i];
            }
        }
        indexSubIDList.Clear();
        return subIDList;
    }
}

[ProtoContract, JSonSerializable]
public class StaticSubTable
{
    [ProtoMember(1), JSonMember]
    public int Code;
    [ProtoMember(2), JSonMember]
    public string ID;
    /// <summary>
    /// Position of this sub within the parent's ordered sub-project ID list.
    /// </summary>
    [ProtoMember(3), JSonMember]
    public int Index;
    [ProtoMember(4), JSonMember]
    public string ActivationID;
    [ProtoMember(5), JSonMember]
    public string PackageID;
    [ProtoMember(6), JSonMember]
    public string IAPID;
    [ProtoMember(7), JSonMember]
    public string PDFName;
    [ProtoMember(8), JSonMember]
    public bool HasLangs;
    [ProtoMember(9), JSonMember]
    public int MiniCode;
    [ProtoMember(10), JSonMember]
    public bool ActivateInside;
    [ProtoMember(11), JSonMember]
    public bool SkipPurchase;
}
