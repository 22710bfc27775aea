using UnityEngine;

namespace Zenlarel
{
	// Receives what ReceptorManager notifies under a key: the key is sent as a message to its GameObject.
	public class Receptor : MonoBehaviour
	{
		public virtual void Notify(string key, params object[] args)
		{
			// DontRequireReceiver makes a key with no matching method a no-op. The args array
			// arrives as a single argument.
			gameObject.SendMessage(key, args, SendMessageOptions.DontRequireReceiver);
		}
	}
}
