// The example: plays the scenes and the player. One command a line on standard input (see README.md);
// after each it runs a few frames and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Z;

Engine.Scenes = new Action[] { Scenes.MenuScene, Scenes.LoadingScene, Scenes.MatchScene };
SceneManager.LoadScene(0);
Engine.Frame();
Console.WriteLine(Screen());

AdsAdMobBanner banner = null;
AdsAdMobInterstitial interstitial = null;
AdsAdMobNativeSmall native = null;
AdAdMobRewarded rewarded = null;
AdsAdColony adColony = null;
AdAdColonyRewarded adColonyRewarded = null;

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    Console.WriteLine("> " + line);
    string command = words[0], arg = words.Length > 1 ? words[1] : "";
    int scene = "left right select map1 map2 play".Split(' ').Contains(command) ? 0
        : "pass touch pause resume menu".Split(' ').Contains(command) ? 2 : -1;
    if (scene >= 0 && scene != Engine.CurrentScene)
    {
        Console.WriteLine("'" + command + "' works in scene " + scene);
        continue;
    }
    if (banner == null && "banner native interstitial rewarded adcolony adcolonyrewarded applovin".Split(' ').Contains(command))
    {
        Console.WriteLine("'" + command + "' needs 'ads' first");
        continue;
    }
    switch (command)
    {
        case "left": Scenes.Teams.left(); break;
        case "right": Scenes.Teams.right(); break;
        case "select": Scenes.Teams.selectTeam(); break;
        case "map1": Scenes.Pitches.map1(); break;
        case "map2": Scenes.Pitches.map2(); break;
        case "play": Play(); continue;
        case "pass": Scenes.PassButton.myPass(); break;
        case "touch":
            Input.touches = new[] { new Touch {
                position = new Vector2(float.Parse(words[1]), float.Parse(words[2])),
                phase = words[3] == "began" ? TouchPhase.Began : TouchPhase.Ended } };
            break;
        case "pause": Scenes.Match.PauseGame(); break;
        case "resume": Scenes.Match.ResumeGame(); break;
        case "menu": Scenes.Match.sceneChnage(); break;
        case "wait": Engine.RunSeconds(float.Parse(arg, CultureInfo.InvariantCulture)); break;
        case "ads": CreateAds(arg); break;
        case "banner": if (arg == "hide") banner.HideAd(); else banner.ShowAd(); break;
        case "native": if (arg == "hide") native.HideAd(); else native.ShowAd(); break;
        case "interstitial": interstitial.ShowAd(); break;
        case "rewarded": rewarded.ShowVideo(); break;
        case "adcolony": Console.WriteLine("AdColony isAdReady: " + adColony.isAdReady()); break;
        case "adcolonyrewarded": adColonyRewarded.ShowVideo(); break;
        case "applovin": GameObject.Find("AppLovin").SendMessage("onAppLovinEventReceived", arg); break;
        default: Console.WriteLine("unknown command: " + command); continue;
    }
    for (int n = 0; n < 3; n++) Engine.Frame();
    Console.WriteLine(Screen());
}

// The menu's play button: loads the loading scene, then runs frames until the match is up.
void Play()
{
    SceneManager.LoadScene(1);
    for (string shown = null; Engine.CurrentScene != 2;)
    {
        Engine.Frame();
        string screen = Screen();
        if (screen != shown) Console.WriteLine(shown = screen);
    }
}

void CreateAds(string id)
{
    banner = new AdsAdMobBanner(id, id, true);
    interstitial = new AdsAdMobInterstitial(id, id, true);
    native = new AdsAdMobNativeSmall(id, id, true);
    rewarded = new AdAdMobRewarded(id, id, true);
    adColony = new AdsAdColony(id, id, true, "zone-android", "zone-ios");
    adColonyRewarded = new AdAdColonyRewarded(id, id, true);
    GameObject appLovinObject = GameObject.Find("AppLovin") ?? new GameObject("AppLovin");
    AdsAppLovin appLovin = appLovinObject.GetComponent<AdsAppLovin>() ?? appLovinObject.AddComponent<AdsAppLovin>();
    appLovin.Configure(id, id, true);
    appLovin.ConfigureListener(new AdsAppLovinBanner(), new AdsAppLovinInterstitial());
}

static string Kits(GameObject[] players) =>
    string.Join(",", players.Select(p => p.GetComponent<SkinnedMeshRenderer>().material.name).Distinct());

static string Screen()
{
    if (Engine.CurrentScene == 0)
    {
        TeamManager t = Scenes.Teams;
        int saved = PlayerPrefs.GetInt("team");
        return "[menu] " + t.teamName.text + ": speed " + t.speed.value + ", control " + t.control.value +
            ", strong " + t.strong.value + ", logo '" + t.logo1.sprite.name + "' | saved: team " + saved +
            " (" + t.team.name[saved] + "), map " + PlayerPrefs.GetInt("map");
    }
    if (Engine.CurrentScene == 1)
        return "[loading] bar fill " + Scenes.Loading.sliderBar.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) +
            ", text '" + Scenes.Loading.loadingText.text + "'";
    mapManagerScript m = Scenes.Match;
    return "[match] pitch " + (m.map1.activeSelf ? "map1" : "map2") + " | " + m.myTeam.text + " in " + Kits(m.myPlayer) +
        " vs " + m.oppentTeam.text + " in " + Kits(m.opponentPlayer) + " | pass request " +
        (Scenes.PassButton.sphere.GetComponent<Sphere>().passButtonEnded ? "on" : "off") + " | time scale " + Time.timeScale;
}
