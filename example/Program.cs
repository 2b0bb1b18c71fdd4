// The start: plays the Unity player's part, building the scenes' objects, then clicking and running frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Stands in for a UI panel: only its activeSelf is read, as the panel being shown.
    /// </summary>
    static GameObject Panel(bool show)
    {
        var panel = new GameObject();
        panel.SetActive(show);
        return panel;
    }

    public static (Bu8ttonsScripts menu, GameObject level) Build(string level = "Level1")
    {
        // Scenes must be set before LoadLevel, which looks up the level's index there (-1 if not
        // listed), and LoadLevel must precede any new object because it empties GameObject.scene.
        Application.scenes = "MenuScene CarSelection LevelsSelection Level1 Level2 Level3 Level4 Level5 Level6 Level7 Level8 Level9 Level10".Split();
        Application.LoadLevel(level);
        var sound = new GameObject();
        sound.AddComponent<AudioSource>();
        var clip = new AudioClip { name = "click" };
        var menu = new GameObject().AddComponent<Bu8ttonsScripts>();
        menu.typeSound2 = sound;
        menu.typeClip1 = clip;
        // The three scripts share one object so GetComponent from any of them finds the others, as
        // timerscriptt does to reach GAMEStates.
        var g = new GameObject();
        var s = g.AddComponent<GAMEStates>();
        var b = g.AddComponent<ButtonsRaycasting>();
        g.AddComponent<timerscriptt>();
        b.typeSound2 = sound;
        b.typeClip1 = clip;
        b.timer = g;
        b.panel = Panel(true);
        s.pause = Panel(false);
        s.failed = Panel(false);
        s.complete = Panel(false);
        s.totlenemytxt = new Text();
        s.totalenemytxtkil = new Text();
        s.tootalenemykill = 3;
        MonoBehaviour.Frame(); // the scene's first frame, before any click
        return (menu, g);
    }

    static void Main(string[] args)
    {
        var g = Build(args.Length > 0 ? args[0] : "Level1").level;
        var s = g.GetComponent<GAMEStates>();
        var b = g.GetComponent<ButtonsRaycasting>();
        var t = g.GetComponent<timerscriptt>();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A number runs that many frames; at timeScale 1, "60" advances one scaled second (60
            // × 1/60).
            if (int.TryParse(line, out var frames))
                for (var i = 0; i < frames; i++) MonoBehaviour.Frame();
            else
            {
                // Otherwise the line is read as Type.Method: the first scene component whose type
                // has that name, and its public parameterless method; a line with no dot uses the
                // one word for both.
                var name = line.Split('.');
                var script = GameObject.scene.SelectMany(o => o.components).FirstOrDefault(c => c.GetType().Name == name[0]);
                var method = script?.GetType().GetMethod(name[^1], Type.EmptyTypes);
                if (method == null) Console.WriteLine("No button " + line);
                else method.Invoke(script, null);
            }
            Console.WriteLine($"timeScale {Time.timeScale} panel {b.panel.activeSelf} pause {s.pause.activeSelf} failed {s.failed.activeSelf} complete {s.complete.activeSelf} " +
                $"timer {t.seconds:0.##} {(t.enabled ? "on" : "off")} enemies {s.totlenemytxt.text}/{s.totalenemytxtkil.text} opll {PlayerPrefs.GetInt("opll")} " +
                $"isseat {Bu8ttonsScripts.isseat} slow {b.slow} Counter {ButtonsRaycasting.Counter}");
            // The status is printed first, so a line ending in quit still reports before the loop
            // stops.
            if (line.EndsWith("quit")) break;
        }
    }
}
