using UnityEngine;

/// <summary>
/// A behaviour that lives once for the whole app. instance is the live one; when there is none, it
/// is made on a new GameObject on first use.
/// </summary>
public class GlobalSingletonBehaviour<T> : MonoBehaviour where T : GlobalSingletonBehaviour<T>
{
    protected static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            { new GameObject(typeof(T).Name).AddComponent<T>(); }
            return _instance;
        }
    }

    /// <summary>
    /// Drops the instance and destroys it: with destroyGameObject the whole GameObject, else only
    /// this component, so the behaviours beside it live on.
    /// </summary>
    public static void Release(bool destroyGameObject)
    {
        if (_instance == null) { return; }
        if (destroyGameObject)
        { Destroy(_instance.gameObject); }
        else
        { Destroy(_instance); }
        _instance = null;
    }

    protected virtual void DoAwake()
    {
        _instance = (T)this;
    }

    private void Awake()
    {
        DoAwake();
    }
}
