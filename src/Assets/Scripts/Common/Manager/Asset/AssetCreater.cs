/*
 * Singleton that holds the asset factories and the resource root they load from. Only Init(string)
 * initializes it: it makes the root absolute, initializes StaticBundles with it, stores it in
 * AssetsRoot and creates the texture, sprite, material and scene factories. The asset and
 * solid-object factories exist from construction.
 */
using UnityEngine;

namespace Assets.Scripts.Common.Manager.Asset
{
	public class AssetCreater : Singleton<AssetCreater>
	{
		public SolidObjectFactory SolidObjectFactory { get; private set; }

		public Texture2DFactory Texture2DFactory { get; private set; }

		public SpriteFactory SpriteFactory { get; private set; }

		public MaterialFactory MaterialFactory { get; private set; }

		public SceneFactory SceneFactory { get; private set; }

		public AssetFactory AssetFactory { get; private set; }

		public string AssetsRoot { get; set; }

		public AssetCreater()
		{
			AssetFactory = new AssetFactory();
			SolidObjectFactory = new SolidObjectFactory();
		}

		/// <summary>
		/// Always returns false, so the overload that takes the root path must be used instead.
		/// </summary>
		public override bool Init()
		{
			return false;
		}

		public bool Init(string resourceRoot)
		{
			if (InitOk)
			{
				return true;
			}
			Debug.Log("[info] resource root:\n" + resourceRoot);
			// A relative root is resolved against the process's current directory.
			resourceRoot = System.IO.Path.GetFullPath(resourceRoot);
			Singleton<StaticBundles>.Instance.Init(resourceRoot);
			AssetsRoot = resourceRoot;
			Texture2DFactory = new Texture2DFactory();
			SpriteFactory = new SpriteFactory();
			MaterialFactory = new MaterialFactory();
			SceneFactory = new SceneFactory();
			InitOk = true;
			return InitOk;
		}

		public override void Uninit()
		{
			if (!InitOk)
			{
				return;
			}
			InitOk = false;
			// RemoveUnloadExceptAll runs on both factories before any UnloadAll, and StaticBundles
			// is shut down last.
			AssetFactory.RemoveUnloadExceptAll();
			SolidObjectFactory.RemoveUnloadExceptAll();
			Texture2DFactory.UnloadAll();
			SpriteFactory.UnloadAll();
			MaterialFactory.UnloadAll();
			SolidObjectFactory.UnloadAll();
			AssetFactory.UnloadAll();
			Singleton<StaticBundles>.Instance.Uninit();
		}
	}
}
