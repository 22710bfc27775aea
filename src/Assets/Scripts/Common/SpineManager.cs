/*
 * Static helpers that let Lua script code, through LuaInterface function handles, drive Spine
 * skeletons on GameObjects: playing, skins, speed, pausing, tint, flipping, sorting, bone
 * attachment and animation callbacks. There are two parallel sets of methods: the plain ones read
 * SkeletonAnimation and MeshRenderer, and the "UI" ones read SkeletonGraphic. Most methods return
 * early or return a default when the GameObject is missing or destroyed. Many wrap the component
 * work in try/catch, log the message and swallow the error. The class holds no state, and every
 * call looks its components up again.
 */
using UnityEngine;
using Spine.Unity;
using LuaInterface;
using Spine;
using Event = Spine.Event;
using Object = UnityEngine.Object;


public class SpineManager
{
    /// <summary>
    /// Returns the position in utilityBones of the first bone whose name equals name, or -1 when
    /// there is no SkeletonUtility or no bone matches.
    /// </summary>
    static private int getBoneIndexByName(GameObject spine, string name)
    {
        int index = -1;
        SkeletonUtility skeletonUtility = spine.GetComponent<SkeletonUtility>();
        if(skeletonUtility)
        {
            for (int i=0; i<skeletonUtility.utilityBones.Count; i++ )
            {
                if(skeletonUtility.utilityBones[i].name == name)
                {
                    index = i;
                    break;
                }
            }
        }
        return index;
    }
    /// <summary>
    /// The size comes from the object's BoxCollider2D, not from the skeleton's bounds, so the
    /// object must carry one. A missing object or a missing SkeletonAnimation gives (0,0).
    /// </summary>
    static public Vector2 GetSize(GameObject spine)
    {
        if(!spine)
        {
            return new Vector2(0, 0);
        }

        var skeletonAnim = spine.GetComponent<SkeletonAnimation>();
        if(!skeletonAnim)
        {
            return new Vector2(0, 0);
        }
        return spine.GetComponent<BoxCollider2D>().size;
    }
    /// <summary>
    /// Keeps the skeleton tint's RGB and replaces only alpha; for example, a tint of (1,0.5,0.5,1)
    /// with alpha 0.3 becomes (1,0.5,0.5,0.3).
    /// </summary>
    static public void Alpha(GameObject spine, float alpha)
    {
        if (!spine)
        {
            return;
        }
        var skeletonAnim = spine.GetComponent<SkeletonAnimation>();
        var color = skeletonAnim.skeleton.GetColor();
        skeletonAnim.skeleton.SetColor( new Color(color.r, color.g, color.b, alpha));
    }
    /// <summary>
    /// Same alpha-only change, applied to the SkeletonGraphic's Graphic color rather than to the
    /// skeleton tint.
    /// </summary>
    static public void UIAlpha(GameObject spine, float alpha)
    {
        if (!spine)
        {
            return;
        }
        var skeletonGraphic = spine.GetComponent<SkeletonGraphic>();
        var color = skeletonGraphic.color;
        skeletonGraphic.color = new Color(color.r, color.g, color.b, alpha);
    }

    /// <summary>
    /// Replaces the whole skeleton tint, alpha included, unlike Alpha.
    /// </summary>
    static public void Color(GameObject spine, Color color)
    {
        if (!spine)
        {
            return;
        }
        var skeletonAnim = spine.GetComponent<SkeletonAnimation>();
        skeletonAnim.skeleton.SetColor(color);
    }

    /// <summary>
    /// Returns opaque white for a missing object, the same value as an untouched tint.
    /// </summary>
    static public Color GetSpineColor(GameObject spine)
    {
        if(!spine)
        {
            return new Color(1,1,1,1);
        }
        var skeletonAnim = spine.GetComponent<SkeletonAnimation>();
        return skeletonAnim.skeleton.GetColor();
    }

    static public void FlipX(GameObject spine, bool isFilp)
    {
        if (!spine)
        {
            return;
        }
        SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
        // Writes only when the value differs, so repeated calls with the same flag change nothing.
        if (skeletonAnimation.skeleton.FlipX != isFilp)
        {
            skeletonAnimation.skeleton.FlipX = isFilp;
        }
    }

    static public void FlipY(GameObject spine, bool isFilp)
    {
        if (!spine)
        {
            return;
        }
        SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
        // Writes only when the value differs, as in FlipX.
        if (skeletonAnimation.skeleton.FlipY != isFilp)
        {
            skeletonAnimation.skeleton.FlipY = isFilp;
        }
    }

    /// <summary>
    /// Each call adds new handlers that capture spine and the Lua functions, and nothing here
    /// removes them. Registering twice therefore calls Lua twice per event. Errors raised while
    /// subscribing are logged, but errors thrown later inside a handler are not caught here.
    /// </summary>
    static public void RegisterAnimationCallback(GameObject spine, LuaFunction end_callback, LuaFunction event_callback)
    {
        if (!spine)
        {
            return;
        }
        try
        {
            SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            if (end_callback != null)
            {
                skeletonAnimation.AnimationState.Complete += ((TrackEntry trackEntry) =>
                {
                    // On completion Lua receives the object, the animation name and 0 as the third
                    // argument.
                    end_callback.Call(spine, trackEntry.animation.name, 0);
                });
            }
            if (event_callback != null)
            {
                skeletonAnimation.AnimationState.Event += ((TrackEntry trackEntry, Event e) =>
                {
                    // For a skeleton event, the third argument is the event's string value
                    // instead.
                    event_callback.Call(spine, trackEntry.animation.name, e.String);
                });
            }

        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }

    }


    /// <summary>
    /// Same registration as RegisterAnimationCallback, but on the SkeletonGraphic's AnimationState;
    /// the same rules about duplicate handlers apply.
    /// </summary>
    static public void UIRegisterAnimationCallback(GameObject spine, LuaFunction end_callback, LuaFunction event_callback)
    {
        if (!spine)
        {
            return;
        }
        try
        {
            SkeletonGraphic skeletonGraphic = spine.GetComponent<SkeletonGraphic>();
            if (end_callback != null)
            {
                skeletonGraphic.AnimationState.Complete += ((TrackEntry trackEntry) =>
                {
                    end_callback.Call(spine, trackEntry.animation.name, 0);
                });
            }
            if (event_callback != null)
            {
                skeletonGraphic.AnimationState.Event += ((TrackEntry trackEntry, Event e) =>
                {
                    event_callback.Call(spine, trackEntry.animation.name, e.String);
                });
            }

        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }
    }




    static public void Play(GameObject spine, string name, bool loop)
    {
        if (!spine)
        {
            return;
        }

        try
        {
            SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            // Looks the name up in the skeleton data first, so an unknown animation is ignored
            // silently instead of reaching SetAnimation.
            Spine.Animation anim = skeletonAnimation.skeleton.data.FindAnimation(name);
            if (anim == null)
            {
                return;
            }
            // Replaces whatever is playing on track 0; other tracks are left running.
            skeletonAnimation.AnimationState.SetAnimation(0, name, loop);
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
            Debug.Log("spine:"+spine.name+" hasn't "+name+" animation"+ e.Message);
        }
    }

    static public void Skin(GameObject spine, string skin)
    {
        if (!spine)
        {
            return;
        }

        SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
        try
        {
            // An unknown skin name ends in the catch, which logs it and leaves the current skin.
            skeletonAnimation.skeleton.SetSkin(skin);
        }
        catch (System.Exception e)
        {
            Debug.Log("Skin [" + skin + "] Not Exsit" + e.Message);
        }
    }
    /// <summary>
    /// Returns the skin name on success, or an empty string when the object is missing or SetSkin
    /// fails, so Lua can tell whether the change applied.
    /// </summary>
    static public string UISkin(GameObject spine, string skin)
    {
        if (!spine)
        {
            return string.Empty;
        }

        SkeletonGraphic skeletonGraphic = spine.GetComponent<SkeletonGraphic>();
        try
        {
            skeletonGraphic.Skeleton.SetSkin(skin);
        }
        catch (System.Exception e)
        {
            Debug.Log("Skin [" + skin + "] Not Exsit" + e.Message);
            return string.Empty;
        }
        return skin;
    }
    static public string SkinName(GameObject spine)
    {
        if (!spine)
        {
            return string.Empty;
        }

        SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
        try
        {
            // With no skin set or no component, the exception is swallowed and the empty string
            // below is returned.
            return skeletonAnimation.skeleton.Skin.name;
        }
        catch(System.Exception)
        {

        }
        return string.Empty;
    }
    /// <summary>
    /// The speed multiplies animation time: 1 is normal, 0 freezes and 2 doubles.
    /// </summary>
    static public void UISpeed(GameObject spine, float speed)
    {
        if (!spine)
        {
            return;
        }

        try
        {
            var skeletonGraphic = spine.GetComponent<SkeletonGraphic>();
            skeletonGraphic.AnimationState.TimeScale = speed;
        }
        catch (System.Exception e)
        {
            Debug.Log("Change Spine Speed is Error" + e.Message);
        }
    }
    static public void Speed(GameObject spine, float speed)
    {
        if (!spine)
        {
            return;
        }

        try
        {
            var skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            // Uses the state field, which is the same TimeScale that Pause and Continue overwrite.
            skeletonAnimation.state.TimeScale = speed;
        }
        catch (System.Exception e)
        {
            Debug.Log("Change Spine Speed is Error" + e.Message);
        }
    }
    /// <summary>
    /// Returns the duration in seconds from the skeleton data, unaffected by TimeScale. It returns
    /// 0 for a missing object or an unknown name, because FindAnimation yields null and the
    /// property access throws into the catch.
    /// </summary>
    static public float getAnimationTime(GameObject spine, string animationName)
    {
        float time = 0;
        if (!spine)
        {
            return time;
        }
        try
        {
            SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            time = skeletonAnimation.skeleton.data.FindAnimation(animationName).duration;

        }
        catch (System.Exception e)
        {
            Debug.Log("Change Spine Speed is Error" + e.Message);
        }
        return time;
    }

    /// <summary>
    /// Has no missing-object check. Initialize(true) rebuilds the skeleton and its state from the
    /// newly assigned asset.
    /// </summary>
    static public void setSkeletonData(GameObject spine, SkeletonDataAsset dataAsset)
    {
        try
        {
            SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            skeletonAnimation.skeletonDataAsset = dataAsset;
            skeletonAnimation.Initialize(true);
        }
        catch (System.Exception e)
        {
            Debug.Log("Set SkeletonData Error!" + e.Message);
        }
    }

    static public void UIReset(GameObject spine)
    {
        if (!spine)
        {
            return;
        }

        try
        {
            var skeletonGraphic = spine.GetComponent<SkeletonGraphic>();
            // ClearTracks stops every track on the UI skeleton.
            skeletonGraphic.AnimationState.ClearTracks();
        }
        catch (System.Exception e)
        {
            Debug.Log("Spine Pause Error!" + e.Message);
        }
    }

    static public void Reset(GameObject spine)
    {
        if (!spine)
        {
            return;
        }
        try
        {
            SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            // Clears all tracks, and any error is swallowed without logging.
            skeletonAnimation.state.ClearTracks();
        }
        catch (System.Exception)
        {

        }
    }

    static public void Pause(GameObject spine)
    {
        if (!spine)
        {
            return;
        }

        try
        {
            SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            // Pausing sets TimeScale to 0 and discards any speed set earlier.
            skeletonAnimation.state.TimeScale = 0;
        }
        catch (System.Exception e)
        {
            Debug.Log("Spine Pause Error!" + e.Message);
        }
    }

    static public void Continue(GameObject spine)
    {
        if (!spine)
        {
            return;
        }

        try
        {
            SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();
            // Resumes at exactly 1, not at the earlier speed; for example, Speed 2, then Pause,
            // then Continue leaves speed at 1.
            skeletonAnimation.state.TimeScale = 1;
        }
        catch (System.Exception e)
        {
            Debug.Log("Spine Continue Error!" + e.Message);
        }
    }

    /// <summary>
    /// Does nothing without a SkeletonUtility or when attached is missing.
    /// </summary>
    static public void Attach(GameObject spine, string bone_name, GameObject attached)
    {
        if (!spine)
        {
            return;
        }

        try
        {
            SkeletonUtility skeletonUtility = spine.GetComponent<SkeletonUtility>();
            if (skeletonUtility)
            {
                // An unmatched bone name gives -1, so the indexer below throws and the catch logs
                // the bone name.
                int bone_index = getBoneIndexByName(spine, bone_name);
                if (attached)
                {
                    // Passing false keeps attached's local position, rotation and scale, now
                    // measured from the bone, so it follows the bone.
                    attached.transform.SetParent(skeletonUtility.utilityBones[bone_index].transform, false);
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("Attach " + bone_name + " is Error!" + e.Message);
        }

    }

    static public string AnimateName(GameObject spine)
    {
        string name = string.Empty;
        if (!spine)
        {
            return name;
        }

        SkeletonAnimation skeletonAnimation = spine.GetComponent<SkeletonAnimation>();

        // Keeps the empty string when no animation name is set, so Lua never receives null.
        if (skeletonAnimation.AnimationName != null)
        {
            name = skeletonAnimation.AnimationName;
        }

        return name;
    }

    static public void Order(GameObject spine, int order)
    {
        if (!spine)
        {
            return;
        }
        MeshRenderer mesh = spine.GetComponent<MeshRenderer>();
        // Sorting order decides draw order within the sorting layer that Layer sets.
        mesh.sortingOrder = order;
    }
    static public void Layer(GameObject spine, string name)
    {
        if (!spine)
        {
            return;
        }
        MeshRenderer mesh = spine.GetComponent<MeshRenderer>();
        mesh.sortingLayerName = name;
    }

    static public void UIPlay(GameObject spine, string name, bool loop)
    {
        if (!spine)
        {
            return;
        }

        SkeletonGraphic skeletonGraphic = spine.GetComponent<SkeletonGraphic>();
        skeletonGraphic.AnimationState.ClearTracks();
        // All tracks are cleared before track 0 is set. There is no name check and no try, so an
        // unknown name's exception reaches the caller.
        skeletonGraphic.AnimationState.SetAnimation(0, name, loop);

    }

    static public  void ChangeMask(GameObject spine, float clippingGroup)
    {
        // Makes a fresh block on each call, so SetPropertyBlock replaces any block set earlier on
        // this renderer, leaving only _ClippingGroup.
        MaterialPropertyBlock materialProBlock = new MaterialPropertyBlock();
        materialProBlock.SetFloat("_ClippingGroup", clippingGroup);
        spine.GetComponent<MeshRenderer>().SetPropertyBlock(materialProBlock);
    }
}
