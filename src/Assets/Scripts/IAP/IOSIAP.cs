/*
 * A lazily created singleton. Init must run first: it makes sure an IAPPlugin object named
 * CALLBACK_OBJECT exists and is kept across scenes before passing that name to the plugin. Buy and
 * restore calls then go straight to the plugin. m_AlreadyBuy is only a flag that callers set and
 * read.
 */
using System.Collections.Generic;
using UnityEngine;

// In-app purchase on iOS: requests go to the App Store plugin, whose answers arrive at the IAPPlugin object (PayCallBack).
public class IOSIAP
{
	const string CALLBACK_OBJECT = "IAPPlugin";

	private static IOSIAP s_Instance;

	public List<string> productInfo = new List<string>();

	private bool m_AlreadyBuy = false;

	public static IOSIAP getInstance()
	{
		if (s_Instance == null)
		{
			s_Instance = new IOSIAP();
		}
		return s_Instance;
	}

	public void Init()
	{
		if (Object.FindObjectOfType<IAPPlugin>() == null)
		{
			GameObject go = new GameObject(CALLBACK_OBJECT);
			go.AddComponent<IAPPlugin>();
			Object.DontDestroyOnLoad(go);
		}
		AppStorePlugin.InitIAPManager(CALLBACK_OBJECT);
	}

	public void BuyProductById(string productId)
	{
		// A purchase request is dropped silently when the plugin reports that products are
		// unavailable.
		if (AppStorePlugin.IsProductAvailable())
		{
			AppStorePlugin.BuyProduct(productId);
		}
	}

	public void RestoreProductById(string productId)
	{
		AppStorePlugin.RestoreProduct(productId);
	}

	public void setAlreadyBuy(bool alreadyBuy)
	{
		m_AlreadyBuy = alreadyBuy;
	}

	public bool CheckAlreadyBuy()
	{
		return m_AlreadyBuy;
	}
}
