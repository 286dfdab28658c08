/*
 * On the first Start where the saved isFirstTime flag is unset, marks cars 2 to 4 and levels 2 to
 * 10 as unlocked in the player prefs.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour
{
    void Start()
    {
        // Open All Locked Stuffs ( Cars & Levels ) On First Time Use.
        if (!PlayerPrefsX.GetBool("isFirstTime", false))
        {
            // A missing isFirstTime key reads as false through the default argument, so a fresh
            // install reaches these writes.
            PlayerPrefsX.SetBool("car2", true);
            PlayerPrefsX.SetBool("car3", true);
            PlayerPrefsX.SetBool("car4", true);
            PlayerPrefsX.SetBool("level2", true);
            PlayerPrefsX.SetBool("level3", true);
            PlayerPrefsX.SetBool("level4", true);
            PlayerPrefsX.SetBool("level5", true);
            PlayerPrefsX.SetBool("level6", true);
            PlayerPrefsX.SetBool("level7", true);
            PlayerPrefsX.SetBool("level8", true);
            PlayerPrefsX.SetBool("level9", true);
            PlayerPrefsX.SetBool("level10", true);
            // Written after the unlocks so that later Starts skip this block; clearing the saved
            // prefs makes it run again.
            PlayerPrefsX.SetBool("isFirstTime", true);
        }
    }

}
