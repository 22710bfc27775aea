/*
 * Keeps at most one persistent LuaParameter per group name in a static registry, looked up through
 * GetInstance, which returns null for unknown groups.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuaParameterSingleton : LuaParameter { 

	private static Dictionary<string, LuaParameterSingleton> instances = new Dictionary<string, LuaParameterSingleton>();

	public static LuaParameterSingleton GetInstance(string groupName) {
		LuaParameterSingleton instance = null;
		instances.TryGetValue(groupName, out instance);
		return instance;
	}

	/// <summary>
	/// The first component to wake in a group registers and survives scene loads; any later one in
	/// that group destroys its whole game object.
	/// </summary>
	void Awake() {
		LuaParameterSingleton instance = GetInstance(groupName);
		if (instance == null) {
			instances.Add(groupName, this);
			DontDestroyOnLoad(gameObject);
		} else {
			if (instance != this) {
				Destroy(gameObject);
			}
		}
	}

}
