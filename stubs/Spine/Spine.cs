// Stand-in for Spine runtime (spine-csharp skeletal animation): SkeletonData with bones, skins, events and
// animations {name, duration}; Skeleton (skin, flip/scale, colour); AnimationState whose tracks advance in Update
// and raise Start/End/Complete/Event, and which a test can also raise directly (RaiseComplete / RaiseEvent).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class BoneData
    {
        public BoneData(int index, string name, BoneData parent) { Index = index; Name = name; Parent = parent; ScaleX = ScaleY = 1f; }
        public int Index { get; private set; }
        public string Name { get; private set; }
        public BoneData Parent { get; private set; }
        public float X, Y, Rotation, ScaleX, ScaleY;
        public override string ToString() { return Name; }
    }

    public class Bone
    {
        public Bone(BoneData data, Skeleton skeleton, Bone parent)
        { Data = data; Skeleton = skeleton; Parent = parent; X = data.X; Y = data.Y; Rotation = data.Rotation; ScaleX = data.ScaleX; ScaleY = data.ScaleY; }
        public BoneData Data { get; private set; }
        public Skeleton Skeleton { get; private set; }
        public Bone Parent { get; private set; }
        public float X, Y, Rotation, ScaleX, ScaleY;
        public override string ToString() { return Data.Name; }
    }

    public class Skin
    {
        public readonly string name;
        public Skin(string name) { if (name == null) throw new ArgumentNullException("name", "name cannot be null."); this.name = name; }
        public override string ToString() { return name; }
    }

    public class EventData
    {
        public EventData(string name) { if (name == null) throw new ArgumentNullException("name", "name cannot be null."); Name = name; }
        public string Name { get; private set; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
        public override string ToString() { return Name; }
    }

    public class Event
    {
        public Event(float time, EventData data)
        { if (data == null) throw new ArgumentNullException("data", "data cannot be null."); Time = time; Data = data; Int = data.Int; Float = data.Float; String = data.String; }
        public EventData Data { get; private set; }
        public float Time { get; private set; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
        public override string ToString() { return Data.Name; }
    }

    public class Animation
    {
        public readonly string name;
        public float duration;
        /// <summary>Events keyed in this animation (fired by AnimationState.Update when their time passes).</summary>
        public readonly List<Event> events = new List<Event>();
        public Animation(string name, float duration) { if (name == null) throw new ArgumentNullException("name", "name cannot be null."); this.name = name; this.duration = duration; }
        public override string ToString() { return name; }
    }

    public class SkeletonData
    {
        public string Name { get; set; }
        public readonly List<BoneData> Bones = new List<BoneData>();
        public readonly List<Skin> Skins = new List<Skin>();
        public readonly List<EventData> Events = new List<EventData>();
        public readonly List<Animation> Animations = new List<Animation>();
        public Skin DefaultSkin { get; set; }

        /// <summary>
        /// A null boneName is not checked here, unlike spine-csharp, where FindBone throws
        /// ArgumentNullException.
        /// </summary>
        public BoneData FindBone(string boneName) { return Bones.Find(b => b.Name == boneName); }
        /// <summary>
        /// A null skinName is not checked here and just finds no skin, unlike spine-csharp, where
        /// FindSkin throws ArgumentNullException.
        /// </summary>
        public Skin FindSkin(string skinName) { return Skins.Find(s => s.name == skinName); }
        public Animation FindAnimation(string animationName)
        {
            if (animationName == null) throw new ArgumentNullException("animationName", "animationName cannot be null.");
            return Animations.Find(a => a.name == animationName);
        }

        // Builders for hosts and tests.
        public Animation AddAnimation(string name, float duration) { var a = new Animation(name, duration); Animations.Add(a); return a; }
        public BoneData AddBone(string name, string parentName = null) { var b = new BoneData(Bones.Count, name, parentName == null ? null : FindBone(parentName)); Bones.Add(b); return b; }
        public Skin AddSkin(string name) { var s = new Skin(name); Skins.Add(s); if (DefaultSkin == null && name == "default") DefaultSkin = s; return s; }
        public EventData AddEvent(string name) { var e = new EventData(name); Events.Add(e); return e; }
        public override string ToString() { return Name ?? base.ToString(); }
    }

    public class Skeleton
    {
        public SkeletonData data;
        public readonly List<Bone> Bones = new List<Bone>();
        Skin skin;
        public float R = 1, G = 1, B = 1, A = 1;
        public float ScaleX = 1, ScaleY = 1, Time;

        public Skeleton(SkeletonData data)
        {
            if (data == null) throw new ArgumentNullException("data", "data cannot be null.");
            this.data = data;
            foreach (var bd in data.Bones) Bones.Add(new Bone(bd, this, bd.Parent == null ? null : Bones[bd.Parent.Index]));
            skin = data.DefaultSkin;
        }
        public Skin Skin { get { return skin; } set { skin = value; } }
        public bool FlipX { get { return ScaleX < 0; } set { ScaleX = value ? -Math.Abs(ScaleX) : Math.Abs(ScaleX); } }
        public bool FlipY { get { return ScaleY < 0; } set { ScaleY = value ? -Math.Abs(ScaleY) : Math.Abs(ScaleY); } }

        public void SetSkin(string skinName)
        {
            Skin found = data.FindSkin(skinName);
            if (found == null) throw new ArgumentException("Skin not found: " + skinName, "skinName");
            SetSkin(found);
        }
        /// <summary>
        /// Only stores the skin in this stub, which has no slots or attachments; spine-csharp's
        /// SetSkin also attaches the new skin's attachments to the skeleton's slots.
        /// </summary>
        public void SetSkin(Skin newSkin) { skin = newSkin; }
        public Color GetColor() { return new Color(R, G, B, A); }
        public void SetColor(Color color) { R = color.r; G = color.g; B = color.b; A = color.a; }
        public void Update(float delta) { Time += delta; }
    }

    public class TrackEntry
    {
        public Animation animation;
        public int TrackIndex { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
        public float TimeScale { get; set; }
        public int CompleteCount { get; internal set; }
        public TrackEntry() { TimeScale = 1f; }
        public override string ToString() { return animation == null ? "<none>" : animation.name; }
    }

    public class AnimationStateData
    {
        public AnimationStateData(SkeletonData skeletonData) { SkeletonData = skeletonData; }
        public SkeletonData SkeletonData { get; private set; }
        /// <summary>
        /// This stub's AnimationState never reads DefaultMix and switches a track's animation at
        /// once; in spine-csharp it is the mix duration used between two animations with no mix set
        /// for them.
        /// </summary>
        public float DefaultMix { get; set; }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Spine.Event e);
        public event TrackEntryDelegate Start, End, Complete;
        public event TrackEntryEventDelegate Event;

        readonly List<TrackEntry> tracks = new List<TrackEntry>();
        public AnimationStateData Data { get; private set; }
        public float TimeScale { get; set; }

        public AnimationState(AnimationStateData data) { if (data == null) throw new ArgumentNullException("data", "data cannot be null."); Data = data; TimeScale = 1f; }

        public TrackEntry GetCurrent(int trackIndex) { return trackIndex >= 0 && trackIndex < tracks.Count ? tracks[trackIndex] : null; }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animation animation = Data.SkeletonData.FindAnimation(animationName);
            if (animation == null) throw new ArgumentException("Animation not found: " + animationName, "animationName");
            return SetAnimation(trackIndex, animation, loop);
        }
        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            if (animation == null) throw new ArgumentNullException("animation", "animation cannot be null.");
            ClearTrack(trackIndex);
            while (tracks.Count <= trackIndex) tracks.Add(null);
            var entry = new TrackEntry { animation = animation, TrackIndex = trackIndex, Loop = loop };
            tracks[trackIndex] = entry;
            if (Start != null) Start(entry);
            return entry;
        }

        public void ClearTracks() { for (int i = 0; i < tracks.Count; i++) ClearTrack(i); tracks.Clear(); }
        public void ClearTrack(int trackIndex)
        {
            var entry = GetCurrent(trackIndex);
            if (entry == null) return;
            tracks[trackIndex] = null;
            if (End != null) End(entry);
        }

        /// <summary>Advances every track by delta * TimeScale, firing keyed events that pass and Complete at each end of the animation.</summary>
        public void Update(float delta)
        {
            delta *= TimeScale;
            foreach (var entry in tracks.ToArray())
            {
                if (entry == null || tracks.IndexOf(entry) < 0) continue;
                float prev = entry.TrackTime, cur = prev + delta * entry.TimeScale, dur = entry.animation.duration;
                entry.TrackTime = cur;
                if (dur <= 0f) { if (entry.CompleteCount == 0 || entry.Loop) RaiseComplete(entry); continue; }
                int firstCycle = (int)Math.Floor(prev / dur), lastCycle = entry.Loop ? (int)Math.Floor(cur / dur) : 0;
                for (int c = firstCycle; c <= lastCycle; c++)
                    foreach (var e in entry.animation.events)
                    {
                        float at = c * dur + e.Time;
                        if ((at > prev || (prev == 0f && at == 0f)) && at <= cur) RaiseEvent(entry, e);
                    }
                if (entry.Loop) { for (int c = firstCycle; c < (int)Math.Floor(cur / dur); c++) RaiseComplete(entry); }
                else if (prev < dur && cur >= dur) RaiseComplete(entry);
            }
        }

        /// <summary>Raises Complete for the entry (as when its animation reaches its end).</summary>
        public void RaiseComplete(TrackEntry entry) { entry.CompleteCount++; if (Complete != null) Complete(entry); }
        /// <summary>Raises Event for the entry with the given event.</summary>
        public void RaiseEvent(TrackEntry entry, Spine.Event e) { if (Event != null) Event(entry, e); }
    }
}
