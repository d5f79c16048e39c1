// The example's scenes, built as the scene files would build them, with placeholder data and art.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static TeamManager Teams;
    public static mapManagement Pitches;
    public static LoadingBarScript Loading;
    public static mapManagerScript Match;
    public static Pass_Script PassButton;

    static readonly int[] Numbers = Enumerable.Range(1, 8).ToArray();

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>Team i (0-7) is "Team i+1", speed i+1, control 8-i, strong 10*(i+1).</summary>
    static TeamStat Stats() => new TeamStat
    {
        name = Numbers.Select(n => "Team " + n).ToArray(),
        Speed = Numbers.Select(n => (float)n).ToArray(),
        control = Numbers.Select(n => 9f - n).ToArray(),
        strong = Numbers.Select(n => 10f * n).ToArray(),
    };

    public static void MenuScene()
    {
        Teams = Add<TeamManager>("TeamManager");
        Teams.team = Stats();
        Teams.speed = Add<Slider>("speed");
        Teams.control = Add<Slider>("control");
        Teams.strong = Add<Slider>("strong");
        Teams.logo = Numbers.Select(n => new Sprite { name = "logo " + n }).ToArray();
        Teams.logo1 = Add<Image>("logo");
        Teams.logo1.sprite = Teams.logo[0];
        Teams.teamName = Add<Text>("teamName");
        Pitches = Add<mapManagement>("mapManagement");
    }

    public static void LoadingScene()
    {
        Loading = Add<LoadingBarScript>("LoadingBar");
        Loading.LoadingSceneIndex = 2;
        Loading.loadingText = Add<Text>("loadingText");
        Loading.sliderBar = Add<Image>("sliderBar");
    }

    static GameObject[] Side(string name) => Enumerable.Range(1, 5).Select(n =>
    {
        GameObject player = new GameObject(name + n);
        player.AddComponent<SkinnedMeshRenderer>();
        return player;
    }).ToArray();

    public static void MatchScene()
    {
        Match = Add<mapManagerScript>("mapManager");
        Match.map1 = new GameObject("map1");
        Match.map2 = new GameObject("map2");
        Match.myPlayer = Side("player");
        Match.opponentPlayer = Side("opponent");
        Match.obj = Stats();
        Match.colthes = Numbers.Select(n => new Material { name = "kit " + n }).ToArray();
        Match.myTeam = Add<Text>("myTeam");
        Match.oppentTeam = Add<Text>("opponentTeam");
        PassButton = Add<Pass_Script>("passButton");
        PassButton.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(800, 50, 100, 100);
        PassButton.sphere = new GameObject("ball");
        PassButton.sphere.AddComponent<Sphere>();
    }
}
