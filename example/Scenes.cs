/*
 * Builds every scene of the game for the stub engine and drives the game from outside. Install
 * gives EngineHost one maker per build index. When a scene loads, EngineHost calls that maker,
 * which creates objects with Make and Add and fills in the scripts' fields. Only after that does
 * EngineHost wake the scripts of the active objects. Within the race maker, objects are shared:
 * the opponents sit in both RaceManager and LevelManager, and the checkpoint triggers get the
 * names that Cross looks up. Run and Cross move the game forward in frames of a quarter second.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: the game's build list and, for each scene, its objects with the fields that the
/// engine's Inspector would set. Also the host's hands: frames, clicks and cars crossing checkpoints.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A scene's position in this array is its build index. Loading sits at 7, so Level1 to Level4
    /// are 3 to 6 and Level5 to Level11 are 8 to 14.
    /// </summary>
    public static readonly string[] BuildList = {
        "Splash", "MainMenu", "Store", "Level1", "Level2", "Level3", "Level4", "Loading",
        "Level5", "Level6", "Level7", "Level8", "Level9", "Level10", "Level11"
    };

    /// <summary>Checkpoints "1" to this number lie around each race track.</summary>
    public const int Checkpoints = 3;

    public static void Install ()
    {
        // Indices 0, 1, 2 and 7 get their own makers, and every other index gets Race, so all
        // eleven levels share one layout. The cast gives the switch arms the common type Action.
        EngineHost.SetBuildList (BuildList.Select ((name, i) => (name, i switch {
            0 => (Action)Splash, 1 => Menu, 2 => Store, 7 => Loading, _ => Race
        })).ToArray ());
    }

    /// <summary>
    /// Tag and parent are set before SetActive. An object made inactive while a scene loads is
    /// skipped when the loaded scene's scripts are woken.
    /// </summary>
    public static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var g = new GameObject (name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.SetActive (active);
        return g;
    }

    public static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Make (name, parent, active).AddComponent<T> ();
    }

    static void Splash () => Add<SplashLoad> ("Splash");

    static void Menu ()
    {
        Add<AudioSource> ("BGMusic");
        // PlayButtonSound reads the AudioSource on its own object, so one is added beside the
        // MusicController.
        Add<MusicController> ("MusicController").gameObject.AddComponent<AudioSource> ();
        // A new one is made each time the menu loads, and its Awake destroys that copy once a kept
        // instance exists.
        Add<GoogleMobileAdsManager> ("GoogleMobileAdsManager");
        Add<IAPManager> ("IAPManager");
        Add<UnityAdsManager> ("UnityAdsManager");
        var ui = Add<UIManager> ("UIManager");
        ui.mainMenuPanel = Make ("MainMenuPanel");
        ui.settingPanel = Make ("SettingPanel", active: false);
        ui.quitPanel = Make ("QuitPanel", active: false);
        ui.morePanel = Make ("MorePanel", active: false);
        ui.musicOffButton = Make ("MusicOffButton", ui.settingPanel);
        ui.soundOffButton = Make ("SoundOffButton", ui.settingPanel);
    }

    static void Store ()
    {
        var store = Add<StoreManager> ("StoreManager");
        store.gameObject.AddComponent<AudioSource> ();
        var main = store.mainPanel = Make ("MainPanel");
        store.CarsParent = Make ("CarsParent", main);
        // Cars, prices and indicators are index-aligned: Car0 costs 0, Car1 costs 8000 and Car2
        // costs 15000.
        store.forSaleItems = Enumerable.Range (0, 3).Select (i => Make ("Car" + i, store.CarsParent, false)).ToArray ();
        store.itemsPrice = new[] { 0, 8000, 15000 };
        store.ActiveItemIndicator = Enumerable.Range (0, 3).Select (i => Add<Image> ("Indicator" + i, main)).ToArray ();
        store.buyButton = Make ("BuyButton", main, false);
        store.playButton = Make ("PlayButton", main);
        store.PriceImage = Add<CanvasGroup> ("PriceImage", main).gameObject;
        // Alpha 0 keeps the price invisible at first, even though its object is active.
        store.PriceImage.GetComponent<CanvasGroup> ().alpha = 0;
        store.price = Add<Text> ("Price", store.PriceImage);
        store.totalEarnedCash = Add<Text> ("Cash", main);
        store.speedImage = Add<Image> ("Speed", store.CarsParent);
        store.handlingImage = Add<Image> ("Handling", store.CarsParent);
        store.brakingImage = Add<Image> ("Braking", store.CarsParent);
        store.LessCashUIPanel = Make ("LessCashPanel", active: false);
        store.InAppPanel = Make ("InAppPanel", active: false);
        store.NoVideoPanel = Make ("NoVideoPanel", active: false);
        store.modeSelectionPanel = Make ("ModeSelectionPanel", active: false);
        store.MLoadText = Make ("MLoadText", store.modeSelectionPanel, false);
        store.LevelSelectionPanel = Make ("LevelSelectionPanel", active: false);
        store.LLoadText = Make ("LLoadText", store.LevelSelectionPanel, false);
        store.LevelButtons = Enumerable.Range (1, 10).Select (n => Add<Button> ("Level" + n + "Button", store.LevelSelectionPanel)).ToArray ();
        // Only Level1Button starts interactable; the other nine start locked.
        foreach (var button in store.LevelButtons.Skip (1)) button.interactable = false;
    }

    static void Loading () => Add<LevelLoader> ("LevelLoader");

    static void Race ()
    {
        Add<MusicController> ("MusicController").gameObject.AddComponent<AudioSource> ();
        var ui = Add<UIController> ("Manager");
        ui.levelClearedPanel = ResultPanel ("LevelClearedPanel");
        ui.levelFailedPanel = ResultPanel ("LevelFailedPanel");
        var gameplay = Add<CanvasGroup> ("GameplayPanel", active: false).gameObject;
        gameplay.GetComponent<CanvasGroup> ().alpha = 0;

        var race = Add<RaceManager> ("RaceManager");
        // Matches the triggers made below, which are named 1 to 3.
        race.totalCheckPoints = Checkpoints;
        race.levelClearedReward = 1000;
        race.totalTime = 60;
        race.positionText = Add<Text> ("PositionText", gameplay);
        race.currentLapText = Add<Text> ("CurrentLapText", gameplay);
        race.totalLapText = Add<Text> ("TotalLapText", gameplay);
        race.timerBg = Make ("TimerBg", gameplay);
        race.timerText = Add<Text> ("TimerText", race.timerBg);
        race.boostPickups = new[] { Make ("BoostPickup", active: false) };
        race.finishImage = Make ("FinishImage", gameplay, false);
        // Opponents start active. The same array goes to LevelManager, so both scripts refer to
        // the same three cars.
        race.opponentVehicles = Enumerable.Range (1, 3).Select (n => Car ("opponent" + n, true)).ToArray ();

        var level = Add<LevelManager> ("LevelManager");
        level.opponentVehicles = race.opponentVehicles;
        // Three player cars, all named PlayerCar and all inactive; each gets its own
        // WrongDirectionImage below.
        level.playerVehicles = Enumerable.Range (0, 3).Select (i => Car ("PlayerCar", false)).ToArray ();
        foreach (var car in level.playerVehicles) {
            car.AddComponent<PlayerScript> ().WrongDirectionImage = Make ("WrongDirectionImage", gameplay, false);
        }
        level.DescriptionPanel = Make ("DescriptionPanel");
        level.DescText = Add<Text> ("DescText", level.DescriptionPanel);
        level.gameplayPanel = gameplay;
        level.countpanel = Make ("CountPanel", active: false);

        for (int n = 1; n <= Checkpoints; n++) {
            // Named 1 to Checkpoints and tagged CheckPoint, and Cross finds a trigger by this
            // name.
            Make (n.ToString (), tag: "CheckPoint").AddComponent<BoxCollider> ().isTrigger = true;
        }
        // Ground gets a solid collider, not a trigger.
        Make ("Ground", tag: "Ground").AddComponent<BoxCollider> ();
    }

    static GameObject ResultPanel (string name)
    {
        // Both result panels start inactive and hold children with the same three names.
        var panel = Make (name, active: false);
        Add<Text> ("MissionRewardText", panel);
        Add<Text> ("overtakesText", panel);
        Add<Text> ("totalCashText", panel);
        return panel;
    }

    /// <summary>A car held by its rigidbody until the race frees it; opponents drive on their own.</summary>
    static GameObject Car (string name, bool opponent)
    {
        var car = Make (name, active: opponent);
        car.AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
        car.AddComponent<RCC_CarControllerV3> ();
        if (opponent) car.AddComponent<OpponentScript> ();
        return car;
    }

    /// <summary>Runs frames of a quarter second for the given game time.</summary>
    public static void Run (float seconds)
    {
        // Runs one frame per started quarter second and ignores any excess under 0.001. For
        // example, 0.25 gives one frame, 4 gives sixteen, 0.1 gives one and 0 gives none.
        for (float t = 0; t < seconds - 0.001f; t += 0.25f) EngineHost.Frame (0.25f);
    }

    /// <summary>The car drives through the named trigger; a frame follows.</summary>
    public static void Cross (GameObject car, string trigger)
    {
        // The checkpoint's BoxCollider goes along as the message argument. One frame follows, so
        // Update and LateUpdate see the crossing.
        car.SendMessage ("OnTriggerEnter", GameObject.Find (trigger).GetComponent<BoxCollider> ());
        EngineHost.Frame (0.25f);
    }
}
