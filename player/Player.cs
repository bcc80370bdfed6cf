// The player: stands in for the engine's player. It builds the app's scene, then takes typed
// commands, one a line, until quit or the end of input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The scene of the app and the commands that play it.
/// </summary>
public class Player
{
    private const string commands = "wait SECONDS, pause, resume, install APPID, uninstall APPID, touch APPKEY, answer N, push MESSAGE, show, quit";

    private readonly Dictionary<string, OpenAppLinkButton> _buttons = new Dictionary<string, OpenAppLinkButton>();
    private readonly AppPushController _pushController;
    private readonly SpriteRenderer _picture;
    private bool _paused;

    /// <summary>
    /// Builds the scene, with a button for each app key, and runs its first frame.
    /// </summary>
    public Player(IEnumerable<string> appKeys)
    {
        GameObject app = new GameObject("App");
        app.AddComponent<AppDomainController>();
        _pushController = app.AddComponent<AppPushController>();

        foreach (string appKey in appKeys)
        {
            OpenAppLinkButton button = new GameObject(appKey).AddComponent<OpenAppLinkButton>();
            button.appKey = appKey;
            button.localAppLink = new GameObject(appKey + ".local");
            button.localAppLink.transform.parent = button.transform;
            button.storeAppLink = new GameObject(appKey + ".store");
            button.storeAppLink.transform.parent = button.transform;
            _buttons[appKey] = button;
        }

        GameObject picture = new GameObject("Picture");
        _picture = picture.AddComponent<SpriteRenderer>();
        picture.AddComponent<MillyLoadPic>().image = _picture;

        Messenger.AddListener<string, Dictionary<string, object>, bool>(AppState.EventTypes.pnsNotification,
            (message, additionalData, isActive) => Console.WriteLine("pnsNotification: \"" + message + "\", active " + isActive));

        EngineLoop.Advance(0);
    }

    /// <summary>
    /// Runs one command; false when it is quit.
    /// </summary>
    public bool Execute(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string argument = (words.Length > 1) ? words[1].Trim() : string.Empty;
        switch (words[0])
        {
            case "":
                break;
            case "quit":
                return false;
            case "wait":
                EngineLoop.Advance(float.Parse(argument, CultureInfo.InvariantCulture));
                break;
            case "pause":
            case "resume":
                _paused = (words[0] == "pause");
                EngineLoop.SendApplicationPause(_paused);
                break;
            case "install":
            case "uninstall":
                SysUtilsProxy.SetInstalled(MgCommonUtils.GetAppLocalUri(argument), words[0] == "install");
                break;
            case "touch":
                OpenAppLinkButton button;
                if (_buttons.TryGetValue(argument, out button))
                { button.gameObject.SendMessage("OnMouseUpAsButton"); }
                else
                { Console.WriteLine("no button " + argument); }
                break;
            case "answer":
                AppState.instance.parentalGateSvc.Answer(int.Parse(argument, CultureInfo.InvariantCulture));
                break;
            case "push":
                OneSignal.OpenNotification(argument, new Dictionary<string, object>(), !_paused);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command; commands: " + commands);
                break;
        }
        return true;
    }

    private void Show()
    {
        foreach (OpenAppLinkButton button in _buttons.Values)
        {
            string shown = button.localAppLink.activeSelf ? button.localAppLink.name : button.storeAppLink.name;
            Console.WriteLine("button " + button.appKey + ": shows " + shown + ", parental gate " + (button.widgetSettings.parentalGate ? "on" : "off"));
        }
        Sprite sprite = _picture.sprite;
        Vector3 scale = _picture.transform.localScale;
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "picture: {0}, scale ({1:0.####}, {2:0.####})",
            (sprite == null) ? "no sprite" : "sprite " + sprite.rect.width + "x" + sprite.rect.height, scale.x, scale.y));
        Console.WriteLine("push controller: " + ((_pushController != null) ? "present" : "gone"));
    }

    public static void Main(string[] args)
    {
        Player player = new Player(args);
        Console.WriteLine("Scene ready. Commands: " + commands);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                if (!player.Execute(line))
                { break; }
            }
            catch (FormatException)
            { Console.WriteLine("not a number: " + line); }
        }
    }
}
