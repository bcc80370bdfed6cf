using System.IO;
using UnityEngine;

public static class MgUnityHelper
{
    /// <summary>
    /// Loads the asset subPath + assetName from Resources; throws, naming the asset file, when there
    /// is none.
    /// </summary>
    public static T CreateFromResources<T>(string subPath, string assetName, string ext) where T : UnityEngine.Object
    {
        T asset = Resources.Load<T>(subPath + assetName);
        if (asset == null)
        { throw new FileNotFoundException("No asset in Resources: " + subPath + assetName + ext); }
        return asset;
    }

    public static RuntimePlatform GetRuntimePlatform()
    {
        return Application.platform;
    }
}
