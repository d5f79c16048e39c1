using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Z;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test for each part of the game, through the scenes as the example builds them, and the branches they rest on.</summary>
public class GameTests
{
    public GameTests()
    {
        Engine.Reset();
        Engine.Scenes = new Action[] { Scenes.MenuScene, Scenes.LoadingScene, Scenes.MatchScene };
    }

    static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    static string Output(Action act)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            act();
            for (int n = 0; n < 3; n++) Engine.Frame();
        }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    static string Shown(TeamManager t) =>
        $"{t.teamName.text} {t.speed.value} {t.control.value} {t.strong.value} {t.logo1.sprite.name}";

    static string Kit(GameObject player) => player.GetComponent<SkinnedMeshRenderer>().material.name;

    static bool PassRequested => Scenes.PassButton.sphere.GetComponent<Sphere>().passButtonEnded;

    static void Touch(float x, float y, TouchPhase phase)
    {
        Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
        Engine.Frame();
    }

    [Fact]
    public void TeamBrowsingStartsOnTheFirstTeamAndWrapsAtBothEnds()
    {
        Load(0);
        Assert.Equal("Team 1 1 8 10 logo 1", Shown(Scenes.Teams));
        Scenes.Teams.right();
        Assert.Equal("Team 2 2 7 20 logo 2", Shown(Scenes.Teams));
        Scenes.Teams.left();
        Scenes.Teams.left();
        Assert.Equal("Team 8 8 1 80 logo 8", Shown(Scenes.Teams));
        Scenes.Teams.right();
        Assert.Equal("Team 1 1 8 10 logo 1", Shown(Scenes.Teams));
    }

    [Fact]
    public void SelectTeamSavesTheTeamShown()
    {
        Load(0);
        Scenes.Teams.right();
        Scenes.Teams.right();
        Scenes.Teams.selectTeam();
        Assert.Equal(2, PlayerPrefs.GetInt("team"));
    }

    [Fact]
    public void PitchChoiceIsSaved()
    {
        Load(0);
        Scenes.Pitches.map1();
        Assert.Equal(1, PlayerPrefs.GetInt("map"));
        Scenes.Pitches.map2();
        Assert.Equal(2, PlayerPrefs.GetInt("map"));
    }

    [Fact]
    public void LoadingScreenWaitsOneSecondThenFillsTheBarAndLoadsTheMatch()
    {
        Load(1);
        Engine.RunSeconds(0.9f);
        Assert.Null(Scenes.Loading.loadingText.text);
        var texts = new System.Collections.Generic.List<string>();
        while (Engine.CurrentScene == 1)
        {
            Engine.Frame();
            texts.Add(Scenes.Loading.loadingText.text);
        }
        Assert.Equal(new[] { "0%", "33%", "66%", "100%" }, texts.Where(t => t != null).Distinct());
        Assert.Equal(1f, Scenes.Loading.sliderBar.fillAmount);
        Assert.Equal("Team 1", Scenes.Match.myTeam.text);
    }

    [Fact]
    public void MatchShowsTheChosenPitchAndDressesBothSidesInTheirKits()
    {
        PlayerPrefs.SetInt("team", 2);
        PlayerPrefs.SetInt("map", 1);
        for (int n = 0; n < 20; n++)
        {
            Load(2);
            mapManagerScript match = Scenes.Match;
            Assert.True(match.map1.activeSelf);
            Assert.False(match.map2.activeSelf);
            Assert.Equal("Team 3", match.myTeam.text);
            Assert.All(match.myPlayer, p => Assert.Equal("kit 3", Kit(p)));
            Assert.NotEqual("Team 3", match.oppentTeam.text);
            Assert.All(match.opponentPlayer, p => Assert.Equal(match.oppentTeam.text.Replace("Team", "kit"), Kit(p)));
        }
    }

    [Fact]
    public void NoPitchChosenGivesMap2()
    {
        Load(2);
        Assert.True(Scenes.Match.map2.activeSelf);
        Assert.False(Scenes.Match.map1.activeSelf);
    }

    [Fact]
    public void PauseHoldsGameTimeAndQuittingResumesAndLoadsTheMenu()
    {
        Load(2);
        Scenes.Match.PauseGame();
        Assert.Equal(0, Time.timeScale);
        Scenes.PassButton.myPass();
        Engine.RunSeconds(1);
        Assert.True(PassRequested);
        Scenes.Match.ResumeGame();
        Assert.Equal(1, Time.timeScale);
        Scenes.Match.PauseGame();
        Scenes.Match.sceneChnage();
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Engine.CurrentScene);
    }

    [Fact]
    public void PassClickHoldsTheRequestForThreeTenthsOfASecond()
    {
        Load(2);
        Scenes.PassButton.myPass();
        Engine.RunSeconds(0.2f);
        Assert.True(PassRequested);
        Engine.RunSeconds(0.2f);
        Assert.False(PassRequested);
    }

    [Fact]
    public void TouchesChangeTheRequestOnlyOverTheButton()
    {
        Load(2);
        Touch(10, 10, TouchPhase.Began);
        Assert.False(PassRequested);
        Touch(850, 100, TouchPhase.Began);
        Assert.True(PassRequested);
        Touch(10, 10, TouchPhase.Ended);
        Assert.True(PassRequested);
        Touch(850, 100, TouchPhase.Ended);
        Assert.False(PassRequested);
    }

    [Fact]
    public void BannerLoadsHiddenShowsOnceLoadedAndHides()
    {
        AdsAdMobBanner banner = null;
        string created = Output(() => { banner = new AdsAdMobBanner("unit", "unit", true); banner.ShowAd(); });
        Assert.Contains("BannerView 'unit' 320x50 TopLeft shown", created);
        Assert.True(banner.isAdReady());
        Assert.Contains("BannerView 'unit' 320x50 TopLeft hidden", Output(banner.HideAd));
        Assert.Contains("BannerView 'unit' 320x50 TopLeft shown", Output(banner.ShowAd));
    }

    [Fact]
    public void BannerWhoseLoadFailsIsNeitherShownNorReady()
    {
        AdsAdMobBanner banner = new AdsAdMobBanner("", "", true);
        string output = Output(banner.ShowAd);
        Assert.Contains("failed to load", output);
        Assert.DoesNotContain("shown", output);
        Assert.False(banner.isAdReady());
    }

    [Fact]
    public void InterstitialShowsOnlyALoadedAdAndRequestsTheNextAfterItCloses()
    {
        AdsAdMobInterstitial interstitial = null;
        string early = Output(() => { interstitial = new AdsAdMobInterstitial("unit", "unit", true); interstitial.ShowAd(); });
        Assert.DoesNotContain("shown", early);
        Assert.True(interstitial.isAdReady());
        string shown = Output(interstitial.ShowAd);
        Assert.Contains("InterstitialAd 'unit' shown", shown);
        Assert.Contains("closed by the player", shown);
        Assert.True(interstitial.isAdReady());
        Assert.Contains("InterstitialAd 'unit' shown", Output(interstitial.ShowAd));
    }

    [Fact]
    public void NativeSmallShowsTopRightAt280By80()
    {
        AdsAdMobNativeSmall native = new AdsAdMobNativeSmall("unit", "unit", true);
        Assert.Contains("NativeExpressAdView 'unit' 280x80 TopRight shown", Output(native.ShowAd));
        Assert.Contains("NativeExpressAdView 'unit' 280x80 TopRight hidden", Output(native.HideAd));
    }

    [Fact]
    public void RewardedVideoPlaysOnceLoadedReportsStartedAndFinishedAndLoadsTheNext()
    {
        AdAdMobRewarded video = new AdAdMobRewarded("unit", "unit", true);
        Engine.Frame();
        string first = Output(video.ShowVideo);
        Assert.Contains("video started playing", first);
        Assert.Contains("video finished playing", first);
        Assert.Contains("video started playing", Output(video.ShowVideo));
    }

    [Fact]
    public void AdMobWrappersAskForTheIOSAdUnitOnIOS()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        string output = Output(() =>
        {
            new AdsAdMobBanner("android", "ios", true);
            new AdsAdMobInterstitial("android", "ios", true);
            new AdsAdMobNativeSmall("android", "ios", true);
            new AdAdMobRewarded("android", "ios", true);
        });
        Assert.DoesNotContain("'android'", output);
        foreach (string ad in new[] { "BannerView", "InterstitialAd", "NativeExpressAdView", "RewardBasedVideoAd" })
            Assert.Contains(ad + " 'ios'", output);
    }

    [Fact]
    public void RewardedVideoLeftForAnotherAppIsSkippedAndNoLongerLoaded()
    {
        AdAdMobRewarded video = new AdAdMobRewarded("unit", "unit", true);
        Engine.Frame();
        Assert.Contains("video skipped", Output(() => video.HandleAdLeftApplication(null, EventArgs.Empty)));
        Assert.Contains("Showing Unity Rewarded Video?:False", Output(video.ShowVideo));
    }

    [Fact]
    public void AdColonyIsNotReadyAndAsksForALoadAndItsRewardedShowsNothing()
    {
        AdsAdColony colony = new AdsAdColony("app", "app", true, "zone", "zone");
        bool ready = true;
        Assert.Contains("[AdsBehaviour] LoadAd", Output(() => ready = colony.isAdReady()));
        Assert.False(ready);
        AdAdColonyRewarded rewarded = new AdAdColonyRewarded("app", "app", true);
        Assert.Contains("video loaded: False", Output(rewarded.ShowVideo));
    }

    [Fact]
    public void AppLovinStartsTheSdkAndPreloadsAgainAfterAnInterstitialHides()
    {
        GameObject listener = new GameObject("AppLovin");
        AdsAppLovin appLovin = listener.AddComponent<AdsAppLovin>();
        string setup = Output(() => appLovin.Configure("key", "key", true));
        Assert.Contains("SetSdkKey(key)", setup);
        Assert.Contains("SetUnityAdListener(AppLovin)", setup);
        Assert.Contains("event LOADEDINTER -> AppLovin", setup);
        Assert.Contains("PreloadInterstitial", Output(() => listener.SendMessage("onAppLovinEventReceived", "HIDDENINTER")));
        Assert.DoesNotContain("PreloadInterstitial", Output(() => listener.SendMessage("onAppLovinEventReceived", "DISPLAYEDINTER")));
    }

    [Fact]
    public void AppLovinListenerIsKeptWhenGivenNull()
    {
        AdsAppLovin appLovin = new GameObject("AppLovin").AddComponent<AdsAppLovin>();
        AdsAppLovinBanner banner = new AdsAppLovinBanner();
        appLovin.ConfigureListener(banner, new AdsAppLovinInterstitial());
        appLovin.ConfigureListener();
        Assert.Same(banner, typeof(AdsAppLovin).GetField("_banner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(appLovin));
    }
}
