/*
 * Keeps a list of receptors per key, without duplicates, and forwards each notification to the
 * live receptors of its key. Instance is set in Awake, so it stays null until this module is
 * added. RemoveSelf resets Instance before destroying the component.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zenlarel
{
	// Hands a notification (key, arguments) to every Receptor added for that key.
	public class ReceptorManager : Module
	{
		public static ReceptorManager Instance { get; private set; }

		readonly Dictionary<string, List<Receptor>> m_Receptors = new Dictionary<string, List<Receptor>>();

		void Awake()
		{
			Instance = this;
		}

		public void AddReceptor(string key, Receptor receptor)
		{
			List<Receptor> list;
			if (!m_Receptors.TryGetValue(key, out list))
				m_Receptors[key] = list = new List<Receptor>();
			if (!list.Contains(receptor))
				list.Add(receptor);
		}

		public void RemoveReceptor(string key, Receptor receptor)
		{
			List<Receptor> list;
			if (m_Receptors.TryGetValue(key, out list))
				list.Remove(receptor);
		}

		public void Notify(string key, params object[] args)
		{
			List<Receptor> list;
			if (!m_Receptors.TryGetValue(key, out list))
				return;
			// Works on a copy so receptors can be added or removed during a notification.
			// Destroyed receptors compare equal to null and are skipped.
			foreach (Receptor receptor in list.ToArray())
			{
				if (receptor != null)
					receptor.Notify(key, args);
			}
		}

		public void RemoveSelf()
		{
			m_Receptors.Clear();
			if (Instance == this)
				Instance = null;
			Destroy(this);
		}
	}
}
