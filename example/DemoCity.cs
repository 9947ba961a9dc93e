/*
 * Builds in code the objects that one level of the city scene needs, wires them into a new
 * GameManager's public fields, and plays fixed frames. Callers load the scene before Build,
 * because a load empties the engine's object list. Objects that start inactive, or with a disabled
 * Animator or Light, are the ones the game is expected to switch on, so their later state shows
 * what it did.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part for the "demo city" scene: its objects, built in code as the scene file would
/// hold them, with GameManager's inspector fields set, and frames of play.
/// </summary>
public static class DemoCity
{
    /// <summary>
    /// Seconds in every frame that Program, the tests and Wait play; Engine.Frame scales this by
    /// Time.timeScale, so frames played while paused add no time.
    /// </summary>
    public const float frame = 0.1f;

    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent;
        made.SetActive(active);
        return made;
    }

    static GameObject Animated(string name)
    {
        GameObject made = Make(name);
        made.AddComponent<Animator>().enabled = false;
        return made;
    }

    public static GameManager Build()
    {
        // GameManager is made before the clock object, and Engine.Frame calls Start in creation
        // order, so in the first frame its Start runs before the clock's Start sets the time
        // limit.
        GameManager gm = Make("GameManager").AddComponent<GameManager>();
        Make("time").AddComponent<time>();
        gm.bikenumber = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            gm.bikenumber[i] = Make("bike" + (i + 1), null, i == 0);
            gm.bikenumber[i].AddComponent<Rigidbody>().drag = 0.05f;
        }
        gm.car = gm.bikenumber[0];
        gm.cubeone = Make("cubeone");
        gm.cubetwo = Make("cubetwo", null, false);
        gm.cubethree = Make("cubethree", null, false);
        gm.cubefour = Make("cubefour", null, false);
        gm.rcccam = Make("rcccam");
        gm.rcccam.AddComponent<RCC_Camera>().playerCar = gm.car.transform;
        gm.rcccamera = Make("rcccamera");
        gm.rcccambb = Make("rcccambb");
        gm.orbitc1 = Make("orbitc1");
        gm.orbitc2 = Make("orbitc2");
        gm.orbitc3 = Make("orbitc3");
        gm.orbitc4 = Make("orbitc4");
        gm.levelspark = new GameObject[33];
        for (int n = 1; n <= 33; n++)
        {
            gm.levelspark[n - 1] = Make("level" + n);
            Make("finish" + n + "a", gm.levelspark[n - 1].transform, false);
            Make("finish" + n + "b", gm.levelspark[n - 1].transform, false);
            GameObject start = Make("start" + n);
            start.tag = "lvlpos" + n;
            // Start n sits at (10n, 0, n) and is turned about the vertical axis by 0.1n radians,
            // since the quaternion (0, sin a, 0, cos a) rotates by 2a; level 5 gives (50, 0, 5)
            // and half a radian.
            start.transform.position = new Vector3(10f * n, 0f, n);
            start.transform.rotation = new Quaternion(0f, MathF.Sin(n * 0.05f), 0f, MathF.Cos(n * 0.05f));
        }
        // Each Animator starts disabled, so Program's report lists the object only after it has
        // been switched on.
        gm.liftup = Animated("liftup");
        gm.houseup = Animated("houseup");
        gm.bup = Animated("bup");
        gm.b6up = Animated("b6up");
        gm.dooropen = Animated("dooropen");
        gm.dooropenlvl2 = Animated("dooropenlvl2");
        gm.officeuptwo = Animated("officeuptwo");
        gm.updownlvlthree = Animated("updownlvlthree");
        gm.bareerseven = Animated("bareerseven");
        gm.barereightup = Animated("barereightup");
        gm.barernine = Animated("barernine");
        gm.lvlfourteen = Animated("lvlfourteen");
        gm.level13up = Animated("level13up");
        gm.level15up = Animated("level15up");
        gm.level16up = Animated("level16up");
        gm.level17up = Animated("level17up");
        gm.level18ups = Animated("level18ups");
        gm.level20up = Animated("level20up");
        gm.level21up = Animated("level21up");
        gm.lightblinks = Animated("lightblinks");
        gm.lightoff = Make("lightoff");
        gm.lightoff.AddComponent<Light>().enabled = false;
        gm.parkf = Make("parkf", null, false);
        // Program looks up RCCCanvas after each button to tell whether a scene load emptied the
        // objects.
        Transform canvas = Make("RCCCanvas").transform;
        gm.controlpanel = Make("controlpanel", canvas);
        gm.pausepannel = Make("pausepannel", canvas, false);
        gm.failedpannel = Make("failedpannel", canvas, false);
        gm.completepannel = Make("completepanel", canvas, false);
        Transform panel = Make("Panel", gm.completepannel.transform).transform;
        Make("1", panel, false);
        Make("2", panel, false);
        Make("3", panel, false);
        gm.score = Make("score", panel).AddComponent<Text>();
        return gm;
    }

    /// <summary>Lets that many seconds pass in frames.</summary>
    public static void Wait(float seconds)
    {
        // The frame count is seconds over frame, rounded, so 3.9 gives 39 frames and 4.1 gives 41
        // despite float error.
        for (int i = 0; i < Math.Round(seconds / frame); i++) Engine.Frame(frame);
    }
}
