// Stand-in for PlayerPrefsX, the helper that keeps arrays in PlayerPrefs: a small working
// replacement with the members that the game calls. An array is kept as one comma-separated string.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] intArray)
    {
        PlayerPrefs.SetString(key, string.Join(",", intArray));
    }

    // A missing key gives an empty array.
    public static int[] GetIntArray(string key)
    {
        string s = PlayerPrefs.GetString(key);
        return s == "" ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
    }
}
