/*
 * Downloads the files a main project and one of its subs still need, then unpacks each into
 * persistent storage. Start calls PreCalcDownloadData, which asks StaticDatas.Data which of four
 * groups need updating: common files, common language files, sub files and sub language files. It
 * then runs RunDownload as a coroutine on the "pulldata" pump. RunDownload passes each group to
 * DownloadCore, which loads the files one at a time, retries each failed one, and reports progress
 * as a fraction of the total byte size. Cancel stops that coroutine and clears the callbacks. The
 * files to fetch and the byte counters live in Checked, which the coroutine and its callbacks all
 * share.
 */
using Assets.Scripts.Common.Manager.Asset;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class PullData : Singleton<PullData>
{
	/// <summary>
	/// Holds the files to fetch, grouped by common or sub and by language key, plus the byte
	/// counters that progress reporting divides.
	/// </summary>
	public class DownloadFilesInfo
	{
		public long TotalTobeDownloadedBytesSize
		{
			get;
			private set;
		}

		/// <summary>
		/// DownloadCore raises this by a file's Length once that file has been extracted, so it
		/// counts whole files only.
		/// </summary>
		public long CurrentDownloadedBytesSize
		{
			get;
			set;
		}

		public Dictionary<string, VersionFileInfo> ProjectCommonInfos;

		public Dictionary<string, Dictionary<string, VersionFileInfo>> ProjectCommonLangInfos;

		public Dictionary<string, VersionFileInfo> SubInfos;

		public Dictionary<string, Dictionary<string, VersionFileInfo>> SubLangInfos;

		public DownloadFilesInfo()
		{
			this.CurrentDownloadedBytesSize = 0L;
			this.TotalTobeDownloadedBytesSize = 0L;
			this.ProjectCommonInfos = new Dictionary<string, VersionFileInfo>();
			this.SubInfos = new Dictionary<string, VersionFileInfo>();
			this.ProjectCommonLangInfos = new Dictionary<string, Dictionary<string, VersionFileInfo>>();
			this.SubLangInfos = new Dictionary<string, Dictionary<string, VersionFileInfo>>();
		}

		/// <summary>
		/// Adds up Length over all four groups. It must run after the dictionaries are filled,
		/// because RunDownload and the progress fraction read the result. Example: sub files of 100
		/// and 200 bytes plus one common file of 50 bytes give 350.
		/// </summary>
		public void CalcTotalSize()
		{
			long num = 0L;
			foreach (KeyValuePair<string, VersionFileInfo> current in this.SubInfos)
			{
				num += current.Value.Length;
			}
			foreach (KeyValuePair<string, Dictionary<string, VersionFileInfo>> current2 in this.SubLangInfos)
			{
				foreach (KeyValuePair<string, VersionFileInfo> current3 in current2.Value)
				{
					num += current3.Value.Length;
				}
			}
			foreach (KeyValuePair<string, VersionFileInfo> current4 in this.ProjectCommonInfos)
			{
				num += current4.Value.Length;
			}
			foreach (KeyValuePair<string, Dictionary<string, VersionFileInfo>> current5 in this.ProjectCommonLangInfos)
			{
				foreach (KeyValuePair<string, VersionFileInfo> current6 in current5.Value)
				{
					num += current6.Value.Length;
				}
			}
			this.TotalTobeDownloadedBytesSize = num;
		}
	}

	public enum State
	{
		None,
		Finish
	}

	private PullDataResultDelegate _endDelegate;

	private StringDelegate _errorDownloadFileNameDelegate;

	private Dictionary<string, VersionFileInfo> _langNeededDownloadVersionFiles;

	private FloatLongDelegate _progressDelegate;

	/// <summary>
	/// Id returned by the pump's Run, kept so that Cancel can stop the same coroutine.
	/// </summary>
	private int _runID;

	public string LocalRoot
	{
		get;
		private set;
	}

	public PullData.DownloadFilesInfo Checked
	{
		get;
		private set;
	}

	public string MainID
	{
		get;
		private set;
	}

	public string SubID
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

	private void RunErrorDownloadFileNameCallBack(string fileName)
	{
		if (this._errorDownloadFileNameDelegate != null)
		{
			this._errorDownloadFileNameDelegate(fileName);
		}
	}

	private void RunEndCallBack(PullData.State state)
	{
		if (this._endDelegate != null)
		{
			this._endDelegate(state);
		}
	}

	private void RunProgressCallBack(float percent, long totalSize)
	{
		if (this._progressDelegate != null)
		{
			this._progressDelegate(percent, totalSize);
		}
	}

	/// <summary>
	/// With nothing to download it still steps progress through 0.2, 0.4 and 1 at 0.2 second
	/// intervals before Finish. Otherwise it fetches the groups in a fixed order: common, common
	/// languages, sub, sub languages.
	/// </summary>
	private IEnumerator RunDownload()
	{
		if (this.Checked.TotalTobeDownloadedBytesSize == 0L)
		{
			this.RunProgressCallBack(0.2f, 0L);
			yield return new WaitForSeconds(0.2f);
			this.RunProgressCallBack(0.4f, 0L);
			yield return new WaitForSeconds(0.2f);
			this.RunProgressCallBack(1f, 0L);
			yield return new WaitForSeconds(0.2f);
		}
		else
		{
			StaticSubTable commonTable = StaticDatas.Data.GetSubTable(this.MainID, "common");
			StaticSubTable subTable = StaticDatas.Data.GetSubTable(this.MainID, this.SubID);
			if (this.Checked.ProjectCommonInfos.Count != 0)
			{
				// The state is set to -1 before the download and to the table Code after it, so a
				// run stopped part-way leaves the marker rather than the new code.
				StaticDatas.Data.SetProjectCommonLocalStateValue(this.MainID, -1);
				// Common files come from RootURL/MainID/common_ followed by the common table's
				// Code, for example .../common_12 when the Code is 12.
				string urlRoot = StaticConst.RootURL + "/" + this.MainID + "/common_" + commonTable.Code;
				yield return this.DownloadCore(urlRoot, this.Checked.ProjectCommonInfos);
				StaticDatas.Data.SetProjectCommonLocalStateValue(this.MainID, commonTable.Code);
			}
			foreach (KeyValuePair<string, Dictionary<string, VersionFileInfo>> projectCommonLangInfo in this.Checked.ProjectCommonLangInfos)
			{
				StaticDatas.Data.SetProjectCommonLocalLangStateValue(this.MainID, projectCommonLangInfo.Key, -1);
				string urlRoot = StaticConst.RootURL + "/" + this.MainID + "/common_" + commonTable.Code;
				yield return this.DownloadCore(urlRoot, projectCommonLangInfo.Value);
				StaticDatas.Data.SetProjectCommonLocalLangStateValue(this.MainID, projectCommonLangInfo.Key, commonTable.Code);
			}
			if (this.Checked.SubInfos.Count != 0)
			{
				StaticDatas.Data.SetLocalStateValue(this.MainID, this.SubID, -1);
				string urlRoot = StaticConst.RootURL + "/" + this.MainID + "/" + this.SubID + "_" + subTable.Code;
				yield return this.DownloadCore(urlRoot, this.Checked.SubInfos);
				StaticDatas.Data.SetLocalStateValue(this.MainID, this.SubID, subTable.Code);
			}
			foreach (KeyValuePair<string, Dictionary<string, VersionFileInfo>> subLangInfo in this.Checked.SubLangInfos)
			{
				// Here the in-progress marker is the negated sub Code rather than -1.
				StaticDatas.Data.SetLocalLangStateValue(this.MainID, this.SubID, subLangInfo.Key, -1 * subTable.Code);
				string urlRoot = StaticConst.RootURL + "/" + this.MainID + "/" + this.SubID + "_" + subTable.Code;
				yield return this.DownloadCore(urlRoot, subLangInfo.Value);
				StaticDatas.Data.SetLocalLangStateValue(this.MainID, this.SubID, subLangInfo.Key, subTable.Code);
			}
		}
		this.RunEndCallBack(PullData.State.Finish);
	}

	/// <summary>
	/// Re-initialises the shared AssetLoader on this URL root, then waits for each file to end
	/// before starting the next.
	/// </summary>
	private IEnumerator DownloadCore(string url, Dictionary<string, VersionFileInfo> list)
	{
		Singleton<AssetLoader>.Instance.Uninit();
		Singleton<AssetLoader>.Instance.Init(url);
		foreach (KeyValuePair<string, VersionFileInfo> baseVersionFileInfo in list)
		{
			KeyValuePair<string, VersionFileInfo> info = baseVersionFileInfo;
			bool okFlag = false;
			// Keeps reloading the same file until its end callback reports success, waiting 3
			// seconds after each failure.
			while (!okFlag)
			{
				bool endFlag = false;
				Singleton<AssetLoader>.Instance.DataFactory.AsynLoad(info.Key, new PullDataProgressDelegate((float currentProgress, string abName) =>
				{
					// Whole finished files plus this file's partial bytes, over the total.
					// Example: a 1000 byte file at 0.5, with 3000 bytes already done out of 10000,
					// reports 3500 / 10000 = 0.35.
					float downloaded = currentProgress * info.Value.Length;
					downloaded += this.Checked.CurrentDownloadedBytesSize;
					this.RunProgressCallBack(downloaded / this.Checked.TotalTobeDownloadedBytesSize, this.Checked.TotalTobeDownloadedBytesSize);
				}), new PullDataEndDelegate((bool state, string name) =>
				{
					endFlag = true;
					okFlag = state;
				}), new PullDataEndDelegate((bool state, string pathName) =>
				{
					// The file is extracted into LocalRoot plus the key's own folder, so a key of
					// "ui/a.nz" extracts into LocalRoot + "ui/". A key with no folder extracts
					// into LocalRoot itself.
					string relDir = Path.GetDirectoryName(info.Key);
					string targetDir = this.LocalRoot;
					if (!string.IsNullOrEmpty(relDir))
					{
						targetDir = this.LocalRoot + relDir + "/";
					}
					// A failed unzip throws inside the callback, so Flag, the byte counter and the
					// saved bundles are not updated for that file.
					if (!ExtendCSharp.UnZipFile(targetDir, pathName, string.Empty))
					{
						throw new Exception("UnZipBytes ServerBytes Failed!" + pathName);
					}
					info.Value.Flag = true;
					this.Checked.CurrentDownloadedBytesSize += info.Value.Length;
					StaticDatas.Data.SaveVersionBundle();
					StaticDatas.Data.SaveCommonVersionBundle();
				}), true, info.Value.Hash, info.Value.Length);
				// Polls once per frame because AsynLoad reports completion only through the
				// callback above.
				while (!endFlag)
				{
					yield return null;
				}
				if (!okFlag)
				{
					Debug.LogError("[download error] retry download:" + info.Key);
					this.RunErrorDownloadFileNameCallBack(info.Key);
					yield return new WaitForSeconds(3f);
				}
			}
		}
	}

	/// <summary>
	/// Both getters return 0 before the first Start, while Checked is still null.
	/// </summary>
	public long TotalTobeDownloadedBytesSize()
	{
		if (this.Checked == null)
		{
			return 0L;
		}
		return this.Checked.TotalTobeDownloadedBytesSize;
	}

	public long GetCurrentDownloadedTotalSize()
	{
		if (this.Checked == null)
		{
			return 0L;
		}
		return this.Checked.CurrentDownloadedBytesSize;
	}

	/// <summary>
	/// Checked is rebuilt here, so the byte counters restart at 0 on every Start.
	/// </summary>
	public void Start(string mainID, string subID, FloatLongDelegate progress, StringDelegate errorDownloadFileNameDelegate, PullDataResultDelegate end)
	{
		this.MainID = mainID;
		this.SubID = subID;
		this.LocalRoot = StaticConst.PersistentDataPath + "/" + this.MainID + "/";
		this.Checked = PullData.PreCalcDownloadData(this.MainID, this.SubID);
		this._progressDelegate = progress;
		this._errorDownloadFileNameDelegate = errorDownloadFileNameDelegate;
		this._endDelegate = end;
		this._runID = Pumps.Get("pulldata", true).Run(this.RunDownload(), null);
	}

	/// <summary>
	/// Clearing the delegates stops any further progress, error or end reports. The loader is
	/// stopped as well, so a file load already in flight is halted.
	/// </summary>
	public void Cancel()
	{
		Pumps.Get("pulldata", true).Stop(this._runID);
		this._progressDelegate = null;
		this._errorDownloadFileNameDelegate = null;
		this._endDelegate = null;
		Singleton<AssetLoader>.Instance.DataFactory.Stop();
	}

	/// <summary>
	/// For each group it marks the stored state as current, without adding anything to download,
	/// when an update is flagged but the file list is null or empty. Common groups use the Code of
	/// the "common" sub table, and sub groups use the Code of the requested sub.
	/// </summary>
	public static PullData.DownloadFilesInfo PreCalcDownloadData(string mainID, string subID)
	{
		PullData.DownloadFilesInfo downloadFilesInfo = new PullData.DownloadFilesInfo();
		StaticSubTable subTable = StaticDatas.Data.GetSubTable(mainID, "common");
		StaticSubTable subTable2 = StaticDatas.Data.GetSubTable(mainID, subID);
		int num = StaticDatas.Data.HasUpdateLocal(mainID, subID);
		if (num != 0)
		{
			Dictionary<string, VersionFileInfo> updateLocalFiles = StaticDatas.Data.GetUpdateLocalFiles(mainID, subID);
			if (updateLocalFiles != null && updateLocalFiles.Count > 0)
			{
				downloadFilesInfo.SubInfos = updateLocalFiles;
			}
			else
			{
				StaticDatas.Data.SetLocalStateValue(mainID, subID, subTable2.Code);
			}
		}
		Dictionary<string, int> dictionary = StaticDatas.Data.HasUpdateLocalLang(mainID, subID);
		foreach (KeyValuePair<string, int> current in dictionary)
		{
			Dictionary<string, VersionFileInfo> updateLocalLangFiles = StaticDatas.Data.GetUpdateLocalLangFiles(mainID, subID, current.Key);
			if (updateLocalLangFiles != null && updateLocalLangFiles.Count > 0)
			{
				downloadFilesInfo.SubLangInfos[current.Key] = updateLocalLangFiles;
			}
			else
			{
				StaticDatas.Data.SetLocalLangStateValue(mainID, subID, current.Key, subTable2.Code);
			}
		}
		int num2 = StaticDatas.Data.HasUpdateCommonLocal(mainID);
		if (num2 != 0)
		{
			Dictionary<string, VersionFileInfo> commonUpdateLocalFiles = StaticDatas.Data.GetCommonUpdateLocalFiles(mainID);
			if (commonUpdateLocalFiles != null && commonUpdateLocalFiles.Count > 0)
			{
				downloadFilesInfo.ProjectCommonInfos = commonUpdateLocalFiles;
			}
			else
			{
				StaticDatas.Data.SetProjectCommonLocalStateValue(mainID, subTable.Code);
			}
		}
		Dictionary<string, int> dictionary2 = StaticDatas.Data.HasUpdateCommonLocalLang(mainID);
		foreach (KeyValuePair<string, int> current2 in dictionary2)
		{
			Dictionary<string, VersionFileInfo> commonUpdateLocalLangFiles = StaticDatas.Data.GetCommonUpdateLocalLangFiles(mainID, current2.Key);
			if (commonUpdateLocalLangFiles != null && commonUpdateLocalLangFiles.Count > 0)
			{
				downloadFilesInfo.ProjectCommonLangInfos[current2.Key] = commonUpdateLocalLangFiles;
			}
			else
			{
				StaticDatas.Data.SetProjectCommonLocalLangStateValue(mainID, current2.Key, subTable.Code);
			}
		}
		// The total is fixed once, here, so later progress fractions divide by this value.
		downloadFilesInfo.CalcTotalSize();
		return downloadFilesInfo;
	}
}
