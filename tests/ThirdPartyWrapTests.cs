using System;
using CameraTransitions;
using LuaInterface;
using UnityEngine;
using Xunit;

public class ThirdPartyWrapTests
{
    /// <summary>
    /// Registers the generated wrappers with LuaBinder.Bind, so scripts can reach C# types by their
    /// namespaced names; each caller disposes the state through using.
    /// </summary>
    static LuaState NewLua()
    {
        var L = new LuaState();
        LuaBinder.Bind(L);
        return L;
    }

    [Fact]
    public void VectorLineIsBuiltSetUpAndDrawnFromLua()
    {
        Engine.Reset(TestHost.Assets, TestHost.NewFolder());
        using (var L = NewLua())
        {
            L.DoString(@"
                local V = Vectrosity
                local pts = System.Collections.Generic.List_UnityEngine_Vector2.New()
                pts:Add(Vector2.New(0, 0)); pts:Add(Vector2.New(3, 4)); pts:Add(Vector2.New(3, 4)); pts:Add(Vector2.New(3, 10))
                line = V.VectorLine.New('line', pts, 2)
                length = line:GetLength()
                line.color = Color.New(1, 0, 0, 1)
                line.lineWidth = 4
                line.lineType = V.LineType.Continuous
                line.joins = V.Joins.Weld
                V.VectorLine.SetEndCap('arrow', V.EndCap.Front)
                line.endCap = 'arrow'
                line:SetColor(Color32.New(0, 0, 255, 255), 1)
                line:SetWidth(8, 1)
                red, blue, width, width1 = line.color.r, line:GetColor(1).b, line.lineWidth, line:GetWidth(1)
                kind, joins, cap = line.lineType, line.joins, line.endCap
                npoints = line.points2.Count
                line:MakeRect(Vector3.New(0, 0, 0), Vector3.New(2, 2, 0)); rectLength = line:GetLength()
                line:MakeCircle(Vector3.New(0, 0, 0), 1); circleLength = line:GetLength()
                line:MakeSpline({ Vector2.New(0, 0), Vector2.New(1, 1), Vector2.New(2, 0) }); splinePoints = line.points2.Count
                line:Draw()
                enumOk = V.LineType.IntToEnum(2) == V.LineType.Points and V.EndCap.IntToEnum(1) == V.EndCap.Both");
            // The four points give segments of 5 (0,0 to 3,4), 0 (the repeated point) and 6 (3,4
            // to 3,10), so GetLength returns 11.
            Assert.Equal(11.0, (double)L["length"], 3);
            // The color was set with a channel of 1, but red reads back as 255, a byte-scaled
            // channel; blue comes from the Color32 passed to SetColor for segment 1 only.
            Assert.Equal(255.0, Convert.ToDouble(L["red"]));
            Assert.Equal(255.0, Convert.ToDouble(L["blue"]));
            Assert.Equal(4.0, (double)L["width"]);
            // SetWidth(8, 1) changes segment 1 alone, so lineWidth stays 4 while GetWidth(1)
            // reports 8.
            Assert.Equal(8.0, (double)L["width1"]);
            Assert.Equal(Vectrosity.LineType.Continuous, L["kind"]);
            Assert.Equal(Vectrosity.Joins.Weld, L["joins"]);
            Assert.Equal("arrow", L["cap"]);
            Assert.Equal(4.0, Convert.ToDouble(L["npoints"]));
            // MakeRect from (0,0) to (2,2) replaces the points with a 2 by 2 square, whose
            // perimeter is 8.
            Assert.Equal(8.0, (double)L["rectLength"], 3);
            Assert.Equal(4 * Math.Sqrt(2), (double)L["circleLength"], 3); // a circle of the line's 4 segments
            // A spline through three control points should yield more than three points.
            Assert.True(Convert.ToDouble(L["splinePoints"]) > 3);
            // The script calls Draw exactly once, so drawCount must be 1.
            Assert.Equal(1, ((Vectrosity.VectorLine)L["line"]).drawCount);
            Assert.Equal(true, L["enumOk"]);
        }
    }

    [Fact]
    public void CameraTransitionRunsBetweenTwoCamerasFromLua()
    {
        Engine.Reset(TestHost.Assets, TestHost.NewFolder());
        CameraTransition ct = new GameObject("transition").AddComponent<CameraTransition>();
        Camera from = new GameObject("from").AddComponent<Camera>();
        Camera to = new GameObject("to").AddComponent<Camera>();

        using (var L = NewLua())
        {
            // The cameras and enum values are pushed as globals before the script runs, so the
            // script can pass them straight to DoTransition.
            L["from"] = from; L["to"] = to;
            L["fx"] = CameraTransitionEffects.FadeToColor; L["quad"] = EaseType.Quad;
            L.DoString(@"
                ct = UnityEngine.GameObject.Find('transition'):GetComponent(typeof(CameraTransitions.CameraTransition))
                known = ct:CheckTransition(fx)
                ct.onFirstFrame = function() first = ct.IsRunning end
                ct.onLastFrame = function() last = ct.Progress end
                ct:DoTransition(fx, from, to, 0.05, quad, CameraTransitions.EaseMode.Out)
                running, progress = ct.IsRunning, ct.Progress");
            // Right after DoTransition, and before any frame advances, the transition already
            // reports running with progress 0.
            Assert.Equal(true, L["known"]);
            Assert.Equal(true, L["running"]);
            Assert.Equal(0.0, L["progress"]);
            Assert.Equal(EaseMode.Out, ct.EaseMode);

            // Advances the engine until the transition stops; the assertion requires RunUntil to
            // report that this happened within its limit of 5.
            Assert.True(Engine.RunUntil(() => !ct.IsRunning, 5));
            // The globals read earlier hold values copied at that moment, so they are queried
            // again after the run.
            L.DoString("running, progress = ct.IsRunning, ct.Progress");
            Assert.Equal(false, L["running"]);
            Assert.Equal(1.0, L["progress"]);
            // The first-frame callback saw the transition running, and the last-frame callback saw
            // progress at 1.
            Assert.Equal(true, L["first"]);
            Assert.Equal(1.0, L["last"]);
            // Once finished, the target camera is enabled and the source camera disabled.
            Assert.True(to.enabled);
            Assert.False(from.enabled);
        }
    }

    [Fact]
    public void QuickBaseFieldsAndQuickComponentsFromLua()
    {
        Engine.Reset(TestHost.Assets, TestHost.NewFolder());
        GameObject go = new GameObject("touch");
        HedgehogTeam.EasyTouch.QuickBase quick = go.AddComponent<HedgehogTeam.EasyTouch.QuickBase>();
        HedgehogTeam.EasyTouch.QuickSwipe swipe = go.AddComponent<HedgehogTeam.EasyTouch.QuickSwipe>();
        // DisabledQuickComponent('swipe') later finds this component by this action name.
        swipe.quickActionName = "swipe";
        go.AddComponent<CharacterController>();

        using (var L = NewLua())
        {
            L["controller"] = go.GetComponent<CharacterController>();
            // The script renames its own component to 'tap' before the call, so the 'swipe' name
            // points at the QuickSwipe component.
            L.DoString(@"
                quick = UnityEngine.GameObject.Find('touch'):GetComponent(typeof(HedgehogTeam.EasyTouch.QuickBase))
                quick.quickActionName = 'tap'
                quick.isMultiTouch = true
                quick.sensibility = 2.5
                quick.directCharacterController = controller
                quick:DisabledQuickComponent('swipe')
                name = quick.quickActionName");
            // Fields set from Lua land on the same C# instance; 2.5 is exact as a float, so the
            // equality check is exact.
            Assert.Equal("tap", quick.quickActionName);
            Assert.True(quick.isMultiTouch);
            Assert.Equal(2.5f, quick.sensibility);
            Assert.Same(go.GetComponent<CharacterController>(), quick.directCharacterController);
            Assert.False(swipe.enabled);
            Assert.Equal("tap", L["name"]);

            L.DoString("quick:EnabledQuickComponent('swipe')");
            Assert.True(swipe.enabled);
        }
    }

    [Fact]
    public void Physics2DSettingsAreReadAndSetFromLua()
    {
        // Physics2D settings are static, so no reset is needed, and the values set here stay in
        // effect after the test.
        using (var L = NewLua())
        {
            L.DoString(@"
                local P = UnityEngine.Physics2D
                P.gravity = Vector2.New(1, -5)
                P.velocityIterations = 12
                P.velocityThreshold = 0.5
                P.colliderAABBColor = Color.New(1, 0, 0, 1)
                gx, gy = P.gravity.x, P.gravity.y
                iterations, threshold, red = P.velocityIterations, P.velocityThreshold, P.colliderAABBColor.r");
            Assert.Equal(new Vector2(1, -5), Physics2D.gravity);
            Assert.Equal(12, Physics2D.velocityIterations);
            Assert.Equal(new Color(1, 0, 0, 1), Physics2D.colliderAABBColor);
            Assert.Equal(-5.0, L["gy"]);
            Assert.Equal(12.0, Convert.ToDouble(L["iterations"]));
            // 0.5 is exact as a float, so it comes back unchanged as a double.
            Assert.Equal(0.5, L["threshold"]);
            Assert.Equal(1.0, L["red"]);
        }
    }

    [Fact]
    public void ListOfVector2WorksFromLuaWithLuaPredicatesAndComparisons()
    {
        using (var L = NewLua())
        {
            // Indexing from Lua is zero-based: list[1] replaces the second element, leaving (3,0),
            // (1,2), (2,5).
            L.DoString(@"
                local List = System.Collections.Generic.List_UnityEngine_Vector2
                local list = List.New()
                list:Add(Vector2.New(3, 0)); list:Add(Vector2.New(1, 1)); list:Add(Vector2.New(2, 5))
                list[1] = Vector2.New(1, 2)
                count, second = list.Count, list[1].y
                has, at = list:Contains(Vector2.New(2, 5)), list:IndexOf(Vector2.New(2, 5))
                found = list:Find(function(v) return v.y > 1 end).x
                high = list:FindAll(function(v) return v.y >= 2 end).Count
                exists = list:Exists(function(v) return v.x > 10 end)
                list:Sort(function(a, b) return a.x < b.x and -1 or (a.x > b.x and 1 or 0) end)
                list:RemoveAt(0)
                local arr = list:ToArray()
                n, firstX = arr.Length, arr[0].x
                ok, err = pcall(function() list:RemoveAt('x') end)");
            // From that list: IndexOf gives 2, Find with y > 1 first hits (1,2) so x is 1, and
            // FindAll with y >= 2 keeps two elements.
            Assert.Equal(3.0, Convert.ToDouble(L["count"]));
            Assert.Equal(2.0, L["second"]);
            Assert.Equal(true, L["has"]);
            Assert.Equal(2.0, Convert.ToDouble(L["at"]));
            Assert.Equal(1.0, L["found"]);
            Assert.Equal(2.0, Convert.ToDouble(L["high"]));
            Assert.Equal(false, L["exists"]);
            // Sorting by x gives (1,2), (2,5), (3,0); RemoveAt(0) leaves two elements, the first
            // with x of 2.
            Assert.Equal(2.0, Convert.ToDouble(L["n"]));
            Assert.Equal(2.0, L["firstX"]);
            // Passing a string as the index makes the wrapper raise a Lua error, which pcall
            // catches as a message.
            Assert.Equal(false, L["ok"]);
            Assert.Contains("number expected", (string)L["err"]);
        }
    }
}
