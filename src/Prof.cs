/*
 * Serializable user profile kept as per-id dictionaries of book activation state, sequence,
 * version, purchase flag, resource items and oversea flag, plus user and device fields. Each Add
 * method inserts or overwrites the entry for an id, and each getter returns a fixed default for
 * ids never stored. ProfParser moves the whole profile between the singleton ProfManager and an
 * ES2 file as a JSON string, so changes persist only after Save.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

[Serializable]
public class Prof
{
    public enum BookState
    {
        /// <summary>
        /// 0 is what GetState returns for unknown ids, so an id never stored counts as not
        /// activated.
        /// </summary>
        NotActivated = 0,
        ActivateOK = 1,
        Padding2 = 2,
        Padding3 = 3,
    }

    public string DynamicKey;
    public string UserChangeURL;

    public Dictionary<string, BookState> BookStateDict = new Dictionary<string, BookState>();
    public Dictionary<string, int> BookSeqDict = new Dictionary<string, int>();
    public Dictionary<string, int> BookVerDict = new Dictionary<string, int>();
    public Dictionary<string, bool> BookIAPDict = new Dictionary<string, bool>();
    public Dictionary<string, List<ResItem>> resDict = new Dictionary<string, List<ResItem>>();
    public Dictionary<string, bool> overseaDict = new Dictionary<string, bool>();

    public string DeviceID;
    public string CurrentUser;
    public List<string> Users = new List<string>();
    public bool IsQuickRegister;

    public void AddState(string id, BookState bookstate)
    {
        if (!BookStateDict.ContainsKey(id))
        {
            BookStateDict.Add(id, bookstate);
        }
        else
        {
            BookStateDict[id] = bookstate;
        }
    }

    public BookState GetState(string id)
    {
        var retstate = BookState.NotActivated;
        if (BookStateDict.ContainsKey(id))
        {
            retstate = BookStateDict[id];
        }
        return retstate;
    }

    public bool HasUser(string username)
    {
        // Reads the shared singleton profile's user list, so the answer is the same regardless of
        // which Prof it is called on.
        var users = Singleton<ProfManager>.Instance.Profile.Users;
        if (users != null && users.Contains(username))
        {
            return true;
        }
        return false;
    }

    public void AddSeq(string id, int seq)
    {
        if (!BookSeqDict.ContainsKey(id))
        {
            BookSeqDict.Add(id, seq);
        }
        else
        {
            BookSeqDict[id] = seq;
        }
    }

    public int GetSeq(string id)
    {
        // -1 marks a book with no stored sequence.
        int ret = -1;
        if (BookSeqDict.ContainsKey(id))
        {
            ret = BookSeqDict[id];
        }
        return ret;
    }

    public void AddVer(string id, int seq)
    {
        if (!BookVerDict.ContainsKey(id))
        {
            BookVerDict.Add(id, seq);
        }
        else
        {
            BookVerDict[id] = seq;
        }
    }

    public int GetVer(string id)
    {
        // Books with no stored version report version 1.
        int ret = 1;
        if (BookVerDict.ContainsKey(id))
        {
            ret = BookVerDict[id];
        }
        return ret;
    }

    public void AddIAP(string id, bool iap)
    {
        if (!BookIAPDict.ContainsKey(id))
        {
            BookIAPDict.Add(id, iap);
        }
        else
        {
            BookIAPDict[id] = iap;
        }
    }

    public bool GetIAP(string id)
    {
        var ret = false;
        if (BookIAPDict.ContainsKey(id))
        {
            ret = BookIAPDict[id];
        }
        return ret;
    }

    public void AddRes(string albumname, List<ResItem> items)
    {
        if (!resDict.ContainsKey(albumname))
        {
            resDict.Add(albumname, items);
        }
        else
        {
            resDict[albumname] = items;
        }
    }

    public List<ResItem> GetResItems(string albumname)
    {
        // Returns null, not an empty list, for an album with no stored items.
        if (resDict != null)
        {
            if (resDict.ContainsKey(albumname))
            {
                return resDict[albumname];
            }
        }
        return null;
    }

    public void AddOversea(string sub_id, bool isoversea)
    {
        if (!overseaDict.ContainsKey(sub_id))
        {
            overseaDict.Add(sub_id, isoversea);
        }
        else
        {
            overseaDict[sub_id] = isoversea;
        }
    }

    public bool IsOversea(string sub_id)
    {
        // Books never flagged by AddOversea are treated as not oversea.
        var ret = false;
        if (overseaDict.ContainsKey(sub_id))
        {
            ret = overseaDict[sub_id];
        }
        return ret;
    }

}

public class ProfParser
{
    public static void Load()
    {
        // Reads the JSON text from Utils.ProfilePath with the shared ES2 settings and replaces the
        // singleton profile with a freshly deserialized one.
        var profString = ES2.Load<string>(Utils.ProfilePath, Utils.ES2Setting);

        Singleton<ProfManager>.Instance.Profile = JsonMapper.ToObject<Prof>(profString);
    }

    public static void Save()
    {
        // Serializes the whole singleton profile and overwrites the stored text at the same path
        // Load reads.
        var profileString = JsonMapper.ToJson(Singleton<ProfManager>.Instance.Profile);
        ES2.Save<string>(profileString, Utils.ProfilePath, Utils.ES2Setting);
    }
}
