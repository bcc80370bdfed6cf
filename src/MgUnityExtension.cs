using System;
using System.Collections.Generic;

public static class MgUnityExtension
{
    /// <summary>
    /// The message with the time in front.
    /// </summary>
    public static string AddTime(string message)
    {
        return DateTime.Now.ToString("HH:mm:ss.fff") + " " + message;
    }

    /// <summary>
    /// The value under key, or defaultValue when the key is absent.
    /// </summary>
    public static TValue SafeGet<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
    {
        TValue value;
        return dictionary.TryGetValue(key, out value) ? value : defaultValue;
    }

    /// <summary>
    /// Adds or replaces the value under key.
    /// </summary>
    public static void SafeSet<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
    {
        dictionary[key] = value;
    }
}
