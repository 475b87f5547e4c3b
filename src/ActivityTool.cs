/*
 * Static helpers for the activation flow. They parse the service's JSON reply into a result flag
 * and counts, classify returned error codes, and turn a code and counts into a localized tip. They
 * also map series and title IDs to book IDs, product IDs and a book server URL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ActivityTool
{

    private static Dictionary<string, int> pk;
    private static Dictionary<string, int> pl;
    private static Dictionary<string, int> pm;

    public static void GetShortBooKName()
    {

    }

    /// <summary>
    /// 处理网页返回的Json消息
    /// </summary> 
    /// <param name="_txt">Txt.</param>
    /// <param name="_message">Message.</param>
    /// <param name="_AlreadyActive">Already active.</param>
    /// <param name="_TotalActive">Total active.</param>
    /// <param name="_returned_errorcode">Returned_errorcode.</param>
    public static bool HandleJson(string _txt, out string _message, out int _AlreadyActive,
                                  out int _TotalActive, out int _returned_errorcode,
                                  out int SingleAlreadyActive, out int SingleTotalActive)
    {
        // Statue and Message are read without a presence check, while the four count keys and
        // MessageId are looked up first and default to 0 when absent.
        JsonData jd = JsonMapper.ToObject(_txt);
        JsonData js = jd["Statue"];
        JsonData msg = jd["Message"];
        JsonData jsaa = null;
        JsonData jstsa = null;
        JsonData jerror = null;
        JsonData sjsaa = null;
        JsonData sjstsa = null;

        // The cast to IDictionary gives a key-presence test before indexing.
        if (((IDictionary)jd).Contains("AlreadyActive"))
        {
            jsaa = jd["AlreadyActive"];
        }
        if (((IDictionary)jd).Contains("TotalActive"))
        {
            jstsa = jd["TotalActive"];
        }
        if (((IDictionary)jd).Contains("MessageId"))
        {
            jerror = jd["MessageId"];
        }
        if (((IDictionary)jd).Contains("SingleAlreadyActive"))
        {
            sjsaa = jd["SingleAlreadyActive"];
        }
        if (((IDictionary)jd).Contains("SingleTotalActive"))
        {
            sjstsa = jd["SingleTotalActive"];
        }

        _message = msg.ToString();
        // The return value comes only from Statue, parsed with bool.Parse, so it must read true or
        // false; the counts use int.Parse, and a non-integer value throws.
        bool bassert = bool.Parse(js.ToString());
        _AlreadyActive = ((jsaa == null) ? 0 : int.Parse(jsaa.ToString()));
        _TotalActive = ((jstsa == null) ? 0 : int.Parse(jstsa.ToString()));
        _returned_errorcode = ((jerror == null) ? 0 : int.Parse(jerror.ToString()));
        SingleAlreadyActive = ((sjsaa == null) ? 0 : int.Parse(sjsaa.ToString()));
        SingleTotalActive = ((sjstsa == null) ? 0 : int.Parse(sjstsa.ToString()));
        return bassert;
    }

    /// <summary>
    /// Maps the three known book IDs to their servers; any other ID, including an empty one, gets
    /// the same server as cn0101.
    /// </summary>
    public static string GetURL(string bookid)
    {
        string url;
        switch (bookid)
        {
            case "cn0101":
                url = "http://bookserver1.example:8890";
                break;
            case "cn0102":
                url = "http://bookserver2.example:8891";
                break;
            case "cn0103":
                url = "http://bookserver3.example:8892";
                break;
            default:
                url = "http://bookserver1.example:8890";
                break;
        }
        return url;
    }

    /// <summary>
    /// 返回值：
    /// 12：绑定上，但超过次数---能下载，但弹出窗口
    /// 15：已经注册过，直接通过，不弹出任何窗口
    /// </summary>
    /// <returns><c>true</c>, if c was checked, <c>false</c> otherwise.</returns>
    /// <param name="checkcode">Checkcode.</param>
    public static bool CheckResulte(int checkcode)
    {
        // Only 12 and 15 return true; Checking in ActivationChecker reports these as
        // NeedToActivate.
        switch (checkcode)
        {
            case 12:
                return true;
            case 15:
                return true;
            default:
                return false;
        }
    }
    /// <summary>
    /// 获取错误代码的描述
    /// </summary>
    /// <returns>简中描述</returns>
    /// <param name="_errorcode">Errorcode.</param>
    public static string GetErrorCodeString(int _errorcode, string langname,
                                            int AlreadyActive, int TotalActive,
                                            int a, int b)
    {
        string error_tips = string.Empty;
        switch (_errorcode)
        {
            case 14:
                error_tips = ExtendCSharp.GetTerm("Activate_33");
                break;
            case 15:
                error_tips =ExtendCSharp.GetTerm("Activate_33");
                break;
            case 16: //对不起!您本次绘本激活码在绘本上的激活次数已达上限！
                //"对不起，本激活码在绘本上已达到最大绑定次数{0}次"
                string maxCardTips = ExtendCSharp.GetTerm("Activate_12");
                // Strips the fourth placeholder from the template before formatting. A TotalActive
                // of -1 switches to a different term with no counts. For example, with
                // AlreadyActive 3 and TotalActive 5, indexes {0} and {1} receive 3 and 5.
                maxCardTips = maxCardTips.Replace("/{3}", string.Empty);
                error_tips = TotalActive==-1? ExtendCSharp.GetTerm("Activate_13") : string.Format(maxCardTips, AlreadyActive, TotalActive,a,b);
                break;
            case 17: //在本绘本上已绑定{0}个头套，本激活码在本绘本上已激活{1}次
                // Code 17 formats with the overall counts, while 18 and 26 use the single-product
                // counts passed as a and b.
                error_tips = string.Format(ExtendCSharp.GetTerm("Activate_28"), AlreadyActive, TotalActive);
                break;
            case 18: //对不起，本激活码为单品激活码，在已绑定{0}个头套，本号码已激活{1}次
                error_tips = string.Format(ExtendCSharp.GetTerm("Activate_29"), a, b);
                break;
            case 26: //本绘本激活码已经被激活{0}次，达到最大激活次数, 目前绑定了{1}个头套
                error_tips = string.Format(ExtendCSharp.GetTerm("Activate_36"), a, b);
                break;
            default:
                // Codes 14, 15 and any unlisted code use the same term; only the default case
                // passes a and b as format arguments.
                error_tips = string.Format(ExtendCSharp.GetTerm("Activate_33"), (a), (b));
                break;
        }

        return error_tips;
    }

    public static string ConvertSeriesIDToBookID(string seriesID)
    {
        string bookid = string.Empty;

        // Matching is case-insensitive; an unknown series yields an empty string, and a null
        // argument throws on ToLowerInvariant.
        switch (seriesID.ToLowerInvariant())
        {
            case ("datou"):
                bookid = "cn0101";
                break;
            case ("xiongchumo"):
                bookid = "cn0103";
                break;
            case ("balala"):
                bookid = "cn0102";
                break;
        }

        return bookid;
    }

    public static string ConvertTitleIDToPID(string titleID)
    {
        string _pid = titleID;
        // Unknown titles come back unchanged in their original case: "Datou02" gives "010112",
        // while "other01" stays "other01".
        switch (titleID.ToLowerInvariant())
        {
            case "datou01":
                _pid = "010111";
                break;
            case "datou02":
                _pid = "010112";
                break;
            case "datou03":
                _pid = "010113";
                break;
            case "xiongchumo01":
                _pid = "010311";
                break;
            case "xiongchumo02":
                _pid = "010312";
                break;
            case "xiongchumo03":
                _pid = "010313";
                break;
            case "xiongchumo04":
                _pid = "010314";
                break;

            case "balala01":
                _pid = "010211";
                break;
            case "balala02":
                _pid = "010212";
                break;
            case "balala03":
                _pid = "010213";
                break;
            case "balala04":
                _pid = "010214";
                break;
        }

        return _pid;
    }

    public static string GetActivationURL(string key = "cn")
    {
        string url = string.Empty;
        return url;
    }

    public static string GetProductIDByTitleID(string titleID)
    {
        string pid = string.Empty;
        return pid;
    }
}
