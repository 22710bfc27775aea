using UnityEngine;

// Resources 的入口，供 ResourceManager 同步加载
public static class ResourcesWrapper
{
	public static Object Load(string path)
	{
		return Resources.Load(path);
	}
}
