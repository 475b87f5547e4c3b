/*
 * Downloads and unpacks a single archive described by a StaticFileInfo into a folder under the
 * persistent data path. Start first checks the network. With no connection it shows a message that
 * ends in the cancel callback. On carrier data, unless told to ignore that, it asks the user to
 * confirm and shows the download size. Download builds the archive name, waits for the loader,
 * extracts the archive and deletes it. If the load fails, it offers a retry that calls Start again
 * with the same stored arguments. Both exits call Uninit before running the caller's callback.
 */
using Assets.Scripts.Common.Manager.Asset;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SpecifyDownload : Singleton<SpecifyDownload>
{
	private VoidDelegate _cancelDelegate;

	private StaticFileInfo _downloadFileInfo;

	private bool _ignoreCarrierData;

	private string _mainName;

	private string _relDir;

	private VoidDelegate _successEndDelegate;

	public string DownloadErrorString
	{
		get;
		private set;
	}

	public override bool Init()
	{
		return false;
	}

	public override void Uninit()
	{
	}

	public void Start(string name, string relDir, bool ignoreCarrierData, StaticFileInfo downloadInfo, VoidDelegate cancelDelegate, VoidDelegate endDelegate)
	{
		this._mainName = name;
		this._downloadFileInfo = downloadInfo;
		this._relDir = relDir;
		this._ignoreCarrierData = ignoreCarrierData;
		this._cancelDelegate = cancelDelegate;
		this._successEndDelegate = endDelegate;
		if (StaticConst.CurrentNetwork == NetworkReachability.NotReachable)
		{
			UGUIManager.ShowSingleMessage(string.Empty, ExtendCSharp.ToLang("need_network_todownload_resource"), new VoidDelegate(this.RunCancelDelegate));
		}
		else if (!ignoreCarrierData && StaticConst.CurrentNetwork == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			// The size is shown in megabytes with one decimal, for example a Length of 5242880
			// shows as 5.0MB.
			UGUIManager.ShowDoubleMessage(string.Empty, ExtendCSharp.ToLang("xiazai_tishi1").Replace("XXMB", "\n<color=#FF0000>" + ((double)this._downloadFileInfo.Length * 1.0 / 1024.0 / 1024.0).ToString("f1") + "MB</color>"), new VoidDelegate(this.StartDownload), new VoidDelegate(this.RunCancelDelegate));
		}
		else
		{
			this.StartDownload();
		}
	}

	private void StartDownload()
	{
		Pumps.Get(null, true).Run(this.Download(), null);
	}

	private IEnumerator Download()
	{
		string urlRoot = StaticConst.RootURL;
		Singleton<AssetLoader>.Instance.Uninit();
		Singleton<AssetLoader>.Instance.Init(urlRoot);
		bool endFlag = false;
		bool okFlag = false;
		// The name is joined from the parts, for example name "base", Code 7, Length 1024 and Hash
		// h give "base_7_1024_h.nz".
		string baseName = string.Concat(new object[]
		{
			this._mainName,
			"_",
			this._downloadFileInfo.Code,
			"_",
			this._downloadFileInfo.Length,
			"_",
			this._downloadFileInfo.Hash,
			".nz"
		});
		Singleton<AssetLoader>.Instance.DataFactory.AsynLoad(baseName, null, new PullDataEndDelegate((bool state, string fileName) =>
		{
			endFlag = true;
			okFlag = state;
		}), new PullDataEndDelegate((bool state, string filePath) =>
		{
			string targetDir = StaticConst.PersistentDataPath + "/" + this._relDir;
			if (ExtendCSharp.UnZipFile(targetDir, filePath, null))
			{
				File.Delete(filePath);
				// The stored base code comes from StaticDatas.Data.BaseFileInfo, not from the
				// StaticFileInfo passed in.
				StaticDatas.Data.SetLocalBaseCode(StaticDatas.Data.BaseFileInfo.Code);
			}
			else
			{
				throw new Exception("UnZipBytes ServerBytes Failed!" + baseName);
			}
		}), true, this._downloadFileInfo.Hash, this._downloadFileInfo.Length);
		while (!endFlag)
		{
			yield return null;
		}
		if (!okFlag)
		{
			Singleton<UIMessagePanel>.Instance.Enter(UIMessagePanel.MessageBoxType.Double, string.Empty, ExtendCSharp.ToLang("download_failed"), new Action(() =>
			{
				// A retry goes back through Start, so the network checks and the carrier-data
				// prompt run again.
				this.Start(this._mainName, this._relDir, this._ignoreCarrierData, this._downloadFileInfo, this._cancelDelegate, this._successEndDelegate);
			}), new Action(this.RunCancelDelegate), ExtendCSharp.GetTerm("re_try"), ExtendCSharp.GetTerm("quit"));
			yield break;
		}
		this.RunSuccessEndDelegate();
	}

	private void RunCancelDelegate()
	{
		this.Uninit();
		if (this._cancelDelegate != null)
		{
			this._cancelDelegate();
		}
	}

	private void RunSuccessEndDelegate()
	{
		this.Uninit();
		if (this._successEndDelegate != null)
		{
			this._successEndDelegate();
		}
	}
}
