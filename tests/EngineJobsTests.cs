/*
 * Engine-only game jobs are checked one at a time. Each test builds a small scene in code, either
 * through LoadOwn or by setting the build list itself. It then drives that scene with frames from
 * Scenes.Run or EngineHost.Frame, with SendMessage calls standing in for physics events, or with
 * direct method calls. The assertions cover positions, active flags, text, console output or
 * recorded gizmo cubes. Objects made inside a scene builder reach the test through captured
 * locals, which the builder fills only when the scene loads, so they stay null until the load call
 * returns.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Jobs that need only the engine: splash, respawn, reload, splash effects, distance, text wrap, scroll, gizmos.</summary>
public class EngineJobsTests : EngineTest
{
    /// <summary>
    /// Both splash scripts go through the same timing check, each after EngineHost.Reset. At 2.25 s
    /// the build index must still be 0. The further 0.25 s reaches 2.5 s, by which MainMenu (index
    /// 1) must be loaded, so the switch has to fall within that last quarter second.
    /// </summary>
    [Fact]
    public void SplashScreensLoadTheMainMenuAfterTwoAndAHalfSeconds ()
    {
        foreach (Action make in new Action[] { () => Scenes.Add<SplashLoad> ("Splash"), () => Scenes.Add<splashscene> ("Splash") }) {
            EngineHost.Reset ();
            EngineHost.SetBuildList (("Splash", make), ("MainMenu", () => { }));
            Application.LoadLevel (0);
            Scenes.Run (2.25f);
            Assert.Equal (0, Application.loadedLevel);
            Scenes.Run (0.25f);
            Assert.Equal (1, Application.loadedLevel);
        }
    }

    [Fact]
    public void RespawnLiftsTheCarAboveTheNearestRespawnPoint ()
    {
        Playerrespawn respawner = null;
        GameObject car = null;
        LoadOwn ("Level1", () => {
            car = Scenes.Make ("PlayerCar");
            car.transform.position = new Vector3 (10, 0, 0);
            var far = Scenes.Make ("Far", tag: "Respawn");
            var near = Scenes.Make ("Near", tag: "Respawn").transform;
            (near.position, near.rotation) = (new Vector3 (8, 2, 0), Quaternion.Euler (0, 90, 0));
            respawner = Scenes.Add<Playerrespawn> ("Respawner");
            respawner.spawnPoints = new[] { far };
        });
        // Near is not among spawnPoints, yet its pose is expected: (8, 2, 0) lifted one unit on y
        // gives (8, 3, 0), and its 90° turn about y is copied too. So the point cannot come from
        // the field as set in the builder; it is reached through the Respawn tag.
        respawner.Respawn ();
        Assert.Equal (new Vector3 (8, 3, 0), car.transform.position);
        Assert.Equal (Quaternion.Euler (0, 90, 0), car.transform.rotation);
    }

    [Fact]
    public void TouchingGroundReloadsTheActiveScene ()
    {
        GameObject body = null, ground = null, wall = null;
        // Index 0 is a blank Menu so that LoadLevel(1) loads Level2. The builder runs again on
        // each load of Level2, which is how body comes to point at a new object after a reload.
        EngineHost.SetBuildList (("Menu", () => { }), ("Level2", () => {
            body = Scenes.Add<MenuReloader> ("Body").gameObject;
            ground = Scenes.Make ("Ground", tag: "Ground");
            wall = Scenes.Make ("Wall");
        }));
        Application.LoadLevel (1);
        var first = body;
        // A collision with the untagged wall must leave the scene alone; only the Ground-tagged
        // object may reload it.
        first.SendMessage ("OnCollisionEnter", new Collision (wall));
        Assert.Same (first, body);
        first.SendMessage ("OnCollisionEnter", new Collision (ground));
        Assert.NotSame (first, body);
        // The check first == null holds because the stub's equality treats a destroyed object as
        // null. This shows the old body was destroyed by the reload.
        Assert.True (first == null);
        Assert.Equal ("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void WaterSplashesShowInsideAWaterAreaOnly ()
    {
        GameObject car = null, jumpSplash = null, effect = null, water = null, road = null;
        LoadOwn ("Level1", () => {
            jumpSplash = Scenes.Make ("JumpSplash", active: false);
            effect = Scenes.Make ("Effect", active: false);
            car = Scenes.Make ("Car");
            car.AddComponent<JumpChecker> ().waterSplashes = jumpSplash;
            car.AddComponent<SplashController> ().waterSplashesEffect = effect;
            water = Scenes.Make ("Water", tag: "WaterArea");
            road = Scenes.Make ("Road");
        });
        // The colliders are added after loading, so the car's trigger handlers receive a Collider
        // from each object. The untagged road changes nothing, while the WaterArea object turns on
        // both the jump splash and the effect, and leaving it turns both off.
        car.SendMessage ("OnTriggerEnter", road.AddComponent<BoxCollider> ());
        Assert.False (jumpSplash.activeSelf || effect.activeSelf);
        car.SendMessage ("OnTriggerEnter", water.AddComponent<BoxCollider> ());
        Assert.True (jumpSplash.activeSelf && effect.activeSelf);
        car.SendMessage ("OnTriggerExit", water.GetComponent<BoxCollider> ());
        Assert.False (jumpSplash.activeSelf || effect.activeSelf);
    }

    [Fact]
    public void WheelSplashesShowWhileTheWheelsTouchAnything ()
    {
        GameObject left = null, right = null, leftWheel = null, rightWheel = null;
        LoadOwn ("Level1", () => {
            left = Scenes.Make ("leftSplash");
            right = Scenes.Make ("rightSplash");
            leftWheel = Scenes.Add<LeftwheelSplash> ("LeftWheel").gameObject;
            rightWheel = Scenes.Add<RightWheelSplash> ("RightWheel").gameObject;
        });
        // The rock is untagged and made after loading. Exit is sent first to hide both splashes,
        // then enter must show them, so the wheels react to any collision rather than to one tag.
        var rock = new Collision (Scenes.Make ("Rock"));
        leftWheel.SendMessage ("OnCollisionExit", rock);
        rightWheel.SendMessage ("OnCollisionExit", rock);
        Assert.False (left.activeSelf || right.activeSelf);
        leftWheel.SendMessage ("OnCollisionEnter", rock);
        rightWheel.SendMessage ("OnCollisionEnter", rock);
        Assert.True (left.activeSelf && right.activeSelf);
    }

    [Fact]
    public void DistanceMeasureAddsUpTheDistanceTravelled ()
    {
        GameObject car = null;
        LoadOwn ("Level1", () => car = Scenes.Add<distanceMeasure> ("Car").gameObject);
        var output = new StringWriter ();
        var console = Console.Out;
        // The stub's print writes through Console.WriteLine, so swapping Console.Out captures the
        // script's output. The finally block restores the console even if a frame throws.
        Console.SetOut (output);
        try {
            car.transform.position = new Vector3 (3, 4, 0);
            EngineHost.Frame (0.25f);
            car.transform.position = new Vector3 (3, 4, 12);
            EngineHost.Frame (0.25f);
        } finally {
            Console.SetOut (console);
        }
        // The expected 17 is 5 for the move to (3, 4, 0), a 3-4-5 triangle from the origin, plus
        // 12 for the move along z to (3, 4, 12). Only the last printed line is checked.
        Assert.EndsWith ("Total Distance... 17", output.ToString ().Trim ());
    }

    [Fact]
    public void SetPosWrapsTheTextAtTwentyFiveCharacters ()
    {
        setTextMeshSas wrapper = null;
        LoadOwn ("Level1", () => {
            wrapper = Scenes.Add<setTextMeshSas> ("Sign");
            wrapper.gameObject.AddComponent<Renderer> ();
            wrapper.textMesh = wrapper.gameObject.AddComponent<TextMesh> ();
            wrapper.text = "the quick brown fox jumps over the lazy dog again";
        });
        wrapper.setPos ();
        // "the quick brown fox jumps" would be exactly 25 characters, yet the break falls before
        // "jumps", so a line that reaches 25 is wrapped. "jumps over the lazy dog" is 23
        // characters, and adding " again" would make 29.
        Assert.Equal ("the quick brown fox\njumps over the lazy dog\nagain", wrapper.textMesh.text);
    }

    [Fact]
    public void TouchScrollDragsThePanelAndPullsItBackIntoRange ()
    {
        RectTransform panel = null;
        LoadOwn ("Store", () => {
            panel = Scenes.Add<TouchScroll> ("Panel").gameObject.AddComponent<RectTransform> ();
            panel.anchoredPosition = new Vector2 (-100, 0);
        });
        // The touch array is set once and left in place for all three frames. The first frame
        // drags the panel from -100 by -50 to -150. After that, each out-of-range value is set by
        // hand, and a single 0.25 s frame must bring -650 to -599 and 20 to -1.
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (-50, 0) } };
        EngineHost.Frame (0.25f);
        Assert.Equal (-150, panel.anchoredPosition.x);
        panel.anchoredPosition = new Vector2 (-650, 0);
        EngineHost.Frame (0.25f);
        Assert.Equal (-599, panel.anchoredPosition.x);
        panel.anchoredPosition = new Vector2 (20, 0);
        EngineHost.Frame (0.25f);
        Assert.Equal (-1, panel.anchoredPosition.x);
    }

    [Fact]
    public void BrakeZoneGizmosDrawARedCubePerZoneInItsMatrix ()
    {
        RCC_AIBrakeZonesContainer container = null;
        BoxCollider zone = null;
        LoadOwn ("Level1", () => {
            // The zone sits at (5, 0, 2), turned 90° about y, with size (4, 2, 6). Exactly one
            // cube is expected, drawn with that size in the zone's localToWorldMatrix.
            zone = Scenes.Add<BoxCollider> ("Zone");
            zone.size = new Vector3 (4, 2, 6);
            zone.transform.position = new Vector3 (5, 0, 2);
            zone.transform.rotation = Quaternion.Euler (0, 90, 0);
            container = Scenes.Add<RCC_AIBrakeZonesContainer> ("Zones");
            container.brakeZones.Add (zone.transform);
        });
        container.gameObject.SendMessage ("OnDrawGizmos");
        var cube = Assert.Single (Gizmos.cubes);
        Assert.Equal (zone.size, cube.size);
        Assert.Equal (zone.transform.localToWorldMatrix, cube.matrix);
        // Turning the x axis 90° about y gives (0, 0, -1), so m20 is -1. It is rounded to 5 places
        // because the float sine and cosine of 45° leave a tiny error. m03 and m23 are the
        // position's x and z, 5 and 2.
        Assert.Equal ((5f, 2f, -1f), (cube.matrix.m03, cube.matrix.m23, (float)Math.Round (cube.matrix.m20, 5)));
        Assert.Equal (new Color (1, 0, 0, 0.25f), cube.color);
    }
}
