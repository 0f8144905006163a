// Stand-in for PlayerPrefsX, an outside helper that stores bools and int arrays in PlayerPrefs.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool GetBool(string name) => PlayerPrefs.GetInt(name) == 1;

    public static void SetBool(string name, bool value) => PlayerPrefs.SetInt(name, value ? 1 : 0);

    /// <summary>A missing array gives an empty one.</summary>
    public static int[] GetIntArray(string key)
    {
        string stored = PlayerPrefs.GetString(key);
        return stored == "" ? new int[0] : stored.Split(',').Select(int.Parse).ToArray();
    }

    public static void SetIntArray(string key, int[] intArray) => PlayerPrefs.SetString(key, string.Join(",", intArray));
}
