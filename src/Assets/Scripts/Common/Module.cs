using UnityEngine;

namespace Zenlarel
{
	// A game module: a component on the GameMain object that AppFacade adds and hands out.
	public class Module : MonoBehaviour
	{
		/// <summary>
		/// Empty by default; subclasses override it for their setup.
		/// </summary>
		public virtual void Initialize()
		{
		}
	}
}
