/*
 * Plays one level from the command line: it sets what the level selection and garage would leave,
 * loads and builds the scene, and plays one frame so that Start runs. Each further argument is a
 * step that sets a static trigger field of GameManager, lets time pass, or calls a GameManager
 * method by name. A two-line report follows each step that ran. After a call that reloaded the
 * same scene, the objects are built again; a load of any other scene ends the run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: dotnet run --project example -- LEVEL BIKE [STEP ...]
/// Does the engine's part for one level of the demo city scene and reports after each step.
/// </summary>
class Program
{
    static int Main(string[] args)
    {
        int level, bike;
        if (args.Length < 2 || !int.TryParse(args[0], out level) || !int.TryParse(args[1], out bike))
        {
            Console.WriteLine("usage: dotnet run --project example -- LEVEL BIKE [STEP ...]");
            Console.WriteLine("STEP: a number (bikereach), failed, wait:SECONDS, or a button (pause, resume, restart, home, next, SteeringControl)");
            return 2;
        }
        // What the level selection screen and the garage leave behind them.
        PlayerPrefs.SetInt("level", level);
        garageManager.bikeselect = bike;
        // The load comes before Build because it empties the object list and pending Invokes; the
        // other way round would drop the new scene.
        SceneManager.LoadScene("demo city");
        GameManager gm = DemoCity.Build();
        Engine.Frame(DemoCity.frame);
        Report("start", gm);
        for (int i = 2; i < args.Length; i++)
        {
            string step = args[i];
            int reach;
            if (int.TryParse(step, out reach)) GameManager.bikereach = reach;
            else if (step == "failed") GameManager.levelfailed = 1;
            else if (step.StartsWith("wait:")) DemoCity.Wait(float.Parse(step.Substring(5), CultureInfo.InvariantCulture));
            else
            {
                // Only public instance methods with no parameters match, by exact case, so a
                // static method or one that takes arguments reads as no button.
                MethodInfo button = typeof(GameManager).GetMethod(step, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
                if (button == null)
                {
                    Console.WriteLine("no button named " + step + ": skipped");
                    continue;
                }
                button.Invoke(gm, null);
                // Find sees only objects still in the list, so null here means that a LoadScene
                // inside the button emptied it.
                if (GameObject.Find("RCCCanvas") == null)
                {
                    // The scene was dropped by a load.
                    if (SceneManager.GetActiveScene().name != "demo city")
                    {
                        Console.WriteLine("scene \"" + SceneManager.GetActiveScene().name + "\" is not in this code");
                        return 0;
                    }
                    // restart reloads this same scene, so the objects are built again and gm is
                    // replaced; the next frame runs the new GameManager's Start.
                    gm = DemoCity.Build();
                }
            }
            // Every step, wait: included, is followed by one more frame, so wait:2 plays 21 frames
            // before the report.
            Engine.Frame(DemoCity.frame);
            Report(step, gm);
        }
        return 0;
    }

    /// <summary>
    /// Names the objects whose own active flag is set, ignoring their parents, or gives none when
    /// there are none.
    /// </summary>
    static string Shown(params GameObject[] objects)
    {
        List<string> names = new List<string>();
        foreach (GameObject o in objects)
            if (o.activeSelf) names.Add(o.name);
        return names.Count == 0 ? "none" : string.Join(" ", names);
    }

    static void Report(string step, GameManager gm)
    {
        Transform stars = gm.completepannel.transform.Find("Panel");
        List<string> done = new List<string>();
        for (int n = 1; n <= 35; n++)
            if (PlayerPrefs.GetInt("levelcmp" + n) != 0) done.Add("levelcmp" + n + "=" + PlayerPrefs.GetInt("levelcmp" + n));
        List<GameObject> running = new List<GameObject>();
        // GetFields gives GameManager's public fields; each one holding a GameObject with an
        // enabled Animator or Light counts as running, and Build makes all of those disabled.
        foreach (FieldInfo field in typeof(GameManager).GetFields())
        {
            GameObject o = field.GetValue(gm) as GameObject;
            if (o != null && ((o.GetComponent<Animator>() != null && o.GetComponent<Animator>().enabled) || (o.GetComponent<Light>() != null && o.GetComponent<Light>().enabled)))
                running.Add(o);
        }
        Console.WriteLine("-- after " + step + ": time scale " + Time.timeScale
            + "; shown: " + Shown(gm.controlpanel, gm.pausepannel, gm.failedpannel, gm.completepannel, gm.parkf)
            + "; stars: " + Shown(stars.Find("1").gameObject, stars.Find("2").gameObject, stars.Find("3").gameObject)
            + "; score text \"" + gm.score.text + "\"; saved score " + PlayerPrefs.GetInt("score")
            + "; " + (done.Count == 0 ? "no levelcmp" : string.Join(" ", done)));
        Console.WriteLine("   bikes on: " + Shown(gm.bikenumber) + "; level objects on: " + Shown(gm.levelspark)
            + "; car " + gm.car.name + " at " + gm.car.transform.position + " drag " + gm.car.GetComponent<Rigidbody>().drag
            + "; on: " + Shown(running.ToArray())
            + "; accelerometer " + RCC_Settings.Instance.useAccelerometerForSteering
            + ", steering wheel " + RCC_Settings.Instance.useSteeringWheelForSteering
            + "; time left " + time.timeofEach.ToString("F1"));
    }
}
