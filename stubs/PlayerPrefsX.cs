// Stand-in for PlayerPrefsX, the outside helper that stores booleans by key; here they last for the run.
using System.Collections.Generic;

public static class PlayerPrefsX
{
    public static Dictionary<string, bool> keys = new Dictionary<string, bool>();

    public static void SetBool (string name, bool value)
    {
        keys[name] = value;
    }

    public static bool GetBool (string name, bool defaultValue)
    {
        return keys.GetValueOrDefault(name, defaultValue);
    }
}
