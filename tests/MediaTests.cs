/*
 * Exercises the Lua-facing wrappers for video playback, Spine animations, LeanTween and
 * localization inside a reset engine. Each test resets Engine, builds the objects a scene would
 * hold, binds a new Lua state from NewLua, and checks both the values Lua reads back and the state
 * of the underlying components. The video and Spine tests run the engine until listener callbacks
 * arrive. NewSpine routes log messages into a list so that errors which are reported rather than
 * thrown can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using RenderHeads.Media.AVProVideo;
using Spine;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class MediaTests
{
    /// <summary>
    /// Binding happens before any script runs, so scripts can use the bound types directly.
    /// </summary>
    static LuaState NewLua()
    {
        var L = new LuaState();
        LuaBinder.Bind(L);
        return L;
    }

    [Fact]
    public void LuaPlaysAVideoAndItsListenersGetThePlayerEvents()
    {
        Engine.Reset(TestHost.Assets, TestHost.NewFolder());
        string clip = Path.Combine(Application.persistentDataPath, "clip.mp4");
        File.WriteAllBytes(clip, new byte[64]);
        MediaPlayerUtil video = new GameObject("video").AddComponent<MediaPlayerUtil>();
        // With 400 ms, the later Seek(0.5) is expected to read back as Time 0.2, that is, half the
        // duration in seconds.
        video._mediaPlayer.DurationMs = 400;

        using (var L = NewLua())
        {
            L["clip"] = clip;
            // Three listeners count the started, finished and close events by name, and a one-shot
            // listener counts the time-reached event at 0.1. Play's second flag is checked right
            // after as looping on the control.
            L.DoString(@"
                video = UnityEngine.GameObject.Find('video'):GetComponent(typeof(MediaPlayerUtil))
                got, sub = {}, {}
                local function count(name) return function(self, args) got[name] = (got[name] or 0) + 1 end end
                for _, name in ipairs({ MediaPlayerUtil.kEventStarted, MediaPlayerUtil.kEventFinishedPlaying, MediaPlayerUtil.kEventClose }) do
                    video:AddListener(name, count(name), sub)
                end
                video:AddTimeReachedListenerOnce(MediaPlayerUtil.kEventTimeReached, 0.1, count('reached'), sub)
                video:Play(clip, true, true)
                video.PlaybackRate = 2");
            Assert.True(video._mediaPlayer.Control.IsLooping());
            Assert.True(Engine.RunUntil(() => L["got.kEventStarted"] != null, 5));

            // After Pause, IsPlaying is false. PlayAgain must return Time to 0 and resume. Loop is
            // then switched off so the clip can finish and close.
            L.DoString(@"
                video:Pause(); paused = video.IsPlaying
                video:Seek(0.5); seeked = video.Time
                video:PlayAgain(); again, playing = video.Time, video.IsPlaying
                video.Loop = false
                rate, file = video.PlaybackRate, video.VideoFile");
            Assert.Equal(false, L["paused"]);
            Assert.Equal(0.2, (double)L["seeked"], 3);
            Assert.Equal(0.0, (double)L["again"]);
            Assert.Equal(true, L["playing"]);
            Assert.Equal(2.0, L["rate"]);
            // VideoFile gives back only the file name, not the full path passed to Play.
            Assert.Equal("clip.mp4", L["file"]);

            // Each counter must be exactly 1: one start, one finish, one time-reached call for the
            // once listener, then close; afterwards no player is left playing.
            Assert.True(Engine.RunUntil(() => L["got.kEventClose"] != null, 5));
            Assert.Equal(1.0, L["got.kEventStarted"]);
            Assert.Equal(1.0, L["got.kEventFinishedPlaying"]);
            Assert.Equal(1.0, L["got.reached"]);
            Assert.Null(video.PlayingPlayer);
        }
    }

    // A spine object as a scene holds it: SkeletonAnimation on a skeleton with walk (an event at half-time) and jump,
    // skins default/red, bones root/hand, and its SkeletonUtility bones; logs collects what is reported.
    static GameObject NewSpine(List<string> logs)
    {
        Engine.Reset(TestHost.Assets, TestHost.NewFolder());
        // Every logged message goes into logs, which is how the tests see errors that are reported
        // rather than thrown.
        Application.logMessageReceived += (message, stack, type) => logs.Add(message);
        SkeletonData data = new SkeletonData { Name = "kid" };
        // walk lasts 0.1 s with a step event at 0.05 carrying the string left; jump lasts 0.5, the
        // value getAnimationTime must return.
        data.AddAnimation("walk", 0.1f).events.Add(new Spine.Event(0.05f, data.AddEvent("step")) { String = "left" });
        data.AddAnimation("jump", 0.5f);
        data.AddSkin("default");
        data.AddSkin("red");
        data.AddBone("root");
        data.AddBone("hand", "root");
        GameObject spine = new GameObject("kid");
        spine.AddComponent<MeshRenderer>();
        SkeletonAnimation anim = spine.AddComponent<SkeletonAnimation>();
        anim.skeletonDataAsset = SkeletonDataAsset.Create(data);
        anim.Initialize(false);
        // SpawnHierarchy creates objects for the bones, so hand exists as a transform that Attach
        // can parent the hat to.
        spine.AddComponent<SkeletonUtility>().SpawnHierarchy();
        return spine;
    }

    [Fact]
    public void LuaPlaysASpineAnimationSetsItUpAndGetsItsCallbacks()
    {
        var logs = new List<string>();
        GameObject spine = NewSpine(logs);
        GameObject hat = new GameObject("hat");

        using (var L = NewLua())
        {
            L["spine"] = spine;
            L["hat"] = hat;
            // Callbacks are registered before Play, so walk's end and its event both reach the Lua
            // tables.
            L.DoString(@"
                ended, events = {}, {}
                SpineManager.RegisterAnimationCallback(spine,
                    function(go, name) ended[#ended + 1] = name end,
                    function(go, name, value) events[#events + 1] = name .. ':' .. value end)
                SpineManager.Play(spine, 'walk', false)
                SpineManager.Skin(spine, 'red')
                SpineManager.Speed(spine, 2)
                SpineManager.Alpha(spine, 0.5)
                SpineManager.FlipX(spine, true)
                SpineManager.Order(spine, 7)
                SpineManager.Layer(spine, 'Front')
                SpineManager.Attach(spine, 'hand', hat)
                current, duration, skin = SpineManager.AnimateName(spine), SpineManager.getAnimationTime(spine, 'jump'), SpineManager.SkinName(spine)
                alpha = SpineManager.GetSpineColor(spine).a");
            Assert.Equal("walk", L["current"]);
            // jump is not playing; its duration comes from the skeleton data.
            Assert.Equal(0.5, (double)L["duration"], 3);
            Assert.Equal("red", L["skin"]);
            Assert.Equal(0.5, (double)L["alpha"], 3);
            SkeletonAnimation anim = spine.GetComponent<SkeletonAnimation>();
            Assert.True(anim.skeleton.FlipX);
            Assert.Equal(2f, anim.state.TimeScale);
            Assert.Equal(7, spine.GetComponent<MeshRenderer>().sortingOrder);
            Assert.Equal("Front", spine.GetComponent<MeshRenderer>().sortingLayerName);
            Assert.Equal("hand", hat.transform.parent.name);

            // walk is played without looping, so it ends. The event callback gets the animation
            // name and the event's string, giving walk:left.
            Assert.True(Engine.RunUntil(() => L.GetTable("ended").Length > 0, 5));
            Assert.Equal("walk", L.GetTable("ended")[1]);
            Assert.Equal("walk:left", L.GetTable("events")[1]);

            // An unknown bone is logged, with a message starting "Attach tail is Error!", instead
            // of raising an error in Lua.
            L.DoString("SpineManager.Attach(spine, 'tail', hat)");
            Assert.Contains(logs, m => m.StartsWith("Attach tail is Error!"));
        }
    }

    [Fact]
    public void AMissingSpineAnimationIsReportedNotThrown()
    {
        var logs = new List<string>();
        GameObject spine = NewSpine(logs);

        using (var L = NewLua())
        {
            L["spine"] = spine;
            // 'fly' does not exist. The pcall must still succeed, walk keeps playing, fly's
            // duration reads 0, and a log line is expected instead.
            L.DoString(@"
                SpineManager.Play(spine, 'walk', true)
                ok = pcall(SpineManager.Play, spine, 'fly', true)
                current, duration = SpineManager.AnimateName(spine), SpineManager.getAnimationTime(spine, 'fly')");
            Assert.Equal(true, L["ok"]);
            Assert.Equal("walk", L["current"]);
            Assert.Equal(0.0, L["duration"]);
            Assert.Contains(logs, m => m.StartsWith("Change Spine Speed is Error"));
        }
    }

    [Fact]
    public void LeanTweenTypesSplineAndOnUpdateFromLua()
    {
        Engine.Reset(TestHost.Assets, TestHost.NewFolder());
        GameObject path = new GameObject("path");
        LeanTweenPath ltPath = path.AddComponent<LeanTweenPath>();
        // Four points at (i, 2i, 0), for i from 0 to 3.
        ltPath.pts = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            ltPath.pts[i] = new GameObject("p" + i).transform;
            ltPath.pts[i].position = new Vector3(i, 2 * i, 0);
        }
        // Tweens a value from 0 to 10 over 0.05 s on the path object.
        LTDescr tween = LeanTween.value(path, 0f, 10f, 0.05f);

        using (var L = NewLua())
        {
            L["path"] = path;
            L["tween"] = tween;
            // IntToEnum(24) is expected to give easeOutBounce; the spline points are read back in
            // Lua, and each update value is appended to values.
            L.DoString(@"
                linear, bounce = LeanTweenType.linear, LeanTweenType.IntToEnum(24)
                local pts = LeanTweenUtil.GetSplineVector(path)
                count, lastY = pts.Length, pts[pts.Length - 1].y
                values = {}
                LeanTweenUtil.SetOnUpdate(tween, function(v) values[#values + 1] = v end)");
            // Assert.Same requires both reads of linear to return the same object reference.
            Assert.Same(L["linear"], L["linear"]);
            Assert.Equal(LeanTweenType.linear, L["linear"]);
            Assert.Equal(LeanTweenType.easeOutBounce, L["bounce"]);
            // GetSplineVector must match the component's own splineVector(): same length and same
            // last y.
            Assert.Equal(ltPath.splineVector().Length, Convert.ToInt32(L["count"]));
            Assert.Equal((double)ltPath.splineVector()[ltPath.splineVector().Length - 1].y, (double)L["lastY"], 3);

            Assert.True(Engine.RunUntil(() => tween.isDone, 5));
            LuaTable values = L.GetTable("values");
            Assert.True(values.Length > 0);
            // Lua tables are indexed from 1, so values[values.Length] is the last update, which
            // must be the end value 10.
            Assert.Equal(10.0, (double)values[values.Length], 3);
        }
    }

    [Fact]
    public void LocalizeUtilTranslatesATermOrGivesTheTermBack()
    {
        Engine.Reset(TestHost.NewFolder(), TestHost.NewFolder());
        // The terms file holds one line mapping hello to a translation; a term it lacks, such as
        // bye, must come back unchanged.
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, I2.Loc.LocalizationManager.TermsFileName), "hello=你好\n");

        using (var L = NewLua())
        {
            L.DoString("known, unknown = LocalizeUtil.GetTranslation('hello'), LocalizeUtil.GetTranslation('bye')");
            Assert.Equal("你好", L["known"]);
            Assert.Equal("bye", L["unknown"]);
        }
    }
}
