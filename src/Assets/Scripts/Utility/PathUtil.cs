/*
 * Static file helpers over System.IO. MoveFile and WriteToFile create the target's parent
 * directory first through CheckDirectory. MoveDirectory recurses through MoveFile, so existing
 * target files are replaced. A missing source makes either move method return without effect.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 路径与文件操作工具
/// </summary>
public static class PathUtil {

	/// <summary>
	/// 确保文件所在的目录存在
	/// </summary>
	public static void CheckDirectory(string filePath) {
		string dir = Path.GetDirectoryName(filePath);
		// A bare file name has an empty directory part, so nothing needs creating.
		if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
			Directory.CreateDirectory(dir);
	}

	/// <summary>
	/// 移动文件，目标存在时覆盖
	/// </summary>
	public static void MoveFile(string from, string to) {
		if (!File.Exists(from))
			return;
		CheckDirectory(to);
		// File.Move throws when the target already exists, so the target is deleted first.
		if (File.Exists(to))
			File.Delete(to);
		File.Move(from, to);
	}

	/// <summary>
	/// 移动目录下的所有文件和子目录到目标目录，目标存在的文件被覆盖
	/// </summary>
	public static void MoveDirectory(string from, string to) {
		if (!Directory.Exists(from))
			return;
		if (!Directory.Exists(to))
			Directory.CreateDirectory(to);
		foreach (string file in Directory.GetFiles(from))
			MoveFile(file, Path.Combine(to, Path.GetFileName(file)));
		foreach (string dir in Directory.GetDirectories(from))
			MoveDirectory(dir, Path.Combine(to, Path.GetFileName(dir)));
		// After the moves, only empty directories remain under from, and the recursive delete
		// removes them.
		Directory.Delete(from, true);
	}

	/// <summary>
	/// 写文本到文件，overwrite为false时不覆盖已存在的文件
	/// </summary>
	public static void WriteToFile(string path, string text, bool overwrite) {
		if (!overwrite && File.Exists(path))
			return;
		CheckDirectory(path);
		File.WriteAllText(path, text);
	}

	/// <summary>
	/// Lua源文件目录
	/// </summary>
	public static string GetLuaPath() {
		return Application.dataPath + "/Lua/";
	}

	/// <summary>
	/// 递归遍历目录，收集文件和目录
	/// </summary>
	public static void TraverseR(string path, ref List<string> files, ref List<string> dirs) {
		if (!Directory.Exists(path))
			return;
		foreach (string file in Directory.GetFiles(path))
			files.Add(file.Replace('\\', '/'));
		foreach (string dir in Directory.GetDirectories(path)) {
			dirs.Add(dir.Replace('\\', '/'));
			TraverseR(dir, ref files, ref dirs);
		}
	}
}
