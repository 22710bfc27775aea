// Stand-in for Spine runtime (spine-unity components): SkeletonDataAsset holding a SkeletonData (build one with
// SkeletonDataAsset.Create), SkeletonAnimation / SkeletonGraphic (skeleton + AnimationState, advanced every Update),
// SkeletonUtility with its SkeletonUtilityBone children.
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        SkeletonData skeletonData;
        public float defaultMix;

        public static SkeletonDataAsset Create(SkeletonData data)
        {
            var asset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
            asset.skeletonData = data;
            asset.name = data == null ? "SkeletonData" : data.Name;
            return asset;
        }
        public SkeletonData GetSkeletonData(bool quiet)
        {
            if (skeletonData == null && !quiet) Debug.LogError("Skeleton data is missing for SkeletonDataAsset " + name);
            return skeletonData;
        }
        public AnimationStateData GetAnimationStateData() { return skeletonData == null ? null : new AnimationStateData(skeletonData) { DefaultMix = defaultMix }; }
    }

    public class SkeletonAnimation : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public bool loop;
        public float timeScale = 1f;
        public Skeleton skeleton;
        public AnimationState state;
        public bool valid;
        string _animationName;

        public AnimationState AnimationState { get { Initialize(false); return state; } }

        /// <summary>The animation on track 0; setting it plays it (with `loop`).</summary>
        public string AnimationName
        {
            get { if (!valid) return _animationName; var e = state.GetCurrent(0); return e == null ? null : e.animation.name; }
            set
            {
                _animationName = value;
                if (!valid) return;
                if (string.IsNullOrEmpty(value)) state.ClearTrack(0); else state.SetAnimation(0, value, loop);
            }
        }

        public void Awake() { Initialize(false); }
        public void Start() { Initialize(false); }

        public void Initialize(bool overwrite)
        {
            if (valid && !overwrite) return;
            valid = false; skeleton = null; state = null;
            var data = skeletonDataAsset == null ? null : skeletonDataAsset.GetSkeletonData(false);
            if (data == null) return;
            skeleton = new Skeleton(data);
            if (!string.IsNullOrEmpty(initialSkinName) && initialSkinName != "default") skeleton.SetSkin(initialSkinName);
            state = new AnimationState(skeletonDataAsset.GetAnimationStateData());
            valid = true;
            if (!string.IsNullOrEmpty(_animationName)) state.SetAnimation(0, _animationName, loop);
        }

        /// <summary>
        /// Advances the skeleton and the state by Time.deltaTime times timeScale, but never applies
        /// the state to the skeleton or updates world transforms. Spine-unity's Update does pose
        /// the bones from the playing animation each frame.
        /// </summary>
        public void Update() { if (valid) { float dt = Time.deltaTime * timeScale; skeleton.Update(dt); state.Update(dt); } }
    }

    public class SkeletonGraphic : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public string startingAnimation;
        public bool startingLoop;
        public float timeScale = 1f;
        public bool freeze;
        public Color color = Color.white;
        Skeleton skeleton;
        AnimationState state;

        public Skeleton Skeleton { get { Initialize(false); return skeleton; } }
        public AnimationState AnimationState { get { Initialize(false); return state; } }
        public bool IsValid { get { return skeleton != null; } }

        public void Awake() { Initialize(false); }
        public void Start() { Initialize(false); }

        public void Initialize(bool overwrite)
        {
            if (IsValid && !overwrite) return;
            skeleton = null; state = null;
            var data = skeletonDataAsset == null ? null : skeletonDataAsset.GetSkeletonData(false);
            if (data == null) return;
            skeleton = new Skeleton(data);
            if (!string.IsNullOrEmpty(initialSkinName) && initialSkinName != "default") skeleton.SetSkin(initialSkinName);
            state = new AnimationState(skeletonDataAsset.GetAnimationStateData());
            if (!string.IsNullOrEmpty(startingAnimation)) state.SetAnimation(0, startingAnimation, startingLoop);
        }

        /// <summary>
        /// As in SkeletonAnimation above, the state is advanced but never applied to the skeleton
        /// here, unlike spine-unity's SkeletonGraphic, which poses the bones from the animation.
        /// </summary>
        public void Update() { if (IsValid && !freeze) { float dt = Time.deltaTime * timeScale; skeleton.Update(dt); state.Update(dt); } }
    }

    public class SkeletonUtilityBone : MonoBehaviour
    {
        public string boneName;
        public Bone bone;
        public SkeletonUtility skeletonUtility;
    }

    public class SkeletonUtility : MonoBehaviour
    {
        public SkeletonAnimation skeletonAnimation;
        public Transform boneRoot;
        public List<SkeletonUtilityBone> utilityBones = new List<SkeletonUtilityBone>();

        public Skeleton Skeleton
        {
            get
            {
                var anim = skeletonAnimation != null ? skeletonAnimation : GetComponent<SkeletonAnimation>();
                if (anim != null) return anim.skeleton;
                var graphic = GetComponent<SkeletonGraphic>();
                return graphic == null ? null : graphic.Skeleton;
            }
        }

        /// <summary>Creates a child GameObject (with a SkeletonUtilityBone, named after the bone) for every bone of the skeleton.</summary>
        public GameObject SpawnHierarchy()
        {
            var skel = Skeleton;
            if (skel == null) return null;
            if (boneRoot == null) { var root = new GameObject("SkeletonUtility-Root"); root.transform.SetParent(transform, false); boneRoot = root.transform; }
            var byBone = new Dictionary<Bone, Transform>();
            foreach (var b in skel.Bones)
            {
                var go = new GameObject(b.Data.Name);
                go.transform.SetParent(b.Parent != null && byBone.ContainsKey(b.Parent) ? byBone[b.Parent] : boneRoot, false);
                go.transform.localPosition = new Vector3(b.X, b.Y, 0);
                var ub = go.AddComponent<SkeletonUtilityBone>();
                ub.boneName = b.Data.Name; ub.bone = b; ub.skeletonUtility = this;
                utilityBones.Add(ub); byBone[b] = go.transform;
            }
            return boneRoot.gameObject;
        }
    }
}
