/*
 * Keeps at most one module per type on a single host object. AddModule reuses the registered
 * component if there is one, otherwise adds it and records it. Each constructor call replaces the
 * static Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Holds the game's modules: components added to the GameMain object, handed out by type.
public class AppFacade
{
	public static AppFacade Instance { get; private set; }

	readonly GameObject m_Host;
	readonly Dictionary<Type, Zenlarel.Module> m_Modules = new Dictionary<Type, Zenlarel.Module>();

	public AppFacade(GameObject host)
	{
		m_Host = host;
		Instance = this;
	}

	public T AddModule<T>() where T : Zenlarel.Module
	{
		T module = GetModule<T>();
		if (module == null)
		{
			module = m_Host.AddComponent<T>();
			m_Modules[typeof(T)] = module;
		}
		return module;
	}

	public T GetModule<T>() where T : Zenlarel.Module
	{
		Zenlarel.Module module;
		// A destroyed component compares equal to null under Unity's equality, so GetModule
		// returns null and AddModule adds a fresh one.
		return m_Modules.TryGetValue(typeof(T), out module) && module != null ? (T)module : null;
	}
}
