/*
 * Static helpers that answer activation and purchase questions from the static data tables, the
 * current project and sub-project ids in StaticConst, and the saved profile. The key checks read a
 * comma-separated list from an info value and test the six-character box id cut from the key.
 * GetPidPname combines those checks to pick which activation id and product name apply.
 * ActivateCur writes activation states into the profile and saves it, while the getters for the
 * current tables return an empty string when a table is missing.
 */
using LitJson;
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public static class KeyUtils
{
    public static string BundleID = "arkidscas";

    public static bool IsAlbumUnlockKey(string key)
    {
        try
        {
            // The box id is the six characters starting at index 2, so for a key "AB123456XY" it
            // is "123456". A key shorter than eight characters throws and ends in the catch below.
            var boxid = key.Substring(2, 6);
            var unlocklist = StaticDatas.Data.GetInfoValue("album_unlock_list");
            var splitList = unlocklist.Split(',');
            var vtlist = new List<string>();
            // Empty entries are dropped, so a list such as "123456,,654321" yields two ids and a
            // trailing comma adds nothing.
            foreach (var item in splitList)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    vtlist.Add(item);
                }
            }
            var retval = vtlist.Contains(boxid);
            return retval;
        }
        catch
        {
            // Any failure, including a short key or a missing info value, is logged and answered
            // with false.
            Debugger.LogError("[err] err in IsAlbumUnlockKey");
        }
        return false;
    }

    public static bool ShouldUseSubPName(string key)
    {
        try
        {
            // This uses the same box id cut and list test as IsAlbumUnlockKey, but against the
            // use_subpname_list info value.
            var boxid = key.Substring(2, 6);
            var unlocklist = StaticDatas.Data.GetInfoValue("use_subpname_list");
            var splitList = unlocklist.Split(',');
            var vtlist = new List<string>();
            foreach (var item in splitList)
            {
                if(!string.IsNullOrEmpty(item)){
                    vtlist.Add(item);
                }
            }
            var retval = vtlist.Contains(boxid);
            return retval;
        }
        catch
        {
            Debugger.LogError("[err] err in should use subpname");
        }
        return false;
    }

    public static void ActivateCur(bool activate_album, string key = null)
    {
        // Nothing is changed or saved when the current project has no table.
        var cur_proj = StaticDatas.Data.GetProjectTable(StaticConst.CurrentState);
        if (cur_proj != null)
        {
            if (activate_album)
            {
                Debugger.Log("[info] activate whole album " + StaticConst.CurrentState);
                // Album activation marks every sub-project listed by the current project as
                // ActivateOK and does not look at the key.
                var siblings = cur_proj.GetSubProjectIDList();
                foreach (var sibling in siblings)
                {
                    Singleton<ProfManager>.Instance.Profile.AddState(sibling, Prof.BookState.ActivateOK);
                }
            }
            else
            {
                Debugger.Log("[info] activate single book " + StaticConst.CurrentSubState);
                Singleton<ProfManager>.Instance.Profile.AddState(StaticConst.CurrentSubState, Prof.BookState.ActivateOK);
                // A single book activated with a sub-pname key is also flagged as oversea in the
                // profile.
                if (!string.IsNullOrEmpty(key) && ShouldUseSubPName(key))
                {
                    Singleton<ProfManager>.Instance.Profile.AddOversea(StaticConst.CurrentSubState, true);
                }
            }

            // Writes the whole profile once, after all states are set.
            ProfParser.Save();
        }
    }

    public static bool NeedDoubleCheck()
    {
        try
        {
            var unlocklist = StaticDatas.Data.GetInfoValue("double_avtchk_list");
            var splitList = unlocklist.Split(',');
            var vtlist = new List<string>();
            foreach (var item in splitList)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    vtlist.Add(item);
                }
            }
            // Unlike the key checks, this tests the current project id itself against
            // double_avtchk_list.
            var retval = vtlist.Contains(StaticConst.CurrentState);
            return retval;
        }
        catch
        {
            Debugger.LogError("[err] err in NeedDoubleCheck");
        }
        return false;
    }

    public static string PurchaseURL()
    {
        try
        {
            var proj_table = StaticDatas.Data.GetProjectTable(StaticConst.CurrentState);
            return proj_table.PurchaseURL;
        }
        catch
        {
            // A missing project table or any other exception falls back to the fixed shop address.
            return "https://shop.example/";
        }
    }

    public static bool ListNullOrEmpty<T>(List<T> list)
    {
        return list == null || list.Count == 0;
    }

    public static bool IsVariantActivationType(string avt_type)
    {
        return avt_type == "variant";
    }

    public static bool IsNotActiviated(string book_id)
    {
        // This returns the opposite of IsActiviated for every id. The free ids count as activated;
        // otherwise only a stored NotActivated state, or no entry at all, counts as not activated.
        if(book_id == "zhaozhao"){
            // 免费绘本zhaozhao 不需要激活。
            return false;
        }
        if(book_id.Contains("free")){
            // 免费绘本不需要激活。
            return false;
        }
        return Singleton<ProfManager>.Instance.Profile.GetState(book_id) == Prof.BookState.NotActivated;
    }

    public static bool IsActiviated(string book_id)
    {
        if (book_id == "zhaozhao")
        {
            // 免费绘本zhaozhao 不需要激活。
            return true;
        }
        if (book_id.Contains("free"))
        {
            // 免费绘本不需要激活。
            return true;
        }
        // Any stored state other than NotActivated, including ActivateOK and the padding values,
        // counts as activated.
        return Singleton<ProfManager>.Instance.Profile.GetState(book_id) != Prof.BookState.NotActivated;
    }

    public static bool SkipPurchase(string book_id)
    {
        // The project is looked up from the sub id, so callers pass only the book id. A missing
        // sub table answers false.
        var proj_id = StaticDatas.Data.GetProjectNameBySubID(book_id);
        var sub_table = StaticDatas.Data.GetSubTable(proj_id, book_id);
        if (sub_table != null)
        {
            return sub_table.SkipPurchase;
        }
        return false;
    }

    public static bool IsPurchased(string book_id)
    {
        var platformtype = true;
        // GetIAP answers false for ids never recorded, so only an explicitly stored true counts as
        // purchased.
        return Singleton<ProfManager>.Instance.Profile.GetIAP(book_id) == platformtype;
    }

    public static string CurProjActivationID()
    {
        var _curproj = StaticDatas.Data.GetProjectTable(StaticConst.CurrentState);
        if(_curproj!=null){
            return _curproj.ActivationID;
        }
        return string.Empty;
    }

    public static string CurSubActivationID()
    {
        var _cursub = StaticDatas.Data.GetSubTable(StaticConst.CurrentState, StaticConst.CurrentSubState);
        if(_cursub!=null){
            return _cursub.ActivationID;
        }
        return string.Empty;
    }

    public static string CurSubPName()
    {
        var _curproj = StaticDatas.Data.GetProjectTable(StaticConst.CurrentState);
        if (_curproj != null)
        {
            return _curproj.SubPName;
        }
        return string.Empty;
    }

    public static string CurIAPID()
    {
        var _curproj = StaticDatas.Data.GetProjectTable(StaticConst.CurrentState);
        if (_curproj != null)
        {
            return _curproj.IAPID;
        }
        return string.Empty;
    }

    public static string CurSubIAPID()
    {
        var _cursub = StaticDatas.Data.GetSubTable(StaticConst.CurrentState, StaticConst.CurrentSubState);
        if (_cursub != null)
        {
            return _cursub.IAPID;
        }
        return string.Empty;
    }

    public static void GetPidPname(string key, out string pid, out string pname)
    {
        // Defaults come from the current sub table's activation id and the project's SubPName.
        // They are kept when the key is null or empty or matches neither list.
        pid = CurSubActivationID();
        pname = CurSubPName();
        if (!string.IsNullOrEmpty(key))
        {
            // The album check runs first, so a box id present in both lists gets the album values:
            // the project id as the name and the project's activation id.
            if (KeyUtils.IsAlbumUnlockKey(key))
            {
                pname = StaticConst.CurrentState;
                pid = KeyUtils.CurProjActivationID();
            }
            else if (KeyUtils.ShouldUseSubPName(key))
            {
                // Sub-pname keys pair the project's SubActivationID with its OverseaPName.
                pid = KeyUtils.CurProjectSubActivationID();
                pname = KeyUtils.CurOverseaPName();
            }
        }
    }

    public static string CurOverseaPName()
    {
        var _curproj = StaticDatas.Data.GetProjectTable(StaticConst.CurrentState);
        if (_curproj != null)
        {
            return _curproj.OverseaPName;
        }
        return string.Empty;
    }

    public static string CurProjectSubActivationID()
    {
        var _curproj = StaticDatas.Data.GetProjectTable(StaticConst.CurrentState);
        if (_curproj != null)
        {
            return _curproj.SubActivationID;
        }
        return string.Empty;
    }

    public static string IAPURL_CDN()
    {
        try
        {
            // Any exception reading iap_url_cdn is logged and replaced by the fixed CDN address.
            return StaticDatas.Data.GetInfoValue("iap_url_cdn");
        }
        catch
        {
            Debugger.LogError("[err] failed in IAPURL_CDN");
            return "https://cdn.example:8082";
        }
    }

    public static string IAPURL_AWS()
    {
        try
        {
            // This follows the same fallback pattern as IAPURL_CDN, for iap_url_aws.
            return StaticDatas.Data.GetInfoValue("iap_url_aws");
        }
        catch
        {
            Debugger.LogError("[err] failed in IAPURL_AWS");
            return "https://aws.example:8082";
        }
    }

    public static string AlbumByIAPID(string iap_id)
    {
        try
        {
            // Returns the ID of the first project in enumeration order whose IAPID matches, or an
            // empty string if none does or the scan throws.
            foreach (var proj in StaticDatas.Data.Projects)
            {
                if (proj.Value.IAPID == iap_id)
                {
                    return proj.Value.ID;
                }
            }
            return string.Empty;
        }
        catch
        {
            Debugger.LogError("[err] failed in AlbumByIAPID");
            return string.Empty;
        }
    }

    public static string BookByIAPID(string iap_id)
    {
        try
        {
            // Scans every sub of every project and returns the first sub ID with a matching IAPID.
            // An empty string means no match or an error.
            foreach (var proj in StaticDatas.Data.Projects)
            {
                foreach (var sub in proj.Value.Subs)
                {
                    if (sub.Value.IAPID == iap_id)
                    {
                        return sub.Value.ID;
                    }
                }
            }
            return string.Empty;
        }
        catch
        {
            Debugger.LogError("[err] failed in BookByIAPID");
            return string.Empty;
        }
    }
}
