/*
 * Gathers static helpers used across the app: start-up resource extraction and a one-time cleanup
 * per bundle code, screen capture, project folder size and deletion, I2 localization, transform
 * resets, protobuf-plus-BZip2 serialization, zip extraction, local resource version checks,
 * camera, microphone and base UI start-up. Long work runs as coroutines on the Pumps singleton or
 * as PumpsLow thread jobs, and results come back through delegate callbacks rather than return
 * values. Shared static state includes the history list, the single WebCamTexture, and the counter
 * and end delegate that StartBase, OnBaseInit and InitBaseUI use to tell when all five start-up
 * steps are done. VersionPreClear leads to CheckSavedInLocalFlag, which can run ExtractFirst,
 * which unpacks through UnZipFile and UnZipBytes.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using ICSharpCode.SharpZipLib.BZip2;
using ProtoBuf;
using ProtoBuf.Meta;
using IndieYP;
using DG.Tweening;
using Assets.Scripts.Common.Manager.Asset;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ICSharpCode.SharpZipLib.Zip;
using LuaInterface;

static public class ExtendCSharp
{

	private static LuaFunction fun;
	#region CheckSaved
	/// <summary>
	/// Returns false, so CheckSavedInLocalFlag takes its else branch and reports success without
	/// extracting anything.
	/// </summary>
	public static bool IsSavedInLocal(){
		return false;
	}
	/// <summary>
	/// Either extracts the bundled base archive on the named "EXTRACTFIRST" pump and reports that
	/// result, or calls nextDelegate(true) straight away; a null delegate is allowed in both paths.
	/// </summary>
	public static void CheckSavedInLocalFlag(BoolDelegate nextDelegate){
		if(ExtendCSharp.IsSavedInLocal()){
			MonoBehaviourSingleton<Pumps>.Get("EXTRACTFIRST").Run(ExtractFirst(nextDelegate));
		}else{
			if(nextDelegate!=null)
				nextDelegate(true);
		}
	}

	/// <summary>
	/// Reads base.bytes from the streaming assets folder for the current platform, stores it as a
	/// temporary "dump" file, unzips it into the persistent data path and deletes the dump before
	/// reporting the unzip result.
	/// </summary>
	static IEnumerator ExtractFirst(BoolDelegate nextDelegate){
		Debug.Log("ExtractFirst");
		string url = StaticConst.StreamingAssetsPath + "/" + StaticConst.PlatformName + "/base.bytes";

		if(Application.isEditor || Application.platform==RuntimePlatform.IPhonePlayer){
			url = "file://" + url;
		}
		WWW www = new WWW(url);
		while(!www.isDone) {
			yield return null;
		}
		// A load error or an empty payload reports false and stops the coroutine before anything
		// is written to disk.
		if (!String.IsNullOrEmpty(www.error)) {
			Debug.LogError(www.error);
			if(nextDelegate!=null)
				nextDelegate(false);
			yield break;
		}
		byte[] data = www.bytes;

		if(data==null || data.Length==0){
			Debug.LogError("[ExtractFirst]: empty data:"+url);
			if(nextDelegate!=null)
				nextDelegate(false);
			yield break;
		}
		File.WriteAllBytes(StaticConst.PersistentDataPath + "/dump",data);
		www.Dispose ();	
		// UnZipFile reads from the dump file, so the file has to be written first and may only be
		// deleted after the unzip returns.
		bool state = UnZipFile(StaticConst.PersistentDataPath,StaticConst.PersistentDataPath + "/dump",null);
		File.Delete(StaticConst.PersistentDataPath + "/dump");
		if(nextDelegate!=null)
			nextDelegate(state);
	}

	/// <summary>
	/// Runs a one-time reset keyed by "BB_" plus the bundle code: the first launch with a new
	/// bundle code clears saved data, re-reads the profile and the old activation flag, deletes
	/// three cached subfolders and re-extracts; later launches skip straight to nextDelegate.
	/// </summary>
	public static void VersionPreClear(VoidDelegate nextDelegate){
		if (!PlayerPrefs.HasKey ("BB_" + StaticConst.BundleCode)) {
			Debug.LogError("------>>VersionPreClear:"+StaticConst.PlatformName);
			StaticLogicTable.ClearSaved("zhaozhao");
			Utils.ReadProfile ();
			ReadOldActivation ();

			if(Directory.Exists(StaticConst.PersistentDataPath+"/zhaozhao/zhaozhao")){
				Directory.Delete(StaticConst.PersistentDataPath+"/zhaozhao/zhaozhao",true);
			}
			if(Directory.Exists(StaticConst.PersistentDataPath+"/zhaozhao/ui")){
				Directory.Delete(StaticConst.PersistentDataPath+"/zhaozhao/ui",true);
			}
			if(Directory.Exists(StaticConst.PersistentDataPath+"/zhaozhao/rawpng")){
				Directory.Delete(StaticConst.PersistentDataPath+"/zhaozhao/rawpng",true);
			}
			// The flag is set whatever isExtractOK is, so the reset does not repeat on the next
			// launch even if the extraction failed.
			CheckSavedInLocalFlag((isExtractOK)=>{
				PlayerPrefs.SetInt("BB_"+StaticConst.BundleCode,1);

				if(nextDelegate!=null)
					nextDelegate();
			});

		}
		else if (nextDelegate != null)
			nextDelegate ();
	}
	#endregion

	#region CrossPlatfom
	#region Screenshot
	/// <summary>
	/// Copies a width by height rectangle centred on the screen into texture2D; a null texture
	/// reports false at once, otherwise the result arrives after the frame ends.
	/// </summary>
	public static void CaptureScreenRect(Texture2D texture2D,int width,int height,BoolDelegate boolDelegate){
		if(texture2D==null){
			if(boolDelegate!=null)
				boolDelegate(false);

			return ;
		}
		MonoBehaviourSingleton<Pumps>.Get().Run(CaptureImageBufferCore(texture2D,width,height,boolDelegate));
	}
	static IEnumerator CaptureImageBufferCore(Texture2D texture2D,int width, int height,BoolDelegate boolDelegate){
		// Reading pixels has to wait until the frame has finished rendering, otherwise the buffer
		// would not yet hold this frame's image.
		yield return new WaitForEndOfFrame();
		// The rectangle is centred with integer division: on a 1920x1080 screen with width 800 and
		// height 600 the origin is (960-400, 540-300) = (560, 240).
		texture2D.ReadPixels(new Rect(Screen.width/2-width/2, Screen.height/2-height/2, width,height), 0, 0);		
		texture2D.Apply();

		if(boolDelegate!=null)
			boolDelegate(true);
	}
	#endregion
	#region File

	/// <summary>
	/// Appends a time value as a "t" query parameter so each request URL differs; "&amp;" is used
	/// when the URL already has a query, e.g. "a?x=1" becomes "a?x=1&amp;t=..." and "a" becomes
	/// "a?t=...".
	/// </summary>
	public static string ConvertUrl(string url){
		TimeSpan interval = DateTime.Now-new DateTime(1970,1,1);
		if(url.IndexOf("?")>=0){
			url+="&t="+interval;	
		}else{
			url+="?t="+interval;	
		}
		return url;
	}
	#endregion

	#region Delete
	
	/// <summary>
	/// Clears the project's saved table entries first, then deletes its persistent folder on a
	/// worker thread and calls endDelegate from the second callback once the deletion job has run.
	/// </summary>
	public static void PurgeProject(string project,VoidDelegate endDelegate){
		StaticLogicTable.ClearSaved(project);
		
		Singleton<PumpsLow>.Instance.Init();
		Singleton<PumpsLow>.Instance.RunOnThread(()=>{
			string savedpath = StaticConst.PersistentDataPath + "/"+project+"/";
			if(Directory.Exists(savedpath)){
				Directory.Delete(savedpath,true);
			}
		},()=>{
			if(endDelegate!=null)
				endDelegate();
		});
	}

	#endregion

	#region deviceInfo
	
	public static string GetPlatform(){
		Debug.Log (WWW.EscapeURL(SystemInfo.deviceModel));
		return WWW.EscapeURL(SystemInfo.deviceModel);
	}

	/// <summary>
	/// Builds "deviceName:..;deviceModel:..;deviceType:..;osName:.." and URL-escapes the whole
	/// string so it can be sent as one query value.
	/// </summary>
	public static string GetDeviceInfo(){
		string deviceName=SystemInfo.deviceName;
		string deviceModel=SystemInfo.deviceModel;
		string deviceType=SystemInfo.deviceType.ToString();
		string osName=SystemInfo.operatingSystem;
		string info = string.Format("deviceName:{0};deviceModel:{1};deviceType:{2};osName:{3}",deviceName,deviceModel,deviceType,osName);
		return WWW.EscapeURL(info);
	}
	
	#endregion
	#region EnumSize
	
	/// <summary>
	/// Sums the sizes of every file under the project folder, subfolders included, on a worker
	/// thread and hands the total and project name back through RunOnMain; a missing or empty
	/// folder yields 0.
	/// </summary>
	public static void EnumProjectSize(string project,IntStringDelegate endDelegate){
		Singleton<PumpsLow>.Instance.Init();
		Singleton<PumpsLow>.Instance.RunOnThread(()=>{
			string savedpath = StaticConst.PersistentDataPath + "/"+project+"/";
			DirectoryInfo dir = new DirectoryInfo(savedpath);
			long totalSize = 0;
			if(dir.Exists){
				FileInfo[] files = dir.GetFiles("*.*",SearchOption.AllDirectories);
				if(files.Length!=0){
					for(int i=0;i<files.Length;i++){
						totalSize+=files[i].Length;
					}
				}
			}
			
			Singleton<PumpsLow>.Instance.RunOnMain(()=>{
				if(endDelegate!=null)
					endDelegate((int)totalSize,project);
			});			
		});
	}

	public static bool IsFileExists(string path){
		return File.Exists (path);
	}

	public static bool IsDirExists(string path){
		return Directory.Exists (path);
	}
	
	#endregion
	
	#endregion


	#region 阿拉伯

	/// <summary>
	/// Extension form of GetTerm, so a term key can be translated with key.ToLang().
	/// </summary>
	public static string ToLang(this string input)
	{

		return  GetTerm(input);
	}

	#endregion
	#region Anim
	/// <summary>
	/// Drives the Animator through its integer parameter "statu"; the object must carry an Animator
	/// component.
	/// </summary>
	public static void Anim(GameObject obj,int statu){
		obj.transform.GetComponent <Animator>().SetInteger("statu",statu);
	}

	#endregion
	#region UnloadAll
	/// <summary>
	/// Unloads assets that no longer have references, then runs a managed garbage collection to
	/// reclaim the memory freed by that.
	/// </summary>
	public static void UnloadAll(){
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}
	#endregion
	#region I2
	public static string GetTerm(string finalTerm)
	{

		return I2.Loc.LocalizationManager.GetTermTranslation(finalTerm);
	}

	public static string GetTermByLang(string finalTerm,string lang)
	{

		return I2.Loc.LocalizationManager.GetTermTranslationForItem(finalTerm,lang);
	}

	public static string GetLang()
	{
		return I2.Loc.LocalizationManager.CurrentLanguage;
	}

	/// <summary>
	/// True until something stores the "FirstRun" key in PlayerPrefs; this method only reads it.
	/// </summary>
	public static bool isFirstRun()
	{		
	return !PlayerPrefs.HasKey("FirstRun");
	}

	public static void SetLang(string value)
	{
		I2.Loc.LocalizationManager.CurrentLanguage = value;
	}

	#endregion
	#region AmbientColor
	/// <summary>
	/// Stores the background colour as "r/g/b" in PlayerPrefs, writing a default colour and
	/// background name the first time, and parses the three floats around the first and last slash.
	/// </summary>
	public static UnityEngine.Color GetBackgroundColor(){
		if(!PlayerPrefs.HasKey("backgroundColor")){

			PlayerPrefs.SetString("backgroundColor","0.97/0.96/0.94");

			PlayerPrefs.SetString("backgroundName","001");
		}
		string str = PlayerPrefs.GetString("backgroundColor");
		// With "0.97/0.96/0.94" the first slash is at 4 and the last at 9, so red is
		// Substring(0,4), green is Substring(5,4) and blue is Substring(10,4).
		float floatr = float.Parse(str.Substring(0,str.IndexOf("/")));
		float floatg = float.Parse(str.Substring(str.IndexOf("/")+1,str.LastIndexOf("/")-str.IndexOf("/")-1));
		float floatb = float.Parse(str.Substring(str.LastIndexOf("/")+1,str.Length-str.LastIndexOf("/")-1));
		return new UnityEngine.Color(floatr,floatg,floatb);

	}
	#endregion
	#region CreateTexture
	public static RenderTexture CreateTexture(int texWidth,int texHeight,int depth){
		return new RenderTexture(texWidth,texHeight,depth);
	}
	#endregion
	#region MD5
	/// <summary>
	/// Returns the MD5 digest as 32 upper-case hex characters, two per byte.
	/// </summary>
	public static string MD5Hash(this byte[] input){
		MD5 md5= MD5.Create();
		byte[] inputdata = md5.ComputeHash(input);
		
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < inputdata.Length; i++)
		{
			sb.Append(inputdata[i].ToString("x2").ToUpper());
		}

		return sb.ToString();
	}

	/// <summary>
	/// Null input never matches; otherwise the hex digests are compared without regard to case, so
	/// a lower-case expected hash also matches.
	/// </summary>
	public static bool HashMatched(this byte[] input,string hash){
		if(input==null)
			return false;

		string inputdata = MD5Hash(input);
		
		return String.Compare(inputdata, hash, StringComparison.OrdinalIgnoreCase) == 0;
	}

	#endregion

	#region Vector3
	public static Vector3 WorldToLocal(Transform transform,Vector3 world) {
		// MultiplyPoint3x4 applies translation as well as rotation and scale, so the result is the
		// point in the transform's local space.
		return transform.worldToLocalMatrix.MultiplyPoint3x4(world);
	}
	#endregion
	#region DumpGameObject
	/// <summary>
	/// Clones refObject and resets the clone's rotation, position and scale; the clone goes under
	/// the given parent, or else under the source's own parent, or else to the scene root at the
	/// world origin.
	/// </summary>
	public static GameObject DumpGameObjectIdentityWithParent(this GameObject refObject,Transform parent){
		if(refObject == null){
			Debug.LogError("[error] DumpGameObjectIdentityWithParent miss refObject");
			return null;
		}

		GameObject go = (GameObject) UnityEngine.Object.Instantiate(refObject, Vector3.zero, Quaternion.identity);
		if(parent!=null){
			go.transform.SetParent(parent);
			go.transform.localRotation = Quaternion.identity;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
		}else{
			Transform parenttr = refObject.transform.parent;
			go.transform.SetParent(parenttr);
			if(parenttr!=null){
				go.transform.localRotation = Quaternion.identity;
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
			}else{
				go.transform.rotation = Quaternion.identity;
				go.transform.position = Vector3.zero;
				go.transform.localScale = Vector3.one;
			}
		}
		return go;
	}
	/// <summary>
	/// Moves the object itself rather than a copy, then resets its local pose because SetParent
	/// keeps the world pose by default; with a null parent it is detached and placed at the world
	/// origin.
	/// </summary>
	public static void SetGameObjectIdentityWithParent(this GameObject refObject,Transform parent){
		if(refObject == null){
			Debug.LogError("[error] SetGameObjectIdentityWithParent miss refObject");
			return;
		}
		if(parent!=null){
			refObject.transform.SetParent(parent);
			refObject.transform.localRotation = Quaternion.identity;
			refObject.transform.localPosition = Vector3.zero;
		}else{
			refObject.transform.SetParent(null);
			refObject.transform.rotation = Quaternion.identity;
			refObject.transform.position = Vector3.zero;
		}
		refObject.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Same as SetGameObjectIdentityWithParent, but the local scale saved beforehand is written
	/// back after the reset to one.
	/// </summary>
	public static void SetGameObjectNoScaleWithParent(GameObject refObject,Transform parent){
		if(refObject == null){
			Debug.LogError("[error] SetGameObjectIdentityWithParent miss refObject");
			return;
		}
		Vector3 scalesave = refObject.transform.localScale;
		SetGameObjectIdentityWithParent(refObject,parent);
		refObject.transform.localScale = scalesave;
	}
	#endregion

	#region Serialize
	/// <summary>
	/// Decompresses BZip2 bytes and merges the protobuf data into the existing outInstance, so
	/// fields missing from the data keep their current values; returns false for null input or any
	/// exception during decoding.
	/// </summary>
	public static bool FromBytes<T>(this byte[] dataBytes,T outInstance) where T:class{
		if(dataBytes==null){
			return false;
		}
		try{
		  using(MemoryStream ms = new MemoryStream(dataBytes))
			{
				MemoryStream output = new MemoryStream();
				// false keeps the streams open after BZip2 finishes, so output can be rewound and
				// read for the merge.
				BZip2.Decompress(ms,output,false);
				output.Seek(0,SeekOrigin.Begin);
				Serializer.Merge<T>(output,outInstance);
				output.Dispose();
			}
		}
		catch(Exception e){
			Debug.LogWarning("[EXCEPTION] convert:"+typeof(T));
			return false;
		}
		return true;
	}

	/// <summary>
	/// Decodes an Info2 whose lists I1 and T2 are paired by index, decompresses each T2 blob on its
	/// own with BZip2 and maps the I1 name to the plain bytes; a repeated name keeps the last blob.
	/// </summary>
	public static Dictionary<string,byte[]> FromBytes1(this byte[] dataBytes){
		Assets.Scripts.Common.Manager.Asset.Info2 result = new Assets.Scripts.Common.Manager.Asset.Info2();
		FromBytes(dataBytes,result);
		Dictionary<string,byte[]> resultdic = new Dictionary<string,byte[]>();
		for(int i=0;i<result.I1.Count;i++){
			MemoryStream ms = new MemoryStream();
			using(MemoryStream output = new MemoryStream(result.T2[i]))
			{
				BZip2.Decompress(output,ms,false);
				ms.Seek(0,SeekOrigin.Begin);
			}
			resultdic[result.I1[i]] = ms.ToArray();
		}
		return resultdic;
	}
	/// <summary>
	/// Inverse of FromBytes: serializes with protobuf into memory, rewinds, and BZip2-compresses
	/// with block size 3 into the returned array.
	/// </summary>
	public static byte[] ToBytes<T>(this T input){
		MemoryStream outFile = new MemoryStream();

		
		using(MemoryStream ms = new MemoryStream())
		{
			
			
			Serializer.Serialize(ms,input);
			// The serialized stream must be rewound before compression, otherwise the compressor
			// would start reading at its end.
			ms.Seek(0,SeekOrigin.Begin);

			BZip2.Compress(ms,outFile,false,3);
		}

		return outFile.ToArray();
	}
	#endregion

	#region ABLoader

	/// <summary>
	/// Loads a prefab from Resources and instantiates it at the origin; the "(Clone)" suffix is
	/// stripped so "Panel(Clone)" becomes "Panel" and the object can be found by its prefab name.
	/// </summary>
	public static GameObject LoadGameobject(string path){
		GameObject obj = Resources.Load (path) as GameObject;
		if (obj == null) {
			Debug.LogError ("[ERROR]LoadGameobject missed: " + path);
			return null;
		}
		obj = (GameObject)GameObject.Instantiate(obj,Vector3.zero,Quaternion.identity);
		obj.name = obj.name.Replace ("(Clone)",string.Empty);
		return obj;

	}

	/// <summary>
	/// Reuses or adds a FixedPointRawPNGPicker, initialises it with the asset name and the auto
	/// flag, and only then sets the load-end callback.
	/// </summary>
	public static FixedPointRawPNGPicker SetRawTexture(this GameObject target, string abname, bool auto = false, GameObjectDelegate callback=null)
	{
		FixedPointRawPNGPicker fptexture = target.GetComponent<FixedPointRawPNGPicker> ();
		if (fptexture == null)
			fptexture = target.AddComponent<FixedPointRawPNGPicker> ();
		if (fptexture == null) {
			UnityEngine.Debug.LogError("[ERROR]set texture@" + target + " is not RawImage!!");
			return null;
		}
		fptexture.Init(abname,auto);
		fptexture.LoadEndDelegate = callback;
		return fptexture;
	}

	public static void ClearRawTexture(this GameObject target)
	{
		FixedPointRawPNGPicker fptexture = target.GetComponent<FixedPointRawPNGPicker> ();
		if (fptexture != null) {
			fptexture.Uninit();
		}
	}

	/// <summary>
	/// Same pattern as SetRawTexture for sprites: reuse or add the picker, Init, then attach the
	/// callback.
	/// </summary>
	public static FixedPointSpritePicker SetSprite(this GameObject target, string abname,bool auto,GameObjectDelegate callback=null)
	{
		FixedPointSpritePicker sprite = target.GetComponent<FixedPointSpritePicker>();
		if (sprite == null)
		{
			sprite = target.AddComponent<FixedPointSpritePicker>();
		}

		if (sprite == null) {
			UnityEngine.Debug.LogError("[ERROR]set sprite@" + target + " is not Image!!");
		}
		sprite.Init(abname,auto);
		sprite.LoadEndDelegate = callback;
		return sprite;
	}

	public static void ClearSprite(this GameObject target)
	{
		FixedPointSpritePicker fptexture = target.GetComponent<FixedPointSpritePicker> ();
		if (fptexture != null) {
			fptexture.Uninit();
		}
	}
	#endregion

	#region Scene
	/// <summary>
	/// Toggles the blur image effect on the camera, if it has one, to show or hide the blurred
	/// scene look.
	/// </summary>
	public static void Scencefuzzy(Camera camera,bool b){
		ImageEffect_BlurBox blurbox = camera.GetComponent<ImageEffect_BlurBox>();
		if (blurbox != null)
			blurbox.enabled = b;
	}

	/// <summary>
	/// Loads whichever of the two loading scenes is not already open: if a scene named "loading" is
	/// loaded, "loading2" is loaded instead, and vice versa.
	/// </summary>
	public static IEnumerator GapLoading(){
		bool loading = false;
		for(int i=0;i<SceneManager.sceneCount;i++){
			Scene scene = SceneManager.GetSceneAt(i);
			if(scene.name=="loading"){
				loading = true;
				break;
			}
		}
		yield return SceneManager.LoadSceneAsync(loading?"loading2":"loading");
	}
	#endregion

	#region Anim
	public static void PlayAnim(string name){

		// Plays a full-screen movie on a black background that the user can cancel by touching the
		// screen.
		Handheld.PlayFullScreenMovie(name,Color.black,FullScreenMovieControlMode.CancelOnInput);

	}
	#endregion
	#region PDF
	
	public static void PrintPDF(bool isFree){
		string path = Utils.PDFPath;
		Debugger.Log("jdoe: pdf to share is "+path);
		PDFReader.OpenDocLocalNative(path);
	}
	#endregion
	#region ButtonState
	/// <summary>
	/// Turns both Button.interactable and Image.raycastTarget on or off, so a disabled button
	/// neither reacts nor blocks touches; a null button is ignored.
	/// </summary>
	public static void AmendbtnState(GameObject btn, bool state) {
		if(btn!=null){
			btn.GetComponent<UnityEngine.UI.Button>().interactable = state;
			btn.GetComponent<UnityEngine.UI.Image>().raycastTarget = state;
		}
	}
	#endregion
	#region Colors
	/// <summary>
	/// Copies the colour array's raw memory into bytes; Color32 is 4 bytes, so 100 colours give 400
	/// bytes in r, g, b, a order, and empty or null input returns null.
	/// </summary>
	public static byte[] ColorsToBytes(Color32[] colors){
		if(colors==null || colors.Length==0)
			return null;

		int colorSize = Marshal.SizeOf(typeof(Color32));
		int length = colorSize*colors.Length;
		byte[] bytes = new byte[length];
		GCHandle handle = default(GCHandle);
		try{
			// Pinning keeps the garbage collector from moving the array while Marshal.Copy reads
			// from its address; the finally block always releases the pin.
			handle = GCHandle.Alloc(colors,GCHandleType.Pinned);
			IntPtr ptr = handle.AddrOfPinnedObject();
			Marshal.Copy(ptr,bytes,0,length);
		}finally{
			if(handle.IsAllocated)
				handle.Free();
		}
		return bytes;
	}
	#endregion
	#region 历史记录

	/// <summary>
	/// Upper bound on the number of history entries kept, oldest at index 0 and newest at the end.
	/// </summary>
	private const int _historyListCount = 12;
	private static readonly List<string> _historysubList = new List<string>();

	/// <summary>
	/// 历史记录的赋值
	/// </summary>
	public static string SetHistory
	{
		set {
			// Each entry is the current state, "/book/", and the given value. A known entry moves
			// to the end; a new one is appended while fewer than 12 exist; otherwise the oldest is
			// dropped first.
			string sethis = StaticConst.CurrentState + "/book/" + value;
			bool isprocess = false;
			if(_historysubList.Contains(sethis)){
				_historysubList.Remove(sethis);
				_historysubList.Add(sethis);
				isprocess = true;
			}			
			if(!isprocess && _historysubList.Count<_historyListCount){
				if(!_historysubList.Contains(sethis))
					_historysubList.Add(sethis);
				isprocess = true;
			}			
			if(!isprocess){
				_historysubList.RemoveAt(0);
				if(!_historysubList.Contains(sethis))
					_historysubList.Add(sethis);
			}	
			string history = string.Empty;
			// The list is saved as a comma-joined string with a trailing comma, e.g. "a,b,".
			foreach(string subhis in _historysubList){
				history += subhis+",";
			}
			
			PlayerPrefs.SetString("historyList",history);

		}
	}
	/// <summary>
	/// 历史记录的获取
	/// </summary>
	public static List<string> GetHistoryList{
		get{
			// Returns the live list rather than a copy, so changes by a caller affect the stored
			// history.
			if(_historysubList!=null)
				return _historysubList;
			return null;
		}
	}
	#endregion
	#region 中文库使用 and ER
	public static bool IsGoogleVersion {
		get{
			return false;
		}
	}
	/// <summary>
	/// Any nonzero remainder counts as odd, including negatives: -3 % 2 is -1, which converts to
	/// true.
	/// </summary>
	public static bool IsOdd(int n){
		return Convert.ToBoolean(n % 2);
	}
	public static bool IsMAGNEO()
	{
		return false;
	}
	public static bool IsWELDEREX()
	{
		return false;
	}
	/// <summary>
	/// Loads the profile first, then asks it whether sub_id is an overseas item; with no profile
	/// loaded the answer is false.
	/// </summary>
	public static bool IsOversea(string sub_id) {
		ProfParser.Load ();
		if (Singleton<ProfManager>.Instance.Profile != null) {
			return Singleton<ProfManager>.Instance.Profile.IsOversea (sub_id);
		}
		return false;
	}

	/// <summary>
	/// With IsMAGNEO returning false, this sets LandscapeLeft and leaves the UI camera unrotated;
	/// the other branch pairs LandscapeRight with a 90 degree roll of the UI camera.
	/// </summary>
	public static void HardCodeOrientationForEasyAR(){
		if(IsMAGNEO()){
			Screen.orientation = ScreenOrientation.LandscapeRight;
			Singleton<UGUIManager>.Instance.UICamera.transform.localRotation = Quaternion.Euler(0f,0f,90f);
		}else{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			Singleton<UGUIManager>.Instance.UICamera.transform.localRotation = Quaternion.Euler(0f,0f,0f);
		}
	}

	public static void RevertHardCodeOrientation(){
		Singleton<UGUIManager>.Instance.UICamera.transform.localRotation = Quaternion.Euler(0f,0f,0f);
		if(IsMAGNEO()){
			Screen.orientation = ScreenOrientation.PortraitUpsideDown;
		}else{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
	}

	/// <summary>
	/// Stops and destroys the shared camera texture and clears the field, so the next GetWebCamera
	/// creates a new one.
	/// </summary>
	public static void EndWebCamera(){
		if(webCamTexture!=null){
			webCamTexture.Stop();
			GameObject.Destroy(webCamTexture);
			webCamTexture = null;
		}
	}
	/// <summary>
	/// Returns the one shared camera texture, restarting it if it was stopped; otherwise creates
	/// one on the first listed device at the default size, or returns null when no camera exists.
	/// </summary>
	public static WebCamTexture GetWebCamera(){
		if(webCamTexture!=null){
			if(!webCamTexture.isPlaying)
				webCamTexture.Play();
			return webCamTexture;
		}
		var devices = WebCamTexture.devices;
		if (devices.Length > 0)
		{
			webCamTexture = new WebCamTexture(DefaultWebCameraWidth, DefaultWebCameraHeight);
			webCamTexture.deviceName = devices[0].name;
			webCamTexture.Play();
			return webCamTexture;
		}
		return null;
	}
    /// <summary>
    /// 获取旧的正版离线激活状态
    /// </summary>
    public static void ReadOldActivation()
    {
        // GetInt returns 0 for a missing key, so only a stored value of 1 marks the fixed book id
        // as ActivateOK and saves the profile.
        int local_oldversion = PlayerPrefs.GetInt("Activated");
        bool b = (local_oldversion == 1);
        string str_book = "021611";
        Prof p = Singleton<ProfManager>.Instance.Profile;
        if (b)
        {
                Singleton<ProfManager>.Instance.Profile.AddState(str_book, Prof.BookState.ActivateOK);
                ProfParser.Save();
        }
    }
	

	/// <summary>
	/// Requested size for new camera textures; a change only applies after EndWebCamera, since an
	/// existing texture is reused.
	/// </summary>
	public static int DefaultWebCameraWidth=1024;
	public static int DefaultWebCameraHeight=768;
	private static UnityEngine.WebCamTexture webCamTexture;
	
	/// <summary>
	/// Set by StartBase and called by InitBaseUI once all five start-up steps have reported.
	/// </summary>
	private static VoidDelegate _startEndDelegate;//resource of uiroot
	/// <summary>
	/// Counts finished start-up steps: three asset loads in OnBaseInit, then two panel inits in
	/// InitBaseUI.
	/// </summary>
	private static int _startBaseInitCount;
	#endregion
    #region Microphone
    /// <summary>
    /// Uses the existing MicroPhoneClass instance, or creates a GameObject named "MicroPhone"
    /// carrying one, then starts recording.
    /// </summary>
    public static void StartRecord() {
        if(MicroPhoneClass.Instance != null) {
            MicroPhoneClass.Instance.StartRecord();
        }
        else {
            var go = new GameObject();
            go.name = "MicroPhone";
            var com = go.AddComponent<MicroPhoneClass>();
            com.StartRecord();
        }
    }

    public static void EndRecord(LuaFunction GetBaiduInfoFunc,string lan) {
        if(MicroPhoneClass.Instance != null) {
			// Stops recording and passes the language and the Lua callback on to the microphone
			// component.
			MicroPhoneClass.Instance.StopRecord(lan,GetBaiduInfoFunc);
        } else{
            var go = new GameObject();
            go.name = "MicroPhone";
            var com = go.AddComponent<MicroPhoneClass>();
            com.StartRecord();
        }
    }

    #endregion
    #region activation
    /// <summary>
    /// Shows a waiting box, checks the licence asynchronously, closes the box and reports one of
    /// three states: activated, activation by marker when the approve code equals the bundle code,
    /// or activation by code otherwise.
    /// </summary>
    public static void CheckCurrentActivation(CurrentActivationDelegate callback){
		Debugger.Log ("->Check->Activation: START");
		UGUIManager.ShowWaiting ();
		Singleton<ActivationChecker>.Instance.CheckLic((data)=>{
			UGUIManager.CloseMessageBox();
			if(Singleton<ActivationChecker>.Instance.bActivated){
				Debugger.Log("Check.Activation: "+CurrentActivationState.Activated);
				// Only on the activated path is the returned licence data handed to KeyUtils
				// before the callback runs.
				KeyUtils.ActivateCur(data);
				if(callback!=null)
					callback(CurrentActivationState.Activated);
			}else if(StaticDatas.Data.InApproveCode==StaticConst.BundleCode){//不是基础版本
				Debugger.Log("Check.Activation: "+CurrentActivationState.ShouldActivateByMarker);
				if(callback!=null)
					callback(CurrentActivationState.ShouldActivateByMarker);
			}else{
				Debugger.Log("Check.Activation: "+CurrentActivationState.ShouldActivateByCode);
				if(callback!=null)
					callback(CurrentActivationState.ShouldActivateByCode);
			}
		});

	}
    #endregion
	#region -----lua
	/// <summary>
	/// Formats with a standard or custom numeric format string in the current culture, e.g. 3.14159
	/// with "F2" gives "3.14".
	/// </summary>
	public static string FloatToString(float value,string key){
		return value.ToString (key);
	}
	#endregion

	#region lock
	/// <summary>
	/// After the lock panel is initialised, a new GameObject hosts the control whose uiEvent opens
	/// the child lock panel on true and closes it on false, mirroring the flag into isShow.
	/// </summary>
	public static void InitLockPanel(){
		Singleton<UILockPanel>.Instance.Init(()=>{
			GameObject go = new GameObject();
			ReventIndulgeSystemControl control = go.AddComponent<ReventIndulgeSystemControl>();
			control.uiEvent = (flag)=>{
				if(flag){
					Singleton<UILockPanel>.Instance.Enter(ChirenLock.ChildLock,null,false);
				}else{
					Singleton<UILockPanel>.Instance.Close();
				}
				ReventIndulgeSystemControl.isShow = flag;
			};
		});
	}
	#endregion

	#region zip
	/// <summary>
	/// Returns false for a null or empty path; otherwise opens the file and hands the stream to
	/// UnZipBytes. Exceptions from opening the file are not caught here.
	/// </summary>
	public static bool UnZipFile(string targetDir, string filePath,string password)
	{
		
		if (string.IsNullOrEmpty (filePath))
						return false;
		
		using (FileStream fs = new FileStream (filePath, FileMode.Open)) {
			bool result = UnZipBytes (targetDir, fs, password);
			return result;
		}
		
	}

	/// <summary>
	/// Unpacks in two phases: every entry is first written into a scratch folder, then, after
	/// checking each written file exists, all are copied over targetDir with overwrite and the
	/// scratch folder is removed. Any failure returns false.
	/// </summary>
	public static bool UnZipBytes(string targetDir, Stream inStream,string password){
		if (inStream == null)
			return false;

		bool result = true;
		ZipInputStream zipInputStream = null;
		// No separator is inserted, so targetDir "/p" gives the scratch folder "/pdump_gwy", a
		// sibling of the target.
		string tempDir = targetDir + "dump_gwy";
		List<string> cloneRes = new List<string> ();
		try {
			if(Directory.Exists(tempDir)){
				Directory.Delete (tempDir,true);
			}
			Directory.CreateDirectory (tempDir);

			byte[] byteBuffer = new byte[2048];
			Array.Clear(byteBuffer,0,byteBuffer.Length);
			
			//解压文件
			inStream.Seek (0, SeekOrigin.Begin);
			zipInputStream = new ZipInputStream (inStream);			
			if (!string.IsNullOrEmpty (password)) {
				zipInputStream.Password = password;
			}			
			ZipEntry nextZipEntry;
			
			while ((nextZipEntry = zipInputStream.GetNextEntry ()) != null) {
				string fileDestPath = 	tempDir + "/" + nextZipEntry.Name;
				// Rejects entries such as "../x" whose resolved path leaves the scratch folder;
				// the exception falls into the catch below, which fails the whole unzip.
				if (!IsPathInsideDir (tempDir, fileDestPath)) {
					throw new IOException ("zip entry outside target directory: " + nextZipEntry.Name);
				}
				
				if (nextZipEntry.IsDirectory) {
					Directory.CreateDirectory (fileDestPath);
				} else {
					// Only file entries are recorded, so the later check and copy cover files;
					// directory entries create folders in scratch only.
					cloneRes.Add(nextZipEntry.Name);// save name for checking
					if (nextZipEntry.Name != string.Empty) {
						
						string directoryName = Path.GetDirectoryName (fileDestPath);
						
						Directory.CreateDirectory (directoryName);
						FileStream fs = File.Create (fileDestPath);
						
						while (true) {
							// Copies the entry in 2048-byte chunks until Read returns 0, which
							// marks the end of the current entry.
							int readStep = zipInputStream.Read (byteBuffer, 0, byteBuffer.Length);
							if (readStep > 0) {
								fs.Write (byteBuffer, 0, readStep);
							} else {
								break;
							}
							
						}
						fs.Close ();
						fs.Dispose();
					}
				}
			}

		} catch (Exception e) {
			result = false;
			Debug.LogError("[ERROR] UnZipBytes: "+e);
		} finally {
			if(zipInputStream!=null){
				zipInputStream.Close ();
				zipInputStream.Dispose();
			}

			//如果解压失败直接删除
			if(!result){
				if(Directory.Exists(tempDir)){
					Directory.Delete (tempDir,true);
				}
			}
		}
		//结束之后 检查解压的文件是否是完整的 
		if(!result){
			return false;
		}
		try{
			// The existence check runs over all names before any copy, so a missing file stops the
			// copy and leaves targetDir unchanged.
			for(int i=0;i<cloneRes.Count;i++){
				string path = tempDir+"/"+cloneRes[i];
				if(!File.Exists(path)){
					result = false;
					Debug.LogError("not all file has saved:"+cloneRes[i]);
					break;
				}
			}
			if(result){
				for(int i=0;i<cloneRes.Count;i++){
					string source = tempDir+"/"+cloneRes[i];
					string clone = targetDir+"/"+cloneRes[i];
					Directory.CreateDirectory (Path.GetDirectoryName(clone));
					File.Copy(source,clone,true);
				}
			}
		}catch(Exception ex){
			result = false;
		}finally{
			// 完成后，尝试删除临时文件，若删除失败，也无妨，顶多是浪费一点硬盘空间
			if(Directory.Exists(tempDir)){
				Directory.Delete (tempDir,true);
			}
		}
		return result;
	}

	/// <summary>
	/// Both paths are made absolute and end with one separator, so "/t/ab" is not taken as inside
	/// "/t/a"; a path equal to the base counts as inside.
	/// </summary>
	private static bool IsPathInsideDir(string baseDir, string path){
		string root = Path.GetFullPath(baseDir).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
		string full = Path.GetFullPath(path).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
		return full.StartsWith(root, StringComparison.Ordinal);
	}
	#endregion














	#region resource version checker

	/// <summary>
	/// Local state values are read as: negative means not downloaded, zero up to date, positive an
	/// update is waiting. The sub project, its languages, the main project's common part and its
	/// languages are checked in that order.
	/// </summary>
	public static LocalStateForSubProject GetSubResourceState(string main,string sub){
		StaticSubTable subtable = StaticDatas.Data.GetSubTable(main,sub);

		//visible local state
		int localStatesub = StaticDatas.Data.HasUpdateLocal (main, sub);
		if(localStatesub<0){
			return LocalStateForSubProject.NotDownload;
		}
	
		Dictionary<string,int> localStateLangSubDic=StaticDatas.Data.HasUpdateLocalLang(main,sub);
		bool hasLangFetch=false;
		// The loop stops at the first positive entry, so a negative entry after it does not lead
		// to NotDownload.
		foreach(var item in localStateLangSubDic){
			if(item.Value<0){
				return LocalStateForSubProject.NotDownload;
			}else if(item.Value>0){
				hasLangFetch=true;
				break;
			}
		}
		int localStatecommon = StaticDatas.Data.HasUpdateCommonLocal(main);

		if(localStatecommon<0){
			return LocalStateForSubProject.NotDownload;
		}

		Dictionary<string,int> localStateLangCommonDic=StaticDatas.Data.HasUpdateCommonLocalLang(main);
		
		bool hasLangCommonFetch=false;
		foreach(var item in localStateLangCommonDic){
			if(item.Value<0){
				return LocalStateForSubProject.NotDownload;
			}else if(item.Value>0){
				hasLangCommonFetch=true;
				break;
			}
		}
		
		#region 本地资源
		// OK only when the sub and common states are both 0 and no language entry was found
		// positive; any other mix means NeedUpdate.
		if(localStatesub==0 && !hasLangFetch && localStatecommon==0 && !hasLangCommonFetch ){
			return LocalStateForSubProject.OK;
		}
		
		return LocalStateForSubProject.NeedUpdate;
		#endregion
	}


	/// <summary>
	/// Sets the common and sub language state for langID to -1, then returns true when the sub
	/// project then counts as OK or NeedUpdate, false when it is NotDownload.
	/// </summary>
	public static bool TryToSetSubResourceLangState(string main,string sub,string langID){
		//need by local

		StaticDatas.Data.SetProjectCommonLocalLangStateValue(main,langID,-1);
		StaticDatas.Data.SetLocalLangStateValue(main,sub,langID,-1);

		LocalStateForSubProject localStateProject = GetSubResourceState(main,sub);		
		if(localStateProject==LocalStateForSubProject.OK || localStateProject==LocalStateForSubProject.NeedUpdate){
			return true;
		}
		return false;
	}     

	/// <summary>
	/// Too low when a table's MiniCode is positive and above a local value: MiniCode 5 with local 3
	/// is too low, MiniCode 0 disables the check. The sub table, its languages, the "common" table
	/// and its languages are checked.
	/// </summary>
	public static bool IsLocalResourceVersionTooLow(string mainID,string subID){
		StaticSubTable subtable = StaticDatas.Data.GetSubTable(mainID,subID);
		int localState = StaticDatas.Data.GetLocalStateValue(subID);
		if(subtable.MiniCode>0 && subtable.MiniCode>localState){
			return true;
		}
		if(subtable.HasLangs){
			Dictionary<string,int> langDic = StaticDatas.Data.GetSubLangLocalStateValue(subID);
			foreach(var item in langDic){
				if(subtable.MiniCode>0 && subtable.MiniCode>item.Value){
					return true;
				}
			}
		}
		
		StaticSubTable projectCommonTable = StaticDatas.Data.GetSubTable(mainID,"common");
		localState = StaticDatas.Data.GetProjectCommonLocalStateValue(mainID);
		if(projectCommonTable.MiniCode>0 && projectCommonTable.MiniCode>localState){
			return true;
		}
		if(projectCommonTable.HasLangs){
			Dictionary<string,int> langDic = StaticDatas.Data.GetProjectCommonLangLocalStateValue(mainID);
			foreach(var item in langDic){
				if(projectCommonTable.MiniCode>0 && projectCommonTable.MiniCode>item.Value){
					return true;
				}
			}
		}
		return false;
	}
	#endregion

	#region name string
	
	/// <summary>
	/// PNG and JPG names pass through; others are lower-cased, backslashes become slashes,
	/// ".unity3d", ".u3d" and ".bytes" are removed wherever they occur, and ".bytes" is appended,
	/// so "UI\\Main.unity3d" becomes "ui/main.bytes".
	/// </summary>
	public static string ShrinkABName(this string abName){
		if(IsRawABName(abName)){
			return abName;
		}
		abName = abName.ToLower().Replace("\\","/").Replace(".unity3d",string.Empty).Replace(".u3d",string.Empty).Replace(".bytes",string.Empty).Trim().ToLower()+".bytes";
		return abName;
	}

	public static bool IsRawABName(this string abName){
		// The test is a case-insensitive suffix on the letters alone, with or without a dot, so
		// "a.PNG" matches.
		bool png = abName.EndsWith ("png",true,CultureInfo.CurrentCulture);
		bool jpg = abName.EndsWith ("jpg",true,CultureInfo.CurrentCulture);
		if(png || jpg)
			return true;
		return false;
	}

	/// <summary>
	/// Drops folders and extension, e.g. "ui/pic.png" gives "pic".
	/// </summary>
	public static string FromABNameToRaw(this string abName){
		string ret = System.IO.Path.GetFileNameWithoutExtension(abName);
		return ret;
	}
	#endregion
	
	#region start
	/// <summary>
	/// Rebuilds the base assets: the font hold is added first, old holds and panels are released,
	/// AssetCreater is re-initialised on the persistent folder, holds are re-added, and three async
	/// loads start, each reporting to OnBaseInit.
	/// </summary>
	public static void StartBase(VoidDelegate endDelegate){
		Singleton<AssetCreater>.Instance.AssetFactory.AddHold("font/droidsansfallback");

		// The counter is reset before any load starts, because all callbacks count into this
		// shared field.
		_startBaseInitCount = 0;

		_startEndDelegate = endDelegate;
		//释放资源
		Singleton<AssetCreater>.Instance.AssetFactory.RemoveHold("ui/textures/common");
		Singleton<AssetCreater>.Instance.SolidObjectFactory.RemoveHold("ui/uii2");
		Singleton<AssetCreater>.Instance.SolidObjectFactory.RemoveHold(Singleton<UIMessagePanel>.Instance.Name);
		Singleton<AssetCreater>.Instance.SolidObjectFactory.RemoveHold(Singleton<UILockPanel>.Instance.Name);
		Singleton<UIMessagePanel>.Instance.Uninit();
		Singleton<UILockPanel>.Instance.Uninit();
		Singleton<AssetCreater>.Instance.Uninit();

		//UI
		Singleton<AssetCreater>.Instance.Init(StaticConst.PersistentDataPath+"/zhaozhao");

		Singleton<AssetCreater>.Instance.AssetFactory.AddHold("ui/textures/common");
		Singleton<AssetCreater>.Instance.SolidObjectFactory.AddHold("ui/uii2");
		Singleton<AssetCreater>.Instance.AssetFactory.AsynLoad("font/droidsansfallback",0,null,OnBaseInit);
		Singleton<AssetCreater>.Instance.AssetFactory.AsynLoad("ui/textures/common",0,null,OnBaseInit);
		Singleton<AssetCreater>.Instance.SolidObjectFactory.AsynLoad("ui/uii2",1,null,OnBaseInit);
	}

	/// <summary>
	/// Failed loads are logged but still counted, so start-up goes on after three reports whatever
	/// their results.
	/// </summary>
	static void OnBaseInit(bool state,string abName){
		if(!state){
			UnityEngine.Debug.LogError("[ERROR]loading base error:"+abName);
		}
		_startBaseInitCount++;
		if(_startBaseInitCount<3){
			return ;
		}

		// Language must be set up before the panels initialise; each panel init then reports to
		// InitBaseUI.
		InitLanguage();
		Singleton<UIMessagePanel>.Instance.Init(InitBaseUI);
		Singleton<UILockPanel>.Instance.Init(InitBaseUI);
	}
	static void InitBaseUI(){
		_startBaseInitCount++;
		// Fires only when the counter reaches exactly 5: three load reports plus the two panel
		// inits.
		if(_startBaseInitCount==5){
			Debug.Log("-->Start End");
			if(_startEndDelegate!=null)
				_startEndDelegate();
		}
	}
	/// <summary>
	/// Activates the UI root, picks the language from the saved "language" index or else maps the
	/// system language name (e.g. "English") through Slang, then applies it to I2 and to
	/// ZhaozhaoLanguage.
	/// </summary>
	public static void InitLanguage()
	{
		GameObject uiRoot = Singleton<AssetCreater>.Instance.SolidObjectFactory.Retrive("ui/uii2");
		uiRoot.SetActive(true);
		if (PlayerPrefs.HasKey("language"))
		{
			Singleton<LangManager>.Instance.Lang = Singleton<LangManager>.Instance.Langs[PlayerPrefs.GetInt("language")];
		}
		else
		{
			string language = Application.systemLanguage.ToString();
			Singleton<LangManager>.Instance.Lang = Singleton<LangManager>.Instance.Langs[Singleton<LangManager>.Instance.Slang(language)];
		}

		I2.Loc.LocalizationManager.CurrentLanguage = Singleton<LangManager>.Instance.Lang;
		ZhaozhaoLanguage = Singleton<LangManager>.Instance.Lang;
		Debugger.Log("LocalizationManager.CurrentLanguage ="+I2.Loc.LocalizationManager.CurrentLanguage);
	}

	public static string ZhaozhaoLanguage { get; set; }
	#endregion

    public enum ApplicationQuitEnum {
        None,
        UpgradeAPP,
    }

    public static ApplicationQuitEnum CurrentApplicationQuitEnum { get; private set; }
    public static System.Object CurrentApplicationQuitParam { get; set; }

    /// <summary>
    /// Records what to do when the app quits and with which parameter; the enum can only be set
    /// through this method, while the parameter can also be set directly.
    /// </summary>
    public static void SetApplicationQuitAction(ApplicationQuitEnum typeEnum,System.Object param = null) {
        CurrentApplicationQuitEnum = typeEnum;
        CurrentApplicationQuitParam = param;
    }
}
