/*
 * Holds the catalog a server sends (projects with their sub-projects, categories, info strings and
 * a base file record) together with progress codes kept on the device, and answers update
 * questions by comparing the two. DecodeString builds a table from JSON, Load and LoadNewFresh
 * read serialized copies from disk, and Merge copies the device-only fields from a loaded table
 * onto a decoded one. The Set*StateValue methods record per-sub, per-language, per-project-common
 * and per-project-PDF codes and save the table whenever they change one; the HasUpdate* methods
 * compare those codes with the server's Code. Two cached file bundles, one per sub and one per
 * project common set, feed the Get*UpdateLocal*Files lists of files whose Flag is false.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeTitans.JSon;
using DG.Tweening;

/// <summary>
/// Fields marked with both JSonMember and ProtoMember are filled from server JSON by DecodeString;
/// fields with only ProtoMember are device state that DecodeString never sets, which Merge carries
/// over and Save writes. The private fields are not serialized and act as a per-instance cache.
/// </summary>
[ProtoBuf.ProtoContract]
[JSonSerializable]
public class StaticLogicTable
{
	[JSonMember()]
	[ProtoBuf.ProtoMember(4)]
	public int MiniAppBundleCode;

	[ProtoBuf.ProtoMember(5)]
	[JSonMember()]
	public Dictionary<string, string> Info;

	/// <summary>
	/// Keyed by the project's key in the JSON object, which need not equal the ID inside each
	/// entry.
	/// </summary>
	[ProtoBuf.ProtoMember(7)]
	[JSonMember()]
	public Dictionary<string, StaticProjectTable> Projects;

	[ProtoBuf.ProtoMember(19)]
	[JSonMember()]
	public int InApproveCode;

	/// <summary>
	/// Keyed by each category's ID; stays null when the JSON "Categories" value is not an array.
	/// </summary>
	[ProtoBuf.ProtoMember(20)]
	[JSonMember()]
	public Dictionary<string, Category> Categories;

	[ProtoBuf.ProtoMember(21)]
	[JSonMember()]
	public StaticFileInfo BaseFileInfo;

	/// <summary>
	/// Device-only flag; HasUpdate*Lang read the equivalent flag from StaticDatas.Data rather than
	/// from this instance.
	/// </summary>
	[ProtoBuf.ProtoMember(8)]
	public bool BornInMainLand;

	[ProtoBuf.ProtoMember(9)]
	public bool InMainLand;

	/// <summary>
	/// Reset to 0 by ClearSaved for the "zhaozhao" project.
	/// </summary>
	[ProtoBuf.ProtoMember(13)]
	public int LocalBaseCode;

	/// <summary>
	/// Sub ID to the last recorded state code; a value equal to that sub's server Code counts as
	/// finished and blocks later writes.
	/// </summary>
	[ProtoBuf.ProtoMember(14)]
	public Dictionary<string, int> SubLocalCode;

	/// <summary>
	/// Sub ID, then language ID, to the recorded state code.
	/// </summary>
	[ProtoBuf.ProtoMember(15)]
	public Dictionary<string, Dictionary<string, int>> SubLocalLangCode;

	/// <summary>
	/// Project ID to the recorded state code of that project's "common" sub.
	/// </summary>
	[ProtoBuf.ProtoMember(16)]
	public Dictionary<string, int> ProjectCommonLocalCode;

	[ProtoBuf.ProtoMember(17)]
	public Dictionary<string, Dictionary<string, int>> ProjectCommonLocalLangCode;

	/// <summary>
	/// Project ID to the recorded state code of the project's PDF, compared with PdfFileInfo.Code.
	/// </summary>
	[ProtoBuf.ProtoMember(22)]
	public Dictionary<string, int> ProjectPDFLocalCode;

	/// <summary>
	/// Cached merged bundle for the sub named in _currentSubName; filled by CurrentVersionBundle
	/// and cleared by ClearStatic.
	/// </summary>
	private VersionFileInfoBundle _currentVersionBundle;
	private string _currentSubName;
	private string _currentProjectName;
	/// <summary>
	/// Cached merged "common" bundle for the project named in _currentProjectName.
	/// </summary>
	private VersionFileInfoBundle _currentCommonVersionBundle;


	// parse info from server
	public static StaticLogicTable DecodeString(string data)
	{
		// Built fresh on every call; only keys the JSON actually contains are set, so absent
		// sections stay null or zero.
		StaticLogicTable logicTable = new StaticLogicTable();

		try {

			JSonReader jsonReader = new JSonReader();
			object obj = jsonReader.Read(data);
			// The JSON root is expected to be an object; if it is not, dict is null and the
			// foreach throws, which the catch turns into a null result.
			var dict = obj as System.Collections.IDictionary;

			// Keys are matched exactly and case-sensitively; unknown keys are skipped without
			// error.
			foreach(var key in dict.Keys)
			{
				if((string)key == "MiniAppBundleCode")
				{
					// Convert.ToInt32 throws on a non-numeric value, and any such throw makes the
					// whole decode return null.
					logicTable.MiniAppBundleCode = Convert.ToInt32(dict[key]);
				}
				else if((string)key == "InApproveCode")
				{
					logicTable.InApproveCode = Convert.ToInt32(dict[key]);
				}
				else if((string)key == "Info")
				{
					// Created even when the value is not an object, so a present but malformed
					// "Info" yields an empty dictionary, not null.
					logicTable.Info = new Dictionary<string, string>();
					var dict2 = dict[key] as System.Collections.IDictionary;
					if(dict2 != null)
					{
						foreach(var key2 in dict2.Keys)
						{
							logicTable.Info.Add(key2.ToString(), dict2[key2].ToString());
						}
					}
				}
				else if((string)key == "BaseFileInfo")
				{
					logicTable.BaseFileInfo = new StaticFileInfo();
					var dict2 = dict[key] as System.Collections.IDictionary;
					if(dict2 != null)
					{
						foreach(var key2 in dict2.Keys)
						{
							if((string)key2 == "Code") {
								logicTable.BaseFileInfo.Code = Convert.ToInt32(dict2[key2]);
							}
							if((string)key2 == "Length") {
								logicTable.BaseFileInfo.Length = Convert.ToInt32(dict2[key2]);
							}
							if((string)key2 == "Hash") {
								logicTable.BaseFileInfo.Hash = dict2[key2].ToString();
							}
						}
					}
				}
				else if ((string)key == "Categories")
				{
					Dictionary<string, Category> dict_category = new Dictionary<string, Category>();
					// JSON arrays from the reader are handled as System.Array, and each element as
					// a dictionary.
					System.Array arr2 = dict[key] as System.Array;
					if(arr2 != null)
					{
						foreach(var dict2 in arr2)
						{
							Category _category = new Category();
							System.Collections.IDictionary dict3 = dict2 as System.Collections.IDictionary;
							_category.ID = dict3["ID"] as string;
							var visible = true;
							// Only a non-empty string value is considered; "false" gives false,
							// "TRUE" also gives false because the comparison is exact, and a
							// non-string value leaves the default true.
							if(!string.IsNullOrEmpty(dict3["IsVisible"] as string))
							{
								visible = (dict3["IsVisible"] as string) == "true";
							}
							_category.IsVisible = visible;
							_category.Albums = new Dictionary<string, Album>();
							
							System.Array albums = dict3["Albums"] as System.Array;
							if(albums != null)
							{
								foreach(var albums_pair in albums)
								{
									Album album = new Album();
									System.Collections.IDictionary dict4 = albums_pair as System.Collections.IDictionary;
									album.ID = dict4["ID"] as string;
									album.IsVisible = true;
									if(!string.IsNullOrEmpty(dict4["IsVisible"] as string))
									{
										album.IsVisible = (dict4["IsVisible"] as string) == "true";
									}
									album.Books = new Dictionary<string, Book>();
									
									System.Array books = dict4["Books"] as System.Array;
									if(books != null)
									{
										foreach(var books_pair in books)
										{
											Book book = new Book();
											System.Collections.IDictionary dict5 = books_pair as System.Collections.IDictionary;	
											book.ID = dict5["ID"] as string;
											book.IsVisible = true;
											if(!string.IsNullOrEmpty(dict5["IsVisible"] as string))
											{
												book.IsVisible = (dict5["IsVisible"] as string) == "true";
											}
											// Dictionary.Add throws on a repeated book ID, and the
											// catch below then discards the whole table.
											album.Books.Add(book.ID, book);
										}
									}
									
									_category.Albums.Add(album.ID, album);
								}
							}
							// A repeated category ID throws here in the same way; repeated album
							// IDs do so at the Add above.
							dict_category.Add(_category.ID, _category);
						}
						logicTable.Categories = dict_category;
					}
				}
				else if ((string)key == "Projects")
				{
					logicTable.Projects = new Dictionary<string, StaticProjectTable>();
					var dict2 = dict[key] as System.Collections.IDictionary;
					if(dict2 != null)
					{
						foreach(var key2 in dict2.Keys)
						{
							var _static = new StaticProjectTable();
							// The entry is stored before its fields are read, so a project whose
							// value is not an object still appears with default fields.
							logicTable.Projects[(string)key2] = _static;
							var dict3 = dict2[key2] as System.Collections.IDictionary;
							if(dict3 != null)
							{
								foreach(var key3 in dict3.Keys)
								{
									if((string)key3 == "Index")
									{
										_static.Index = Convert.ToInt32(dict3[key3]);
									}
									else if((string)key3 == "ID")
									{
										_static.ID = dict3[key3] as string;
									}
									else if((string)key3 == "ActivationID")
									{
										// A null JSON value becomes an empty string rather than
										// null; the other ID and name fields below follow the same
										// rule.
										if(dict3[key3] != null)
										{
											_static.ActivationID = dict3[key3].ToString();
										}
										else
										{
											_static.ActivationID = string.Empty;
										}
									}
									else if((string)key3 == "SubActivationID")
									{
										if(dict3[key3] != null)
										{
											_static.SubActivationID = dict3[key3].ToString();
										}
										else
										{
											_static.SubActivationID = string.Empty;
										}
									}
									else if((string)key3 == "IAPID")
									{
										if(dict3[key3] != null)
										{
											_static.IAPID = dict3[key3].ToString();
										}
										else
										{
											_static.IAPID = string.Empty;
										}
									}
									else if((string)key3 == "SubPName")
									{
										if(dict3[key3] != null)
										{
											_static.SubPName = dict3[key3].ToString();
										}
										else
										{
											_static.SubPName = string.Empty;
										}
									}
									else if((string)key3 == "OverseaPName")
									{
										if(dict3[key3] != null)
										{
											_static.OverseaPName = dict3[key3].ToString();
										}
										else
										{
											_static.OverseaPName = string.Empty;
										}
									}
									else if((string)key3 == "PurchaseURL")
									{
										if(dict3[key3] != null)
										{
											_static.PurchaseURL = dict3[key3].ToString();
										}
										else
										{
											_static.PurchaseURL = string.Empty;
										}
									}
									else if((string)key3 == "MiniAppBundleCodeForProject")
									{
										// A project-level code kept alongside the top-level
										// MiniAppBundleCode; both go through Convert.ToInt32.
										_static.MiniAppBundleCodeForProject = Convert.ToInt32(dict3[key3]);
									}
									else if((string)key3 == "HasIAP")
									{
										// Convert.ToBoolean accepts booleans, numbers and the
										// strings "True"/"False" in any case, and throws on other
										// strings.
										_static.HasIAP = Convert.ToBoolean(dict3[key3]);
									}
									else if((string)key3 == "PdfFileInfo")
									{
										// Always created when the key is present, so later code
										// reading PdfFileInfo.Code finds an object even for
										// malformed input.
										_static.PdfFileInfo = new StaticFileInfo();
										var dict4 = dict3[key3] as System.Collections.IDictionary;
										if(dict4 != null)
										{
											foreach(var key4 in dict4.Keys)
											{
												if((string)key4 == "Code") {
													_static.PdfFileInfo.Code = Convert.ToInt32(dict4[key4]);
												}
												if((string)key4 == "Length") {
													_static.PdfFileInfo.Length = Convert.ToInt32(dict4[key4]);
												}
												if((string)key4 == "Hash") {
													_static.PdfFileInfo.Hash = dict4[key4].ToString();
												}
											}
										}
									}
									else if((string)key3 == "Subs")
									{
										_static.Subs = new Dictionary<string, StaticSubTable>();
										var dict4 = dict3[key3] as System.Collections.IDictionary;
										if(dict4 != null)
										{
											foreach(var key4 in dict4.Keys)
											{
												var _subStatic = new StaticSubTable();
												// Sub tables are keyed by their JSON key;
												// GetSubTable looks them up by that key, while
												// GetProjectNameBySubID matches the inner ID.
												_static.Subs[(string)key4] = _subStatic;
												var dict5 = dict4[key4] as System.Collections.IDictionary;
												if(dict5 != null)
												{
													foreach(var key5 in dict5.Keys)
													{
														if((string)key5 == "Code")
														{
															_subStatic.Code =  Convert.ToInt32(dict5[key5]);
														}
														else if((string)key5 == "Index")
														{
															_subStatic.Index =  Convert.ToInt32(dict5[key5]);
														}
														else if((string)key5 == "ID")
														{
															_subStatic.ID =  dict5[key5] as string;
														}
														else if((string)key5 == "ActivationID")
														{
															if(dict5[key5] != null)
															{
																_subStatic.ActivationID = dict5[key5].ToString();
															}
															else
															{
																_subStatic.ActivationID = string.Empty;
															}
														}
														else if((string)key5 == "PackageID")
														{
															if(dict5[key5] != null)
															{
																_subStatic.PackageID = dict5[key5].ToString();
															}
															else
															{
																_subStatic.PackageID = string.Empty;
															}
														}
														else if((string)key5 == "IAPID")
														{
															if(dict5[key5] != null)
															{
																_subStatic.IAPID = dict5[key5].ToString();
															}
															else
															{
																_subStatic.IAPID = string.Empty;
															}
														}
														else if((string)key5 == "PDFName")
														{
															if(dict5[key5] != null)
															{
																_subStatic.PDFName = dict5[key5].ToString();
															}
															else
															{
																_subStatic.PDFName = string.Empty;
															}
														}
														else if((string)key5 == "HasLangs")
														{
															_subStatic.HasLangs =  Convert.ToBoolean(dict5[key5]);
														}
														else if((string)key5 == "MiniCode")
														{
															_subStatic.MiniCode =  Convert.ToInt32(dict5[key5]);
														}
														else if((string)key5 == "ActivateInside")
														{
															_subStatic.ActivateInside = Convert.ToBoolean(dict5[key5]);
														}
													    else if((string)key5 == "SkipPurchase")
													    {
													        _subStatic.SkipPurchase = Convert.ToBoolean(dict5[key5]);
													    }
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

			}

			// Logs projects in Index order; slots with no matching Index print as empty.
			var ids = logicTable.GetProjectsIDList();
			for(int i=0;i<ids.Length;i++)
			{
				Debug.Log("Project:"+i+"->"+ids[i]);
			}

		} catch (Exception e) {
			// Any failure while parsing lands here, so callers receive either a fully decoded
			// table or null, never a partial one.
			Debug.LogError("[HTTP ERROR]:"+e);
			return null;
		}

		return logicTable;
	}

	/// <summary>
	/// Mutates and returns `to`; the dictionaries are assigned by reference, so both tables share
	/// them afterwards. A null `to` gives null, and a null `from` returns `to` unchanged.
	/// </summary>
	public static StaticLogicTable Merge(StaticLogicTable from, StaticLogicTable to)
	{
		if(to == null) return null;
		if(from != null)
		{
			to.InMainLand = from.InMainLand;
			to.BornInMainLand = from.BornInMainLand;
			to.LocalBaseCode = from.LocalBaseCode;
			to.SubLocalCode = from.SubLocalCode;
			to.SubLocalLangCode = from.SubLocalLangCode;
			to.ProjectCommonLocalCode = from.ProjectCommonLocalCode;
			to.ProjectCommonLocalLangCode = from.ProjectCommonLocalLangCode;
			to.ProjectPDFLocalCode = from.ProjectPDFLocalCode;
		}
		return to;
	}

	public static string InfoPath
	{
		get{
			// Save and Load use this file; SaveNewFresh and LoadNewFresh use the same path with
			// ".dat" appended.
			return StaticConst.PersistentDataPath+"/info.bytes";
		}
	}

	public static StaticLogicTable Load( )
	{
		
		if (File.Exists(InfoPath))
		{
			var data = File.ReadAllBytes(InfoPath);
			var ret = new StaticLogicTable();
			// FromBytes fills ret in place; a false result is reported as null, the same as a
			// missing file.
			if(ExtendCSharp.FromBytes( data, ret ))
			{
				return ret;
			}
			return null;
		}
		return null;
	}

	public static StaticLogicTable LoadNewFresh( )
	{
		// Reads the ".dat" companion written by SaveNewFresh, leaving the main info file
		// untouched.
		if (File.Exists(InfoPath+".dat"))
		{
			var data = File.ReadAllBytes(InfoPath+".dat");
			var ret = new StaticLogicTable();
			if(ExtendCSharp.FromBytes( data, ret ))
			{
				return ret;
			}
			return null;
		}
		return null;
	}

	public static void ClearSaved(string project)
	{
		if(string.IsNullOrEmpty(project))
		{
			Debug.LogError("[ERROR] ClearSaved:"+project);
			return;
		}
		// The name is lowercased before every lookup below, so project keys must be lowercase to
		// be found.
		project = project.ToLower();
		if(project == "zhaozhao")
		{
			// For "zhaozhao" the saved common bundle is kept, and only two entries get Flag false,
			// the value that the update file lists in this class collect.
			var bundle = VersionFileInfoBundle.LoadSaved("zhaozhao", "common");
			if(bundle != null)
			{
				if(bundle.Data.ContainsKey("rawpng/ad.nz"))
				{
					bundle.Data["rawpng/ad.nz"].Flag = false;
				}
				if(bundle.Data.ContainsKey("ui.nz"))
				{
					bundle.Data["ui.nz"].Flag = false;
				}
				bundle.Save();
			}
		}
		else
		{
			// For any other project the whole "<project>_saved" folder under the persistent data
			// path is removed.
			string path  = StaticConst.PersistentDataPath+"/"+project+"_saved/";
			if(Directory.Exists(path)) {
				Directory.Delete(path, true);
			}
		}

		// Works on the table stored on disk, not on this instance, since the method is static.
		var table = Load();
		if(table == null)
		{
			table = Load();
		}
		if(table == null) return;

		// Drops the cached bundles on the loaded copy so they are rebuilt on next use.
		table.ClearStatic();

		var project_table = table.GetProjectTable(project);
		if(project_table == null) return;

		// For "zhaozhao" the server-derived data and base code are also dropped; project_table was
		// already taken, so the loops below still see its subs.
		if(project == "zhaozhao")
		{
			table.Info = null;
			table.BaseFileInfo = null;
			table.Projects = null;
			table.LocalBaseCode = 0;
		}

		// Removes recorded codes for every sub of the project, so HasUpdateLocal reports -1 for
		// them afterwards.
		var sub_project_ids = project_table.GetSubProjectIDList();
		for(int i=0;i<sub_project_ids.Length;i++)
		{
			if(table.SubLocalCode != null && table.SubLocalCode.ContainsKey(sub_project_ids[i]))
			{
				table.SubLocalCode.Remove(sub_project_ids[i]);
			}
			if(table.SubLocalLangCode != null && table.SubLocalLangCode.ContainsKey(sub_project_ids[i]))
			{
				table.SubLocalLangCode.Remove(sub_project_ids[i]);
			}
		}

		if(table.ProjectCommonLocalCode != null && table.ProjectCommonLocalCode.ContainsKey(project))
		{
			table.ProjectCommonLocalCode.Remove(project);
		}
		if(table.ProjectCommonLocalLangCode != null && table.ProjectCommonLocalLangCode.ContainsKey(project))
		{
			table.ProjectCommonLocalLangCode.Remove(project);
		}
		if(table.ProjectPDFLocalCode != null && table.ProjectPDFLocalCode.ContainsKey(project))
		{
			table.ProjectPDFLocalCode.Remove(project);
		}

		// Persisted before StaticDatas.ClearData runs.
		table.Save();

		StaticDatas.ClearData();
	}

	/// <summary>
	/// Returns the first category, in dictionary order, whose Albums contains the name; null when
	/// none does.
	/// </summary>
	public Category GetCategoryByAlbumName(string album_name)
	{
		foreach(var v in this.Categories)
		{
			if(v.Value!=null && v.Value.Albums.ContainsKey(album_name))
			{
				return v.Value;
			}
		}
		return null;
	}

	public string GetInfoValue( string key )
	{
		// Every miss (empty key, no Info, unknown key) yields an empty string, never null.
		if(string.IsNullOrEmpty(key)) return string.Empty;
		if(this.Info == null) return string.Empty;
		if(!this.Info.ContainsKey(key)) return string.Empty;
		return this.Info[key];
	}

	public int GetProjectsCount()
	{
		// Counts array slots from GetProjectsIDList, which equals the number of distinct Index
		// values, not necessarily Projects.Count.
		var ids = this.GetProjectsIDList();
		if(ids !=null) {
			return ids.Length;
		}
		return 0;
	}

	public StaticProjectTable GetProjectTable(string id)
	{
		if(string.IsNullOrEmpty(id)) return null;
		if(this.Projects == null) return null;
		if(!this.Projects.ContainsKey(id)) return null;
		return this.Projects[id];
	}

	public string GetProjectNameBySubID( string subID )
	{
		// Returns the project's dictionary key for the first sub whose inner ID matches, or null.
		if(string.IsNullOrEmpty(subID)) return null;
		if(this.Projects == null) return null;

		foreach(var kv in this.Projects)
		{
			var subs = kv.Value.Subs;
			if(subs != null)
			{
				foreach(var sub in subs)
				{
					if(sub.Value.ID == subID) {
						return kv.Key;
					}
				}	
			}
		}
		return null;
	}

	public bool IsIdInList(string pkgid, string pidlist)
	{
		if(!string.IsNullOrEmpty(pidlist))
		{
			// Entries are compared exactly with no trimming: "a,b" contains "b", but "a, b" does
			// not, because the entry is " b".
			string[] _pkgids = pidlist.Split(',');
			foreach(var _pkgid in _pkgids)
			{
				if(_pkgid == pkgid) return true;
			}
		}
		return false;
	}

	public StaticProjectTable GetProjectTableByPackageID(string pkgid)
	{
		if(string.IsNullOrEmpty(pkgid) || this.Projects == null || this.Projects.Count==0) return null;

		// Returns the project owning the first sub whose PackageID list contains pkgid.
		foreach(var proj in this.Projects.Values)
		{
			foreach(var sproj in proj.Subs.Values)
			{			
				if(IsIdInList(pkgid, sproj.PackageID)) return proj;
			}
		}
		return null;
	}

	public StaticSubTable GetSubTable(string projectID, string sub)
	{
		var project = this.GetProjectTable(projectID);
		if(project != null)
		{
			return project.GetSubProjectTable(sub);
		}
		return null;
	}

	public StaticSubTable GetSubTableByPackageID(string projectID, string pkgid)
	{
		var project = this.GetProjectTable(projectID);
		if(project != null)
		{
			var subs = project.Subs;
			foreach(var sub in subs)
			{
				// Returns the first sub of the named project whose PackageID list contains pkgid,
				// or null.
				if(IsIdInList(pkgid, sub.Value.PackageID)) return sub.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// Same search as above but takes the project table directly instead of looking it up by ID.
	/// </summary>
	public StaticSubTable GetSubTableByPackageID(StaticProjectTable project, string pkgid)
	{
		if(project != null)
		{
			var subs = project.Subs;
			foreach(var sub in subs)
			{
				if(IsIdInList(pkgid, sub.Value.PackageID)) return sub.Value;
			}
		}
		return null;
	}

	public string[] GetProjectsIDList()
	{
		if(this.Projects == null) return null;
		
		// Index to project key; when two projects share an Index, the one enumerated last wins.
		var tmp = new Dictionary<int, string>();
		foreach(var project in this.Projects)
		{
			tmp[project.Value.Index] = project.Key;
		}

		// Slots whose Index is absent stay null; for Indexes 0 and 2, the array has length 2,
		// ids[1] is null and the Index-2 project is left out.
		var ids = new string[tmp.Count];
		// Loops over the array's tmp.Count slots; an Index at or beyond that count is not listed.
		for(int i=0;i<ids.Length;i++)
		{
			if(tmp.ContainsKey(i))
			{
				ids[i] = tmp[i];
			}
		}
		tmp.Clear();
		return ids;
	}

	public void Save()
	{
		// Creates the folder if needed, then overwrites the whole file with the serialized table.
		Directory.CreateDirectory(Path.GetDirectoryName(InfoPath));
		File.WriteAllBytes(InfoPath, ExtendCSharp.ToBytes(this));
	}

	public void SaveNewFresh()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(InfoPath));
		File.WriteAllBytes(InfoPath+".dat", ExtendCSharp.ToBytes(this));
	}

	public string GetAPPURL()
	{
		// Chooses the store link key by platform name; both keys are read straight from Info.
		if(StaticConst.PlatformName == "ios")
		{
			return this.Info["AppStoreUrl"];
		}
		return this.Info["APKUrl"];
	}

	/// <summary>
	/// Each of these setters persists the whole table immediately after the change.
	/// </summary>
	public void SetBornInMainLand(bool value)
	{
		this.BornInMainLand = value;
		this.Save();
	}

	public void SetInMainLand(bool value)
	{
		this.InMainLand = value;
		this.Save();
	}

	public void SetLocalBaseCode(int value)
	{
		this.LocalBaseCode = value;
		this.Save();
	}

	public Dictionary<string, int> GetProjectCommonLangLocalStateValue(string projectID)
	{
		// Returns the stored dictionary itself when present, so changes to it alter the table;
		// otherwise a new empty one that is not stored.
		var langs = new Dictionary<string, int>();
		if(this.ProjectCommonLocalLangCode != null && this.ProjectCommonLocalLangCode.ContainsKey(projectID))
		{
			return this.ProjectCommonLocalLangCode[projectID];
		}
		return langs;
	}

	public Dictionary<string, int> GetSubLangLocalStateValue(string subID)
	{
		var langs = new Dictionary<string, int>();
		if(this.SubLocalLangCode != null && this.SubLocalLangCode.ContainsKey(subID))
		{
			return this.SubLocalLangCode[subID];
		}
		return langs;
	}

	public int GetProjectCommonLocalStateValue(string projectID)
	{
		if(this.ProjectCommonLocalCode != null && this.ProjectCommonLocalCode.ContainsKey(projectID))
		{
			return this.ProjectCommonLocalCode[projectID];
		}
		// -1 means no code has been recorded for this project.
		return -1;
	}

	public void SetProjectCommonLocalStateValue(string projectID, int state)
	{
		if(this.ProjectCommonLocalCode == null)
		{
			this.ProjectCommonLocalCode = new Dictionary<string, int>();
		}

		// The project's "common" sub supplies the server Code used to judge completion.
		var sub = this.GetSubTable(projectID, "common");
		if(sub == null)
		{
			Debug.LogError("[Error]:SetProjectCommonLocalStateValue: "+projectID);
			return;
		}

		// Once the stored value equals the server Code, writes are ignored: with Code 5 and stored
		// 5, a state of 3 is logged and dropped; with stored 3, a state of 5 is written and saved.
		if(this.ProjectCommonLocalCode.ContainsKey(projectID) && this.ProjectCommonLocalCode[projectID] == sub.Code)
		{
			if(state != sub.Code)
			{
				Debug.Log("[Info]:SetProjectCommonLocalStateValue IsFinish: "+projectID);
			}
			return;
		}

		this.ProjectCommonLocalCode[projectID] = state;
		Save();
	}

	public void SetProjectCommonLocalLangStateValue(string projectID, string langID, int state)
	{
		if(this.ProjectCommonLocalLangCode == null)
		{
			// The outer and inner dictionaries are created before the sub check, so they may exist
			// in memory even when nothing is saved.
			this.ProjectCommonLocalLangCode = new Dictionary<string, Dictionary<string, int>>();
		}
		if(!this.ProjectCommonLocalLangCode.ContainsKey(projectID))
		{
			this.ProjectCommonLocalLangCode[projectID] = new Dictionary<string, int>();
		}

		var sub = this.GetSubTable(projectID, "common");
		if(sub == null)
		{
			Debug.LogError("[Error]:SetProjectCommonLocalLangStateValue: "+projectID+"-"+langID);
			return;
		}

		// Same completion rule as the project-level setter, applied per language.
		if(this.ProjectCommonLocalLangCode[projectID].ContainsKey(langID) && this.ProjectCommonLocalLangCode[projectID][langID] == sub.Code)
		{
			if(state != sub.Code)
			{
				Debug.Log("[Info]:SetProjectCommonLocalLangStateValue IsFinish: "+projectID+"-"+langID);
			}
			return;
		}

		this.ProjectCommonLocalLangCode[projectID][langID] = state;
		Save();
	}

	/// <summary>
	/// Keyed by sub ID alone; -1 when nothing has been recorded.
	/// </summary>
	public int GetLocalStateValue(string subID)
	{
		if(this.SubLocalCode != null && this.SubLocalCode.ContainsKey(subID))
		{
			return this.SubLocalCode[subID];
		}
		return -1;
	}

	public void SetLocalStateValue(string mainID, string subID, int state)
	{
		if(this.SubLocalCode == null)
		{
			this.SubLocalCode = new Dictionary<string, int>();
		}

		// mainID is only used to find the sub's server Code; the stored code is keyed by subID
		// alone.
		var sub = this.GetSubTable(mainID, subID);
		if(sub == null)
		{
			Debug.LogError("[Error]:SetLocalStateValue: "+mainID+"-"+subID);
			return;
		}

		if(this.SubLocalCode.ContainsKey(subID) && this.SubLocalCode[subID] == sub.Code)
		{
			if(state != sub.Code)
			{
				Debug.Log("[Info]:SetLocalStateValue IsFinish: "+mainID+"-"+subID);
			}
			return;
		}

		this.SubLocalCode[subID] = state;
		Save();
	}

	public void SetLocalLangStateValue(string mainID, string subID, string langID, int state)
	{
		if(this.SubLocalLangCode == null)
		{
			this.SubLocalLangCode = new Dictionary<string, Dictionary<string, int>>();
		}
		if(!this.SubLocalLangCode.ContainsKey(subID))
		{
			this.SubLocalLangCode[subID] = new Dictionary<string, int>();
		}
		
		var sub = this.GetSubTable(mainID, subID);
		if(sub == null)
		{
			Debug.LogError("[Error]:SetLocalLangStateValue: "+mainID+"-"+subID+"-"+langID);
			return;
		}

		if(this.SubLocalLangCode[subID].ContainsKey(langID) && this.SubLocalLangCode[subID][langID] == sub.Code)
		{
			if(state != sub.Code)
			{
				Debug.Log("[Info]:SetLocalLangStateValue IsFinish: "+mainID+"-"+subID+"-"+langID);
			}
			return;
		}

		this.SubLocalLangCode[subID][langID] = state;
		Save();
	}

	/// <summary>
	/// Returns -1 when no code was recorded, 1 when the server Code is higher (stored 3, Code 5),
	/// and 0 otherwise, including when the common sub is missing.
	/// </summary>
	public int HasUpdateCommonLocal(string projectID)
	{
		var local_code = GetProjectCommonLocalStateValue(projectID);
		if(local_code < 0)
		{
			return -1;
		}
		var sub = this.GetSubTable(projectID, "common");
		if(sub != null && sub.Code > local_code)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Returns only languages needing work: -1 for a negative stored code, 1 for one below the
	/// server Code; up-to-date languages are omitted.
	/// </summary>
	public Dictionary<string, int> HasUpdateCommonLocalLang(string projectID)
	{
		var sub = this.GetSubTable(projectID, "common");
		var rets = new Dictionary<string, int>();
		if(!sub.HasLangs)
		{
			return rets;
		}
		
		if(this.ProjectCommonLocalLangCode != null && this.ProjectCommonLocalLangCode.ContainsKey(projectID))
		{
			var local_code = this.ProjectCommonLocalLangCode[projectID];

			foreach(var kv in local_code)
			{
				if(kv.Value < 0)
				{
					rets.Add(kv.Key, -1);
				}
				else if(sub.Code > kv.Value)
				{
					rets.Add(kv.Key, 1);
				}
			}
		}
		else
		{
			// With no record for the project, suggests a single language, "cn" or "en" by the
			// global BornInMainLand flag, marked -1.
			var nextLangID = StaticDatas.Data.BornInMainLand ? "cn":"en";
			rets.Add(nextLangID, -1);
		}
		return rets;
	}

	

	/// <summary>
	/// Same -1/1/0 result as HasUpdateCommonLocal, using the sub's own recorded code and server
	/// Code.
	/// </summary>
	public int HasUpdateLocal(string projectID, string subID)
	{
		var local_code = GetLocalStateValue(subID);
		if(local_code < 0)
		{
			return -1;
		}
		var sub = this.GetSubTable(projectID, subID);
		if(sub != null && sub.Code > local_code)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Same per-language rules as HasUpdateCommonLocalLang, keyed by the sub ID.
	/// </summary>
	public Dictionary<string, int> HasUpdateLocalLang(string projectID, string subID)
	{
		var sub = this.GetSubTable(projectID, subID);
		var rets = new Dictionary<string, int>();
		if(!sub.HasLangs)
		{
			return rets;
		}

		if(this.SubLocalLangCode != null && this.SubLocalLangCode.ContainsKey(subID))
		{
			var local_code = this.SubLocalLangCode[subID];

			foreach(var kv in local_code)
			{
				if(kv.Value < 0)
				{
					rets.Add(kv.Key, -1);
				}
				else if(sub.Code > kv.Value)
				{
					rets.Add(kv.Key, 1);
				}
			}
		}
		else
		{
			var nextLangID = StaticDatas.Data.BornInMainLand ? "cn":"en";
			rets.Add(nextLangID, -1);
		}
		return rets;
	}
	

	/// <summary>
	/// Forces the next CurrentVersionBundle and CurrentCommonVersionBundle calls to reload from
	/// disk.
	/// </summary>
	public void ClearStatic() 
	{
		this._currentVersionBundle = null;
		this._currentSubName = null;
		this._currentProjectName = null;
		this._currentCommonVersionBundle = null;
	}

	/// <summary>
	/// Writes the cached sub bundle if one is loaded; does nothing otherwise.
	/// </summary>
	public void SaveVersionBundle()
	{
		if(this._currentVersionBundle != null)
		{
			this._currentVersionBundle.Save();
		}
	}

	public void SaveCommonVersionBundle()
	{
		if(this._currentCommonVersionBundle != null)
		{
			this._currentCommonVersionBundle.Save();
		}
	}

	/// <summary>
	/// The cache key is the sub ID alone; projectID only matters when the bundle is loaded. The
	/// bundle from LoadRaw is merged with the saved one, and the result is saved at once and
	/// cached.
	/// </summary>
	public VersionFileInfoBundle CurrentVersionBundle(string projectID, string subID)
	{
		if(this._currentSubName != subID)
		{
			this._currentVersionBundle = null; // clear cache
		}
		if(this._currentVersionBundle == null)
		{
			var bundle = VersionFileInfoBundle.LoadRaw(projectID, subID);
			if(bundle == null)
			{
				Debug.LogError("ERROR: miss bundle version:"+projectID+"->"+subID);
				// The cache stays empty, so the next call tries the load again.
				return null;
			}
			var saved = VersionFileInfoBundle.LoadSaved(projectID, subID);
			this._currentVersionBundle = VersionFileInfoBundle.Merge(saved, bundle);
			this._currentVersionBundle.Save();
			// The name is set only after a successful load, so a failed load never leaves a name
			// without a bundle.
			this._currentSubName = subID;
		}
		return this._currentVersionBundle;
	}

	/// <summary>
	/// Same load, merge and save steps as CurrentVersionBundle, for the project's "common" sub,
	/// cached per project ID.
	/// </summary>
	public VersionFileInfoBundle CurrentCommonVersionBundle(string projectID)
	{
		if(this._currentProjectName != projectID)
		{
			this._currentCommonVersionBundle = null; // clear cache
		}
		if(this._currentCommonVersionBundle == null)
		{
			var bundle = VersionFileInfoBundle.LoadRaw(projectID, "common");
			if(bundle == null)
			{
				Debug.LogError("ERROR: miss common bundle version:"+projectID);
				return null;
			}
			var saved = VersionFileInfoBundle.LoadSaved(projectID, "common");
			this._currentCommonVersionBundle = VersionFileInfoBundle.Merge(saved, bundle);
			this._currentCommonVersionBundle.Save();
			this._currentProjectName = projectID;
		}
		return this._currentCommonVersionBundle;
	}

	/// <summary>
	/// Lists the language files of the cached sub bundle whose Flag is false; empty when the bundle
	/// or language is missing.
	/// </summary>
	public Dictionary<string, VersionFileInfo> GetUpdateLocalLangFiles(string projectID, string subID, string langID)
	{
		var bundle = this.CurrentVersionBundle(projectID, subID);
		var ret = new Dictionary<string, VersionFileInfo>();

		if(bundle == null)
		{
			return ret;
		}
		if(bundle.LangData == null || !bundle.LangData.ContainsKey(langID))
		{
			return ret;
		}

		foreach(var file in bundle.LangData[langID])
		{
			if(!file.Value.Flag)
			{
				ret[file.Key] = file.Value;
			}
		}
		Debug.LogWarning("GetUpdateLocalLangFiles:"+projectID+"->"+subID+"->"+langID+":"+ret.Count);
		return ret;
	}

	/// <summary>
	/// Lists every file of the sub bundle whose Flag is false, keyed by its bundle key.
	/// </summary>
	public Dictionary<string, VersionFileInfo> GetUpdateLocalFiles(string projectID, string subID)
	{
		var bundle = this.CurrentVersionBundle(projectID, subID);
		var ret = new Dictionary<string, VersionFileInfo>();

		if(bundle == null)
		{
			return ret;
		}

		foreach(var file in bundle.Data)
		{
			if(!file.Value.Flag)
			{
				ret[file.Key] = file.Value;
			}
		}
		Debug.LogWarning("GetUpdateLocalFiles:"+projectID+"->"+subID+":"+ret.Count);
		return ret;
	}

	/// <summary>
	/// Same filter over the project's common bundle.
	/// </summary>
	public Dictionary<string, VersionFileInfo> GetCommonUpdateLocalFiles(string projectID)
	{
		var bundle = this.CurrentCommonVersionBundle(projectID);
		var ret = new Dictionary<string, VersionFileInfo>();
		
		if(bundle == null)
		{
			return ret;
		}
		
		foreach(var file in bundle.Data)
		{
			if(!file.Value.Flag)
			{
				ret[file.Key] = file.Value;
			}
		}
		Debug.LogWarning("GetCommonUpdateLocalFiles:"+projectID+":"+ret.Count);
		return ret;
	}

	/// <summary>
	/// Same filter over one language of the project's common bundle.
	/// </summary>
	public Dictionary<string, VersionFileInfo> GetCommonUpdateLocalLangFiles(string projectID, string langID)
	{
		var bundle = this.CurrentCommonVersionBundle(projectID);
		var ret = new Dictionary<string, VersionFileInfo>();
		
		if(bundle == null)
		{
			return ret;
		}
		if(bundle.LangData == null || !bundle.LangData.ContainsKey(langID))
		{
			return ret;
		}
		
		foreach(var file in bundle.LangData[langID])
		{
			if(!file.Value.Flag)
			{
				ret[file.Key] = file.Value;
			}
		}
		Debug.LogWarning("GetCommonUpdateLocalLangFiles:"+projectID+"->"+langID+":"+ret.Count);
		return ret;
	}


	/// <summary>
	/// -1 when no PDF code has been recorded for the project.
	/// </summary>
	public int GetProjectPDFLocalStateValue(string projectID)
	{
		if(this.ProjectPDFLocalCode != null && this.ProjectPDFLocalCode.ContainsKey(projectID))
		{
			return this.ProjectPDFLocalCode[projectID];
		}
		return -1;
	}
	
	public void SetProjectPDFLocalStateValue(string projectID, int state)
	{
		if(this.ProjectPDFLocalCode == null)
		{
			this.ProjectPDFLocalCode = new Dictionary<string, int>();
		}
		
		var sub = this.GetProjectTable(projectID);
		if(sub == null)
		{
			Debug.LogError("[Error]:SetProjectPDFLocalStateValue: "+projectID);
			return;
		}

		// Completion is judged against the project's PdfFileInfo.Code, with the same
		// ignore-once-finished rule as the other setters.
		if(this.ProjectPDFLocalCode.ContainsKey(projectID) && this.ProjectPDFLocalCode[projectID] == sub.PdfFileInfo.Code)
		{
			if(state != sub.PdfFileInfo.Code)
			{
				Debug.Log("[Info]:SetProjectPDFLocalStateValue IsFinish: "+projectID);
			}
			return;
		}
		
		this.ProjectPDFLocalCode[projectID] = state;
		Save();
	}

}
