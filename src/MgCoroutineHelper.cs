using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs delayed callbacks from coroutines of one global helper behaviour.
/// </summary>
public class MgCoroutineHelper : GlobalSingletonBehaviour<MgCoroutineHelper>
{
    /// <summary>
    /// Calls back after that many seconds of game time.
    /// </summary>
    public static void WaitThenCallback(float seconds, Action callback)
    {
        instance.StartCoroutine(WaitThenCallbackRoutine(seconds, callback));
    }

    private static IEnumerator WaitThenCallbackRoutine(float seconds, Action callback)
    {
        yield return new WaitForSeconds(seconds);
        callback();
    }
}
