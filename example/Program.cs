// The start: does Unity's part for one scene (see the README).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    // "MainMenu", or "Level", the level and the car that the level-selection screen would set.
    public static MonoBehaviour Load (params string[] args)
    {
        // Clearing first lets Load run again in one process, as the tests do, since every
        // GameObject constructor appends itself to the shared scene list.
        GameObject.scene.Clear();
        // Made for both scenes and tagged "Admob", so a tag lookup finds it while it stays active.
        new GameObject("Admob") { tag = "Admob" }.AddComponent<AdmobAds>();
        // Any first argument other than "MainMenu" builds a level, which then needs two integer
        // arguments; an empty args array throws here.
        if (args[0] == "MainMenu")
        {
            new GameObject("LockInApps").AddComponent<LockInApps>();
            main_menu_script menu = new GameObject("MainMenu").AddComponent<main_menu_script>();
            menu.SoundON = new GameObject("SoundON");
            menu.SoundOFF = new GameObject("SoundOFF");
            // Loading starts hidden, like the panels below, and Find and tag lookups skip inactive
            // objects.
            menu.Loading = new GameObject("Loading") { activeSelf = false };
            return menu;
        }
        // The selection goes into the shared GameManager before the level script exists.
        // AddComponent runs no Start, so the values are in place by the first frame; a non-integer
        // argument throws FormatException.
        GameManager.Instance.selected_Level = int.Parse(args[1]);
        GameManager.Instance.selected_Car = int.Parse(args[2]);
        GameManagerAM game = new GameObject("GameManager").AddComponent<GameManagerAM>();
        game.Pause_panal = new GameObject("Paus_Panel") { activeSelf = false };
        game.Level_Complection = new GameObject("Level_Complection") { activeSelf = false };
        game.Level_Failed = new GameObject("Level_Failed") { activeSelf = false };
        game.controls = new GameObject("controls");
        game.Player = new GameObject("Player") { activeSelf = false };
        game.Player.AddComponent<Animator>();
        game.Player.AddComponent<AudioSource>();
        lookat pilot = game.Player.AddComponent<lookat>();
        pilot.moving = true;
        pilot.Helicopters = new GameObject("Helicopters");
        // The three helicopters become children of Helicopters in order, so GetChild(0) is
        // Helicopter1, while the three tagged enemies stay at top level.
        for (int i = 1; i <= 3; i++)
        {
            new GameObject("Helicopter" + i).transform.SetParent(pilot.Helicopters.transform);
            new GameObject("Enemy" + i) { tag = "Enemy" };
        }
        new GameObject("Level_Objective");
        GameObject hud = new GameObject("HUD");
        hud.AddComponent<Text>().text = "Destroy every enemy";
        hud.AddComponent<ObjectiveTextTyper>().clip = new AudioClip();
        return game;
    }

    public static void Main (string[] args)
    {
        MonoBehaviour script = Load(args);
        // The first action runs one frame.
        for (string line = Time.frame.ToString(); line != null; line = Console.ReadLine()?.Trim())
        {
            // DeclaredOnly limits commands to public methods the script class declares itself, so
            // inherited ones such as Invoke or GetComponent cannot be typed.
            MethodInfo button = script.GetType().GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (float.TryParse(line, out float seconds))
            {
                // A number plays that many seconds in whole frames: "1" runs 64 frames, and
                // "0.001" rounds to none.
                Time.Run(seconds);
            }
            else if (button != null && button.GetParameters().Length == 0)
            {
                button.Invoke(script, null);
            }
            else if (GameObject.Find(line) is GameObject target)
            {
                // Otherwise the name of an active object hides it; Find skips inactive objects, so
                // typing the same name again falls through to the message below.
                target.SetActive(false);
            }
            else
            {
                Console.WriteLine("Nothing here is called " + line);
            }
            var shown = GameObject.scene.Where(o => o.activeSelf).Select(o => o.name + (o.GetComponent<Text>() is Text text ? " \"" + text.text + "\"" : ""));
            Console.WriteLine(string.Join(", ", shown) + " | timeScale " + Time.timeScale + " | volume " + AudioListener.volume);
        }
    }
}
