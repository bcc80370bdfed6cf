using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the singletons are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a fresh scene: engine, messenger and device as new, its own persistent data
/// folder, and what it prints caught.
/// </summary>
public abstract class SceneTest : IDisposable
{
    private readonly TextWriter _console = Console.Out;
    protected readonly StringWriter output = new StringWriter();
    protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;

    protected SceneTest()
    {
        EngineLoop.Reset();
        Messenger.eventTable.Clear();
        foreach (AppSettings.AppDomainSettings domain in AppSettings.instance.appDomain.Values)
        {
            foreach (AppSettings.AppLinkSettings link in domain.appLinks.Values)
            { SysUtilsProxy.SetInstalled(MgCommonUtils.GetAppLocalUri(link.appId), false); }
        }
        Environment.SetEnvironmentVariable(Application.persistentDataPathVariable, dataPath);
        Console.SetOut(output);
    }

    /// <summary>
    /// Runs the player's commands and gives what they printed.
    /// </summary>
    protected string Run(Player player, params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        { player.Execute(command); }
        return output.ToString();
    }

    public void Dispose()
    {
        Console.SetOut(_console);
        Directory.Delete(dataPath, true);
    }
}
