// Replacement for the outside helper PlayerPrefsX: an int array kept in PlayerPrefs under its key.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] values) => PlayerPrefs.SetString(key, string.Join(",", values));

    public static int[] GetIntArray(string key)
    {
        string saved = PlayerPrefs.GetString(key);
        return saved.Length == 0 ? new int[0] : saved.Split(',').Select(int.Parse).ToArray();
    }
}
