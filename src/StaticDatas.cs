/*
 * Fetches the version table from the server, merges it with the local copy and reports which kind
 * of update, if any, is needed. Data gives cached, lazy access to the saved table. GetData starts
 * the Load coroutine, which makes two HTTP GETs in sequence. The first reads an IP info Flag,
 * which decides the base URL for the second. The second fetches the version JSON, which is merged
 * with the local table and saved. The outcome reaches the caller as a single State through the
 * stored callback.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StaticDatas : Singleton<StaticDatas>
{
	public enum State
	{
		None,
		Normal,
		FatalTimeout,
		Timeout,
		Error,
		FatalError,
		UpdateBase,
		ShouldUpdateBase,
		ShouldUpdateApp
	}

	private const string IPInfoHeader = "get_ipinfo.do";

	private const string VersionInfoHeader = "version_pocketvehicle2.json";

	private StaticDatasResultDelegate _callBack;

	private StaticLogicTable _staticTable;

	/// <summary>
	/// The table is loaded on first use and cached. ClearData, GetData and a finished Load reset
	/// the cache so that the next read loads the saved table again.
	/// </summary>
	public static StaticLogicTable Data
	{
		get
		{
			if (Singleton<StaticDatas>.Instance._staticTable == null)
			{
				Singleton<StaticDatas>.Instance._staticTable = StaticLogicTable.Load();
			}
			return Singleton<StaticDatas>.Instance._staticTable;
		}
	}

	public static void ClearData()
	{
		Singleton<StaticDatas>.Instance._staticTable = null;
	}

	public override bool Init()
	{
		return false;
	}

	public void GetData(StaticDatasResultDelegate callBack)
	{
		this._callBack = callBack;
		this._staticTable = null;
		Pumps.Get(null, true).Run(this.Load(), null);
	}

	public override void Uninit()
	{
	}

	private void RunCallBack(StaticDatas.State state)
	{
		if (this._callBack != null)
		{
			this._callBack(state);
		}
	}

	private IEnumerator Load()
	{
		// A local table with at least one project sets hasCountry. Without one, any failure is
		// reported as FatalError rather than Error.
		StaticLogicTable oldLogicTable = StaticLogicTable.Load();
		bool hasCountry;
		if (oldLogicTable == null)
		{
			hasCountry = false;
			oldLogicTable = new StaticLogicTable();
		}
		else if (oldLogicTable.Projects != null && oldLogicTable.Projects.Count > 0)
		{
			hasCountry = true;
		}
		else
		{
			Debug.LogWarning("[Load]Local StaticData Error!");
			hasCountry = false;
		}
		StaticDatas.State failedState = hasCountry ? StaticDatas.State.Error : StaticDatas.State.FatalError;
		bool endFlag = false;
		bool okFlag = false;
		string resultString = string.Empty;
		NeoHTTP neoHttp = new NeoHTTP();
		NeoHTTPRequest neoHttpRequest = neoHttp.CreateGET(StaticConst.RootGate + "/" + StaticDatas.IPInfoHeader);
		neoHttp.Send(neoHttpRequest, new StringBoolStringDelegate((string id, bool state, string description) =>
		{
			resultString = description;
			okFlag = state;
			endFlag = true;
		}));
		while (!endFlag)
		{
			yield return null;
		}
		Debug.Log("-->>ip:" + resultString);
		if (!okFlag)
		{
			this.RunCallBack(failedState);
			yield break;
		}
		try
		{
			JsonData resultInfo = JsonMapper.ToObject(resultString);
			oldLogicTable.SetInMainLand("cn" == (string)resultInfo["Flag"]);
			if (!hasCountry)
			{
				// BornInMainLand is set only when no usable local table existed, so later runs
				// keep the first value.
				oldLogicTable.SetBornInMainLand(oldLogicTable.InMainLand);
			}
		}
		catch (Exception)
		{
			this.RunCallBack(failedState);
			yield break;
		}
		endFlag = false;
		okFlag = false;
		resultString = string.Empty;
		neoHttpRequest = neoHttp.CreateGET(StaticConst.DefaultURL(oldLogicTable.InMainLand, oldLogicTable.BornInMainLand) + "/" + StaticDatas.VersionInfoHeader);
		neoHttp.Send(neoHttpRequest, new StringBoolStringDelegate((string id, bool state, string description) =>
		{
			resultString = description;
			okFlag = state;
			endFlag = true;
		}));
		while (!endFlag)
		{
			yield return null;
		}
		Debug.Log("-->>version:" + resultString);
		StaticLogicTable newLogicTable = StaticLogicTable.DecodeString(resultString);
		if (!okFlag || newLogicTable == null)
		{
			this.RunCallBack(failedState);
			yield break;
		}
		// The cache is cleared after saving, so Data next loads the merged table from storage.
		newLogicTable = StaticLogicTable.Merge(oldLogicTable, newLogicTable);
		newLogicTable.SaveNewFresh();
		this._staticTable = null;
		// The checks run in order of priority: app update first, then a missing base (code 0 or
		// below), then an older base. Example: a local base code of 3 against a server code of 5
		// gives UpdateBase.
		if (newLogicTable.MiniAppBundleCode > StaticConst.BundleCode)
		{
			this.RunCallBack(StaticDatas.State.ShouldUpdateApp);
			yield break;
		}
		if (oldLogicTable.LocalBaseCode <= 0)
		{
			this.RunCallBack(StaticDatas.State.ShouldUpdateBase);
			yield break;
		}
		if (oldLogicTable.LocalBaseCode < newLogicTable.BaseFileInfo.Code)
		{
			this.RunCallBack(StaticDatas.State.UpdateBase);
			yield break;
		}
		this.RunCallBack(StaticDatas.State.Normal);
	}
}
