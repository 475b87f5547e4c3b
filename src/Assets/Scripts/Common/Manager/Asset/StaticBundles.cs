/*
 * Loads two lookup tables for bundle data: a list of Info records from bundles.bytes under the
 * given root, and, when StaticConst.CurrentState names a state other than "zhaozhao", a
 * name-to-bytes dictionary from that state's data.bytes under the persistent data path. GetInfo
 * searches the list, GetInfo1 and GetInfoString1 read the dictionary, and all of them return null
 * until Init(string) has succeeded. Uninit clears both tables and InitOk, after which Init(string)
 * reloads from disk. StaticBundlesCSWrap exposes the same singleton.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Assets.Scripts.Common.Manager.Asset;
using LitJson;
using UnityEngine;

public static class StaticBundlesCSWrap
{
    public static StaticBundles GetStaticBundles
    {
        get { return Singleton<StaticBundles>.Instance; }
    }
}

namespace Assets.Scripts.Common.Manager.Asset
{
    /// <summary>
    /// 静态资源业务逻辑
    /// </summary>
    /// <remarks>
    /// 读取或更新资源列表文件:引用资源只有A->B->C->D,D->C->B->A计算关系由初级工具计算
    /// </remarks>
    public class StaticBundles : Singleton<StaticBundles>
    {
        /// <summary>
        /// 内半部资源列表(差异化打包,由StreamingAssets拷贝到PersistentDataPath的内部资源列表)
        /// </summary>
        private readonly Info1 _innerBundles = new Info1();

        /// <summary>
        /// Filled from data.bytes; Init replaces the whole dictionary rather than adding to it.
        /// </summary>
        private Dictionary<string, byte[]> _innerBundles1 = new Dictionary<string, byte[]>();

        /// <summary>
        /// 是否使用了数据文件资源列表
        /// </summary>
        public bool UseDataBundle { get; private set; }

        public bool Init(string fileRoot)
        {
            if (InitOk)
            {
                return true;
            }


            //初始准备阶段需要保证内存资源是干净的==>Uninit
            Uninit();

            // Normalizes the root to an absolute path, resolving a relative one against the
            // current directory.
            fileRoot = Path.GetFullPath(fileRoot);

            //从文件读取内包资源列表,如果文件不存在,读取为空,不出错
            byte[] bytes;
            // A missing bundles.bytes leaves the list empty; a decode failure is logged and Init
            // still goes on to the data file step.
            if (File.Exists(fileRoot + "/bundles.bytes"))
            {
                bytes = File.ReadAllBytes(fileRoot + "/bundles.bytes");
                var ok = bytes.FromBytes(_innerBundles);
                if (!ok)
                {
                    Debug.LogError("StaticBundles: Error bundles");
                    Uninit();
                }
            }

            UseDataBundle = false;
            // For example, state "abc" reads PersistentDataPath/zhaozhao/abc/data.bytes; a missing
            // file returns false with InitOk still false, so every getter keeps returning null.
            if (!string.IsNullOrEmpty(StaticConst.CurrentState) && StaticConst.CurrentState != "zhaozhao")
            {
                var fullPath = StaticConst.PersistentDataPath + "/zhaozhao/" + StaticConst.CurrentState;
                if (!File.Exists(fullPath + "/data.bytes"))
                {
                    Debug.LogError("StaticBundles: miss data:" + "\n" + fullPath);
                    return false;
                }
                bytes = File.ReadAllBytes(fullPath + "/data.bytes");
                _innerBundles1 = bytes.FromBytes1();
                // A null result is treated as a decode failure.
                if (_innerBundles1 == null)
                {
                    Debug.LogError("StaticBundles: Error data");
                    Uninit();
                    return false;
                }

                // Set only after data.bytes decoded; the state-less path leaves it false.
                UseDataBundle = true;
            }

            InitOk = true;
            return true;
        }

        public override bool Init()
        {
            //需要使用Init(string fileRoot)
            return false;
        }

        /// <summary>
        /// 获取资源列表中包含资源的列表（依赖关系）
        /// </summary>
        /// <param name="name">资源（ab）名称</param>
        public byte[] GetInfo1(string name)
        {
            if (!InitOk)
            {
                return null;
            }

            // Null or empty names, a missing name and an uninitialized state all give null.
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            if (_innerBundles1.ContainsKey(name))
            {
                return _innerBundles1[name];
            }
            return null;
        }

        public string GetInfoString1(string name)
        {
            var res = GetInfo1(name);
            if (res == null)
            {
                return null;
            }
            // Decodes the stored bytes as UTF-8 text; a missing entry passes through as null.
            return Encoding.UTF8.GetString(res);
        }

        /// <summary>
        /// 获取资源列表中包含资源的列表（依赖关系）
        /// </summary>
        /// <param name="name">资源（ab）名称</param>
        public Info GetInfo(string name)
        {
            if (!InitOk)
            {
                return null;
            }

            if (null == _innerBundles)
            {
                return null;
            }

            if (_innerBundles.I1 == null)
            {
                return null;
            }

            // Linear scan that lowercases the query on each comparison, so a stored I1 only
            // matches if it is already lowercase.
            foreach (var info in _innerBundles.I1)
            {
                if (info.I1 == name.ToLower())
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// 卸载处理
        /// </summary>
        public override void Uninit()
        {
            if (!InitOk)
            {
                return;
            }

            InitOk = false;

            // The list is cleared in place because _innerBundles is readonly and the same Info1 is
            // reused by the next Init.
            if (_innerBundles != null && _innerBundles.I1 != null)
            {
                _innerBundles.I1.Clear();
            }

            if (_innerBundles1 != null)
            {
                _innerBundles1.Clear();
            }
        }
    }
}
