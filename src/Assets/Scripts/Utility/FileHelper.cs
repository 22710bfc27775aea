/*
 * Provides synchronous file and directory helpers, plus factory methods that create asynchronous
 * load, download, unzip and update operations and keep track of them. Each factory method adds its
 * operation to m_InProgressOperations and returns it; all except LoadTextureAsync start the
 * operation first. Update then advances every tracked operation and drops the ones whose Update
 * returns false, so callers only need to poll the object they got back. Textures take a separate
 * path: LoadTextureInternal starts a file load keyed by file name, and Update moves that key out
 * of the loading dictionary into either the loaded-texture dictionary or the error dictionary.
 * GetLoadedTexture reads all three dictionaries, and UnloadTexture destroys the texture and clears
 * its entries.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 用于读写文件
/// </summary>
public class FileHelper : Zenlarel.Module {

	/// <summary>
	/// Holds every operation returned by the factory methods below until its own Update returns
	/// false. The holding is done by FileHelper.Update, which walks the list backwards.
	/// </summary>
	private List<AssetLoadOperation> m_InProgressOperations = new List<AssetLoadOperation> ();

	public FileHelper(){

	}

	/// <summary>
	/// 静态实例，在模块加载完成后才可调用
	/// </summary>
	public static FileHelper Instance {
		get {
			// Not cached: each access looks the module up again through AppFacade.
			return AppFacade.Instance.GetModule<FileHelper> ();
		}
	}

	private void Awake() {
		// Raises the System.Net cap on concurrent connections per endpoint, so that many HTTP
		// downloads can be open at once.
		ServicePointManager.DefaultConnectionLimit =  512;
	}

	/// <summary>
	/// 创建文件
	/// </summary>
	public void CreateFile(string path,string info){
		FileInfo fileInfo = new FileInfo(path);
		// Writes only when the file is absent; an existing file is left untouched and no error is
		// raised. WriteLine adds a newline after info.
		if(!fileInfo.Exists){
			StreamWriter sw = fileInfo.CreateText();
			sw.WriteLine(info);
			sw.Close();
			sw.Dispose();
		}
	}

	/// <summary>
	/// 写入到文件中
	/// </summary>
	/// <param name="path">文件路径，建议使用GameSettings.DataPathV2全局常量</param>
	/// <param name="bytes">写入的文件内容</param>
	public void WriteToFile(string path, byte[] bytes) {
		FileInfo fileInfo = new FileInfo(path);
		// Same rule as CreateFile: if the file already exists, the bytes are silently dropped. Use
		// WriteToFile2 to overwrite.
		if(!fileInfo.Exists){//没有文件,需要创建
			FileStream fs = new FileStream (path, FileMode.Create);
			fs.Write (bytes, 0, bytes.Length);
			fs.Flush ();
			fs.Close ();
			fs.Dispose ();
		}
	}

	/// <summary>
	/// 写入到文件中，如果文件已存在就覆盖
	/// </summary>
	/// <param name="path">文件路径，建议使用GameSettings.DataPathV2全局常量</param>
	/// <param name="bytes">写入的文件内容</param>
	public void WriteToFile2(string path, byte[] bytes) {
		// FileMode.Create truncates an existing file, so the new bytes replace the old content
		// completely.
		FileStream fs = new FileStream (path, FileMode.Create);
		fs.Write (bytes, 0, bytes.Length);
		fs.Flush ();
		fs.Close ();
		fs.Dispose ();

	}
		
	/// <summary>
	/// 复制目录中的所有文件到另一个目录
	/// </summary>
	/// <param name="srcPath"></param>
	/// <param name="aimPath"></param>
	public static void copyDir(string srcPath, string aimPath)
	{
		try
		{
			// Copies srcPath as a subfolder of aimPath, not just its contents. For example,
			// copyDir("/a/res", "/b") produces "/b/res/..."; a child folder "/a/res/img" recurses
			// as copyDir("/a/res/img", "/b/res/") and lands in "/b/res/img/".
			if(!Directory.Exists(aimPath)){
				Directory.CreateDirectory(aimPath);
			}
			// If srcPath ends with a separator, GetFileName returns an empty string, Path.Combine
			// gives back aimPath, and the contents are copied straight into aimPath.
			string fileroute = Path.Combine(aimPath, Path.GetFileName(srcPath));
			// 得到复制文件的目标根目录目录 
			if (Directory.Exists(srcPath)) 
				fileroute += Path.DirectorySeparatorChar; 
			//DirectorySeparatorChar-Linux为斜杠，windows为反斜杠
			if(!Directory.Exists(fileroute))
				Directory.CreateDirectory(fileroute);
			
			// Throws if srcPath does not exist; the catch below rethrows it.
			string[] files = Directory.GetFileSystemEntries(srcPath); 
			foreach (string filePath in files)
			{
				if (Directory.Exists(filePath))
				{
					copyDir(filePath, fileroute);
					continue;
				}
				// The overwrite flag is true, so files already in the target are replaced.
				File.Copy(filePath, fileroute + Path.GetFileName(filePath),true);
			}
		} catch (Exception ex) {
			// Only prints a message; the original exception still propagates to the caller.
			Console.WriteLine ("无法复制"); 
			throw;
		}
	}
	/// <summary>
	/// 创建文件夹
	/// </summary>
	/// <param name="dir"></param>
	public void CreateDir(String dir){
		if(!Directory.Exists(dir))
			Directory.CreateDirectory(dir);
	}

	public void GetPentFiles(String startmes){
	}

	public AssetLoadFileOperation LoadFile(string fileName, string filePrefixDir = ""){
		// Search paths are added in this order: main resources, then module resources, then
		// ResourcePath, which is added only for names starting with "course_" or
		// "manifest/course_".
		AssetLoadFileOperation op = new AssetLoadFileOperation ( fileName, filePrefixDir );
		op.AddSearchPath ( GameSettings.MainResourcePath );
		op.AddSearchPath ( GameSettings.ModuleResourcePath );
		if(fileName.StartsWith("course_") || fileName.StartsWith("manifest/course_")){
			op.AddSearchPath ( GameSettings.ResourcePath );
		}
		op.Start();
		m_InProgressOperations.Add(op);
		return op;
	}

	/// <summary>
	/// 获取内置或下载资源中的文件，优先从内置资源中获取
	/// </summary>
	/// <returns>The file.</returns>
	/// <param name="fileName">文件名，不包含路径</param>
	/// <param name="filePrefixDir">文件前面的路径，例如：GameSettings.ResourcePath，传空表示在默认搜索路径查找</param>
	public AssetLoadFileOperation CheckFile(string fileName, string filePrefixDir = ""){
		AssetLoadFileOperation op = new AssetLoadFileOperation ( fileName, filePrefixDir );
		op.AddSearchPath ( GameSettings.MainResourcePath );
		op.AddSearchPath ( GameSettings.ModuleResourcePath );
		// Differs from LoadFile only in the second prefix that enables ResourcePath, which here is
		// "version/course_" instead of "manifest/course_".
		if(fileName.StartsWith("course_") || fileName.StartsWith("version/course_")){
			op.AddSearchPath ( GameSettings.ResourcePath );
		}
		op.Start();
		m_InProgressOperations.Add(op);
		return op;
	}

	public AssetLoadFileOperation LoadFile(string fileName, bool deepin){
		AssetLoadFileOperation op = new AssetLoadFileOperation ( fileName, deepin );
		op.AddSearchPath ( GameSettings.MainResourcePath );
		op.AddSearchPath ( GameSettings.ModuleResourcePath );
		// This overload adds ResourcePath only for a bare "course_" prefix, with no subfolder
		// variant.
		if(fileName.StartsWith("course_")){
			op.AddSearchPath ( GameSettings.ResourcePath );
		}
		op.Start();
		m_InProgressOperations.Add(op);
		return op;
	}

	public AssetLoadRemoteFileOperation LoadRemoteFile(string url, float timeout = -1f) {
		AssetLoadRemoteFileOperation op = new AssetLoadRemoteFileOperation ( url, timeout );
		op.Start ();
		m_InProgressOperations.Add(op);
		return op;
	}

	public Zenlarel.AssetHttpDownloadOperation DownloadFile(string url, string fileName) {
		// Downloads into DataPathV2/tmp/<fileName>, with MainResourcePath/<fileName> as the
		// install target. The paths are built by plain concatenation, so fileName is relative.
		Zenlarel.AssetHttpDownloadOperation op = new Zenlarel.AssetHttpDownloadOperation ( url, GameSettings.DataPathV2 + "tmp/" + fileName , GameSettings.MainResourcePath + fileName, 10000, false);
		op.Start ( false );
		m_InProgressOperations.Add(op);
		return op;
	}

	public Zenlarel.AssetHttpDownloadOperation DownloadFile(string url, string tmpFilePath, string installFilePath) {
		Zenlarel.AssetHttpDownloadOperation op = new Zenlarel.AssetHttpDownloadOperation ( url, tmpFilePath, installFilePath , 10000, false);
		op.Start ( false );
		m_InProgressOperations.Add(op);
		return op;
	}

	public Zenlarel.AssetMultiHttpDownloadOperation MultiDownloadFile(Zenlarel.AssetMultiHttpDownloadOperation.FileItem[] fileList, string temporaryPath, string installPath, string url, bool isOverride, int timeout = 20000) {
		Zenlarel.AssetMultiHttpDownloadOperation op = new Zenlarel.AssetMultiHttpDownloadOperation ( temporaryPath, string.Empty, installPath, string.Empty, url, isOverride);
		// Timeout and the file list are set before Start, because the operation is configured
		// first and only then run.
		op.Timeout = timeout;
		for(int i=0;i<fileList.Length;i++)
			op.AddFile ( fileList[i] );
		op.Start ();
		m_InProgressOperations.Add(op);	
		return op;
	}

	#region 解压

	public FileListUnzipOperation MultiUnzipFile(FileListUnzipOperation.FileItem[] fileList, bool removeAfterUnzip) {
		FileListUnzipOperation op = new FileListUnzipOperation ( removeAfterUnzip );
		// Items must be added before Start: FileListUnzipOperation.Start builds its queue from the
		// added items once and does not look at the list again.
		for(int i=0;i<fileList.Length;i++)
			op.AddFile ( fileList[i] );
		op.Start ();
		m_InProgressOperations.Add(op);	
		return op;
	}

	#endregion

	public AssetUpdateOperation UpdateAsset(string appVersionFileName, string assetVersionFileName, string url) {
		// Uses the same tmp/ and install/ folders under DataPathV2 that DelDir removes.
		// UpdateAssets below builds an identical operation.
		AssetUpdateOperation op = new AssetUpdateOperation ( appVersionFileName, assetVersionFileName, url, GameSettings.DataPathV2 + "tmp/", GameSettings.DataPathV2 + "install/", GameSettings.MainResourcePath);
		op.Start();
		m_InProgressOperations.Add(op);	
		return op;
	}
	public void DelDir(){
				Debug.Log("删除文件夹");
				try {
					// Deletes three trees one after another inside a single try. If one deletion
					// throws, the exception is only logged and the remaining folders are left in
					// place.
					DirectoryInfo path =new DirectoryInfo(GameSettings.ResourcePath+"main/manifest_version/");
					if (path.Exists) path.Delete(true);
					Debug.Log(GameSettings.DataPathV2 + "tmp/");
					DirectoryInfo path2 =new DirectoryInfo(GameSettings.DataPathV2 + "tmp/");
					if (path2.Exists) path2.Delete(true);
					DirectoryInfo path3 =new DirectoryInfo(GameSettings.DataPathV2 + "install/");
					if (path3.Exists) path3.Delete(true);
				} catch (Exception exp) {
					Debug.Log(string.Empty+exp);
				}
	}

	public void DelModleDir(string name){
				Debug.Log("删除文件夹"+name);
				try {
					// Removes one file from main/manifest_version under ResourcePath. Errors are
					// logged, not rethrown.
					File.Delete(GameSettings.ResourcePath+"main/manifest_version/"+name);
				} catch (Exception exp) {
					Debug.Log(string.Empty+exp);
				}
	}

	public AssetUpdateOneModuleOperation UpdateOneModuleAsset(string appVersionFileName, string assetVersionFileName, string url) {
		AssetUpdateOneModuleOperation op = new AssetUpdateOneModuleOperation ( appVersionFileName, assetVersionFileName, url, GameSettings.DataPathV2 + "tmp/", GameSettings.DataPathV2 + "install/", GameSettings.MainResourcePath);
		op.Start();
		m_InProgressOperations.Add(op);	
		return op;
	}

	public AssetUpdateOperation UpdateAssets(string appVersionFileName, string assetVersionFileName, string url) {
		AssetUpdateOperation op = new AssetUpdateOperation ( appVersionFileName, assetVersionFileName, url, GameSettings.DataPathV2 + "tmp/", GameSettings.DataPathV2 + "install/", GameSettings.MainResourcePath);
		op.Start();
		m_InProgressOperations.Add(op);	
		return op;
	}

	public AssetUpdateModuleOperation UpdateModuleAsset(string assetVersionFileName, string url, bool skipVersionCompare) {
		AssetUpdateModuleOperation op = new AssetUpdateModuleOperation ( assetVersionFileName, url, GameSettings.DataPathV2 + "tmp/", GameSettings.DataPathV2 + "install/", GameSettings.MainResourcePath, skipVersionCompare);
		op.Start();
		m_InProgressOperations.Add(op);	
		return op;
	}

	/// <summary>
	/// 存储byte[]文件到DataPath，自动创建目录
	/// </summary>
	/// <param name="fileName">以GameSettings.DataPathV2目录为根的相对路径，例如manifest/main_msgpack.byte</param>
	/// <param name="data">数据</param>
	public void WriteFile(string fileName, byte[] data) {
		// The path is DataPathV2 concatenated directly with fileName; for example,
		// "manifest/main_msgpack.byte" is written under DataPathV2's manifest folder.
		string path = GameSettings.DataPathV2+fileName;
		PathUtil.CheckDirectory(path);
		try {
			// FileMode.Create overwrites any existing file. Failures are logged and then rethrown
			// to the caller.
			FileStream fs = new FileStream(path, FileMode.Create);
			fs.Write(data, 0, data.Length);
			fs.Flush();
			fs.Close();
			fs.Dispose();
		} catch(Exception e) {
			Debug.Log("[FileHelper] WriteFile: error - " + e.ToString());
			throw;
		}
	}

	/// <summary>
	/// 存储文本文件到DataPath，自动创建目录
	/// </summary>
	/// <param name="fileName">以GameSettings.DataPathV2目录为根的相对路径，例如manifest/main_msgpack.byte</param>
	/// <param name="data">数据</param>
	public void WriteFile(string fileName, string data, string filePrefixDir = "") {
		// An empty filePrefixDir falls back to DataPathV2. Otherwise the prefix is concatenated
		// directly with fileName.
		string path = string.IsNullOrEmpty(filePrefixDir) ? GameSettings.DataPathV2+fileName : filePrefixDir + fileName;
		PathUtil.CheckDirectory(path);
		// Both branches overwrite the file, but they do not write the same bytes. The Android
		// branch uses WriteLine and so appends a newline, while File.WriteAllText writes data
		// exactly as given.
		if(Application.platform == RuntimePlatform.Android) {
			try {
				FileInfo fileInfo = new FileInfo(path);
				StreamWriter sw = fileInfo.CreateText();
				sw.WriteLine(data);
				sw.Close();
				sw.Dispose();
			} catch(Exception e) {
				Debug.Log("[FileHelper] WriteFile: error - " + e.ToString());
				throw;
			}
		} else {
			File.WriteAllText(path, data);
		}
	}

	/// <summary>
	/// 给llua调用的文件读写接口
	/// </summary>
	public bool ExistsFile(string filePath) {
		return File.Exists (filePath);
	}

	/// <summary>
	/// Per file name, a texture is in at most one of these states at a time: loading
	/// (m_LoadingTextureOps), loaded (m_LoadedTextures) or failed (m_LoadingTextureErrors). Update
	/// moves names from loading into one of the other two.
	/// </summary>
	private Dictionary<string, Texture2D> m_LoadedTextures = new Dictionary<string, Texture2D> ();
	private Dictionary<string, AssetLoadFileOperation> m_LoadingTextureOps = new Dictionary<string, AssetLoadFileOperation> ();
	private Dictionary<string, string> m_LoadingTextureErrors = new Dictionary<string, string> ();

	/// <summary>
	/// 使用异步接口LoadTextureAsync从DataPath加载到的纹理
	/// </summary>
	public Texture2D GetLoadedTexture(string fileName, out string error) {
		// Checks errors first, then loading, then loaded. A null return with a null error means
		// the load is still running; a null return with an error means it failed or was never
		// requested.
		if (m_LoadingTextureErrors.TryGetValue (fileName, out error)) {
			return null;
		}
		// error is already null here, because the failed TryGetValue above assigned it the default
		// value.
		if (m_LoadingTextureOps.ContainsKey (fileName)) {
			return null;
		}
		Texture2D tex = null;
		m_LoadedTextures.TryGetValue (fileName, out tex);
		if (tex == null) {
			error = string.Format ("Missing texture {0}", fileName);
			return null;
		}
		return tex;
	}

	/// <summary>
	/// 通过异步操作从DataPath加载纹理
	/// </summary>
	/// <param name="fileName">以DataPath为根的相对路径，地址例如：manifest/course_1.png</param>
	public AssetLoadTextureOperation LoadTextureAsync(string fileName) {
		// Starts the load, or reuses one that is already running or finished, under the same file
		// name. The returned operation is tracked but not started here.
		LoadTextureInternal (fileName);
		AssetLoadTextureOperation op = new AssetLoadTextureOperation (fileName);
		m_InProgressOperations.Add (op);
		return op;
	}

	/// <summary>
	/// 销毁纹理资源，需要手动调用，通过AssetLoadTextureOperation.Texture获取纹理加载成功后，需要显示和使用该纹理的界面调用此接口销毁，而纹理文件资源存储在DataPath/manifest/才会一直占用内存
	/// </summary>
	/// <param name="fileName">以DataPath为根的相对路径，地址例如：manifest/course_1.png</param>
	public bool UnloadTexture(string fileName) {
		Texture2D tex = null;
		// Destroys the texture object as well as forgetting it. Any interface still showing it
		// loses its image.
		if (m_LoadedTextures.TryGetValue (fileName, out tex))
			Destroy (tex);
		bool ret = m_LoadedTextures.Remove (fileName);
		// Clearing the error lets a later LoadTextureInternal call retry the load. An in-flight
		// load for this name is not cancelled.
		m_LoadingTextureErrors.Remove (fileName);
		return ret;
	}

	/// <summary>
	/// 从DataPath加载纹理资源，GetLoadedTexture检查是否加载完成
	/// </summary>
	/// <returns><c>true</c>, if texture internal was loaded, <c>false</c> if queued.</returns>
	/// <param name="fileName">Path.</param>
	public bool LoadTextureInternal(string fileName) {
		// Returns true both when the texture is already loaded and when a load is already running.
		// It returns false only when this call starts a new load.
		Texture2D tex = null;
		m_LoadedTextures.TryGetValue (fileName, out tex);
		if (tex != null) {
			return true;
		}
		if (m_LoadingTextureOps.ContainsKey (fileName)) {
			return true;
		}
		// Uses the same search-path rule as the bool overload of LoadFile. The operation is polled
		// by Update through m_LoadingTextureOps, not through m_InProgressOperations.
		AssetLoadFileOperation op = new AssetLoadFileOperation ( fileName, false );
		op.AddSearchPath ( GameSettings.MainResourcePath );
		op.AddSearchPath ( GameSettings.ModuleResourcePath );
		if(fileName.StartsWith("course_")){
			op.AddSearchPath ( GameSettings.ResourcePath );
		}
		op.Start ();
		m_LoadingTextureOps.Add (fileName, op);
		return false;
	}

	void Update() {
		// Finished names are collected and removed after the loop, because removing entries from a
		// Dictionary while enumerating it throws.
		List<string> loadedTextures = new List<string> ();
		foreach (var kvp in m_LoadingTextureOps) {
			var www = kvp.Value;
			www.Update ();
			if(!string.IsNullOrEmpty(www.Error)) {
				// Only the first error for a name is kept.
				if(!m_LoadingTextureErrors.ContainsKey (kvp.Key)) {
					m_LoadingTextureErrors.Add (kvp.Key, string.Format("Failed loading texture {0}: {1}", kvp.Key, www.Error));
				}
				loadedTextures.Add (kvp.Key);
			} else if(www.IsDone()) {
				// A download that completes but does not decode into a texture is recorded as an
				// error rather than stored.
				var tex = www.WWW.texture;
				if(tex == null) {
					m_LoadingTextureErrors[kvp.Key] = string.Format("{0} is not a valid texture.", kvp.Key);
					loadedTextures.Add (kvp.Key);
				} else {
					m_LoadedTextures.Add (kvp.Key, tex);
					loadedTextures.Add (kvp.Key);
				}
			}
		}
		foreach (var fileName in loadedTextures) {
			// Each finished file operation is disposed once its result has been moved into the
			// loaded or error dictionary.
			var www = m_LoadingTextureOps[fileName];
			m_LoadingTextureOps.Remove (fileName);
			www.Dispose ();
		}
		// Iterating from the end means RemoveAt does not shift elements that have not been visited
		// yet. For example, removing index 3 of 5 leaves indexes 0 to 2 unchanged for the next
		// steps.
		for (int index = m_InProgressOperations.Count - 1; index >= 0; --index) {
			if( !m_InProgressOperations[index].Update() ) {
				m_InProgressOperations.RemoveAt(index);
			}
		}
	}

}
