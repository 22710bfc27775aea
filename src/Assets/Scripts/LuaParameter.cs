/*
 * Holds named assets and strings set in the Unity inspector, sorted into groups, so scripted code
 * can fetch them by key. Each asset kind has its own serialized list of name/value pairs. Each
 * getter searches its list for an entry whose name matches the key and returns the stored value as
 * an object, or null when the key is absent or the value is unset. Destroying the component
 * empties every list.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine.Video;

public class LuaParameter : MonoBehaviour {

	[Tooltip("This is used for identifying different group of lua parameters.")]
	public string groupName = "Default";

	[SerializeField]
	public List<AnimCurveItem> animCurveList;
	[SerializeField]
	public List<SkeletonItem> skeletonList;
	[SerializeField]
	public List<GameObjectItem> gameObjectList;
	[SerializeField]
	public List<SpriteItem> spriteList;
	[SerializeField]
	public List<Texture2DItem> texture2DList;
	[SerializeField]
	public List<AudioClipItem> audioClipList;
	[SerializeField]
	public List<StringItem> stringList;
	[SerializeField]
	public List<VideoClipItem> videoClipList;
	[SerializeField]
	public List<TextAssetItem> textAssetList;
	[SerializeField]
	public List<MaterialItem> materialList;

	#region functions

	/// <summary>
	/// Uses List.Find, so when two entries share a name the earlier one in the list wins. The same
	/// holds for every getter below, and each of them returns object rather than the concrete type.
	/// </summary>
	public object getCurve(string k) {
		var item = animCurveList.Find(x => x.name == k);
		// A curve with no keys counts as missing: an entry whose curve has length 0 gives null,
		// just like an unknown name.
		if (item == null || item.curve == null || item.curve.length == 0) {
			return null;
		}
		return item.curve;
	}

	public object getSkeleton(string k) {
		var item = skeletonList.Find(x => x.name == k);
		if (item == null || item.skeletonData == null) {
			return null;
		}
		return item.skeletonData;
	}

	public object getGameObject(string k) {
		var item = gameObjectList.Find(x => x.name == k);
		if (item == null || item.go == null) {
			return null;
		}
		return item.go;
	}

	/// <summary>
	/// Names are copied in list order, including repeated names and entries whose go is unset. A
	/// name listed here therefore does not guarantee that getGameObject returns non-null.
	/// </summary>
	public string[] getGameObjectNames() {
		List<string> goNames = new List<string>();
		for (int i = 0; i < gameObjectList.Count; i++) {
			goNames.Add(gameObjectList[i].name);
		}
		return goNames.ToArray();
	}

	public object getSprite(string k) {
		var item = spriteList.Find(x => x.name == k);
		if (item == null || item.sprite == null) {
			return null;
		}
		return item.sprite;
	}

	public object getTexture2D(string k) {
		var item = texture2DList.Find(x => x.name == k);
		if (item == null || item.texture == null) {
			return null;
		}
		return item.texture;
	}

	public object getAudioClip(string k) {
		var item = audioClipList.Find(x => x.name == k);
		if (item == null || item.clip == null) {
			return null;
		}
		return item.clip;
	}

	public object getString(string k) {
		var item = stringList.Find(x => x.name == k);
		// An empty string value is returned as is; only a null value gives null.
		if (item == null || item.value == null) {
			return null;
		}
		return item.value;
	}

	public object getVideoClip(string k) {
		var item = videoClipList.Find(x => x.name == k);
		if (item == null || item.clip == null) {
			return null;
		}
		return item.clip;
	}

	public object getTextAsset(string k) {
		var item = textAssetList.Find(x => x.name == k);
		if (item == null || item.textAsset == null) {
			return null;
		}
		return item.textAsset;
	}

	public object getMaterial(string k) {
		var item = materialList.Find(x => x.name == k);
		if (item == null || item.material == null) {
			return null;
		}
		return item.material;
	}

	#endregion

	/// <summary>
	/// Only the list entries are removed here; the assets they referenced are not destroyed by
	/// this.
	/// </summary>
	void OnDestroy() {
		animCurveList.Clear();
		spriteList.Clear();
		gameObjectList.Clear();
		skeletonList.Clear();
		texture2DList.Clear();
		audioClipList.Clear();
		stringList.Clear();
		videoClipList.Clear();
		textAssetList.Clear();
		materialList.Clear();
	}

	#region item_classes

	/// <summary>
	/// Each item class pairs a lookup key with one value and is marked serializable so the
	/// inspector can edit the lists above.
	/// </summary>
	[System.Serializable]
	public class AnimCurveItem {
		public string name;
		public AnimationCurve curve;
	}

	[System.Serializable]
	public class SkeletonItem {
		public string name;
		public SkeletonDataAsset skeletonData;
	}

	[System.Serializable]
	public class GameObjectItem {
		public string name;
		public GameObject go;
	}

	[System.Serializable]
	public class SpriteItem {
		public string name;
		public Sprite sprite;
	}

	[System.Serializable]
	public class Texture2DItem {
		public string name;
		public Texture2D texture;
	}

	[System.Serializable]
	public class AudioClipItem {
		public string name;
		public AudioClip clip;
	}

	[System.Serializable]
	public class StringItem {
		public string name;
		public string value;
	}

	[System.Serializable]
	public class VideoClipItem {
		public string name;
		public VideoClip clip;
	}

	[System.Serializable]
	public class TextAssetItem {
		public string name;
		public TextAsset textAsset;
	}

	[System.Serializable]
	public class MaterialItem {
		public string name;
		public Material material;
	}

	#endregion
}
