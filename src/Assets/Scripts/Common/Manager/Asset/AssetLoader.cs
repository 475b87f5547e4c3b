/*
 * Keeps the download root and a NeoDownload for the shared AssetLoader singleton, which
 * AssetLoaderCSWrap also exposes as a static property. Setup must go through Init(string); Uninit
 * clears InitOk and drops the NeoDownload so Init(string) can run again.
 */
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine;

public static class AssetLoaderCSWrap
{
    public static AssetLoader Instance
    {
        get { return Singleton<AssetLoader>.Instance; }
    }
}

namespace Assets.Scripts.Common.Manager.Asset
{
    /// <summary>
    /// Asset加载工具
    /// </summary>
    public class AssetLoader : Singleton<AssetLoader>
    {
        public NeoDownload DataFactory { get; private set; }
        public string LoadRoot { get; private set; }

        /// <summary>
        /// Always reports failure, so the root-less initialization never marks the loader ready.
        /// </summary>
        public override bool Init()
        {
            //需要使用Init(string fileRoot)
            return false;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public override void Uninit()
        {
            if (!InitOk)
            {
                return;
            }

            InitOk = false;

            DataFactory = null;
        }

        /// <summary>
        /// Once initialized, later calls return true and keep the first root.
        /// </summary>
        public bool Init(string root)
        {
            if (InitOk)
            {
                return true;
            }
            Debug.Log("--->Download Root:" + root);
            LoadRoot = root;

            DataFactory = new NeoDownload();

            InitOk = true;
            return InitOk;
        }
    }
}
