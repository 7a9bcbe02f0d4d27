/*
 * Drives the race scenes through the Scenes and EngineTest helpers: a level is loaded in a game
 * mode, started from its description panel, and cars are moved through checkpoints by name. The
 * assertions then read UI texts, panel visibility, rigidbody constraints and PlayerPrefs to check
 * lap counting, the place text, wrong-way detection, the win or loss for each level, and the cash
 * and progress that get saved. In the RaceManager levels a won race pays 1000, and every race pays
 * 100 for each opponent the player ends ahead of. The last test builds a minimal scene by hand to
 * exercise RacePositioning on its own.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Races: the start, laps, places, payouts, the time challenge and the shared place tracker.</summary>
public class RaceTests : EngineTest
{
    /// <summary>Loads the level in the given mode, starts it from the description's button and frees the cars.</summary>
    static RaceManager Race (string level, string mode = "carrier", int laps = 1, float time = 60)
    {
        // The mode is set before the load so the loaded level sees it.
        StoreManager.gameMode = mode;
        SceneManager.LoadScene (level);
        var race = Find<RaceManager> ();
        // Laps and time are set on the manager right after the load, before any Run.
        race.totalLaps = laps;
        race.totalTime = time;
        Scenes.Run (0.25f);
        // Running 3.5 s after HideDesc passes both release points measured in the countdown test:
        // the opponents are freed at 3 s and the player at 3.5 s.
        Find<LevelManager> ().HideDesc ();
        Scenes.Run (3.5f);
        return race;
    }

    static GameObject Player => GameObject.Find ("PlayerCar");

    static GameObject Opponent (int n) => GameObject.Find ("opponent" + n);

    static void Lap (GameObject car)
    {
        // Crosses checkpoints 1 through Scenes.Checkpoints in order, which these tests treat as
        // one full lap.
        for (int n = 1; n <= Scenes.Checkpoints; n++) Scenes.Cross (car, n.ToString ());
    }

    static string Text (string name) => GameObject.Find (name).GetComponent<Text> ().text;

    static (string reward, string overtakes, string total) Result () => (Text ("MissionRewardText"), Text ("overtakesText"), Text ("totalCashText"));

    /// <summary>A one-lap race that the player ends in the given place: the cars ahead keep level with the player.</summary>
    static void Finish (string level, int place)
    {
        Race (level);
        // All three opponents pass checkpoint 1 first. Opponents 1 through place-1 then also pass
        // checkpoint 2 before the player laps, so they stay ahead. For place 3, opponents 1 and 2
        // stay ahead and the player beats only opponent 3, which is one overtake.
        for (int n = 1; n <= 3; n++) Scenes.Cross (Opponent (n), "1");
        for (int n = 1; n < place; n++) Scenes.Cross (Opponent (n), "2");
        Lap (Player);
    }

    [Fact]
    public void LevelStartActivatesThePickedCarAndFreesTheCarsAfterTheCountdown ()
    {
        StoreManager.currentItem = 1;
        StoreManager.gameMode = "timeChallange";
        Load ("Level2");
        var level = Find<LevelManager> ();
        // Car 1 was picked through StoreManager.currentItem, so only playerVehicles[1] is active.
        Assert.True (level.playerVehicles[1].activeSelf && !level.playerVehicles[0].activeSelf && !level.playerVehicles[2].activeSelf);
        Assert.Equal ("Reach the finish line in given time", level.DescText.text);
        level.HideDesc ();
        Assert.True (level.gameplayPanel.activeSelf && level.countpanel.activeSelf && !level.DescriptionPanel.activeSelf);
        Assert.Equal (1, level.gameplayPanel.GetComponent<CanvasGroup> ().alpha);
        // At 2.75 s after HideDesc the timer is still off and the opponents are frozen. At 3 s in
        // total the timer starts and the opponents are freed, while the player stays frozen for
        // another 0.5 s.
        Scenes.Run (2.75f);
        Assert.False (RaceManager.startTimer);
        Assert.Equal (RigidbodyConstraints.FreezeAll, level.opponentVehicles[0].GetComponent<Rigidbody> ().constraints);
        Scenes.Run (0.25f);
        Assert.True (RaceManager.startTimer);
        Assert.All (level.opponentVehicles, o => Assert.Equal (RigidbodyConstraints.None, o.GetComponent<Rigidbody> ().constraints));
        Assert.Equal (RigidbodyConstraints.FreezeAll, level.playerVehicles[1].GetComponent<Rigidbody> ().constraints);
        Scenes.Run (0.5f);
        Assert.Equal (RigidbodyConstraints.None, level.playerVehicles[1].GetComponent<Rigidbody> ().constraints);
    }

    [Fact]
    public void FreeModeStartsByItselfAfterOneSecondAndHoldsTheOpponents ()
    {
        StoreManager.gameMode = "freeMode";
        Load ("Level6");
        var level = Find<LevelManager> ();
        Assert.True (level.DescriptionPanel.activeSelf);
        // In free mode the description panel closes by itself within 0.75 s with no HideDesc call,
        // and the opponents stay frozen after the player is freed.
        Scenes.Run (0.75f);
        Assert.False (level.DescriptionPanel.activeSelf);
        Scenes.Run (3.5f);
        Assert.Equal (RigidbodyConstraints.None, level.playerVehicles[0].GetComponent<Rigidbody> ().constraints);
        Assert.Equal (RigidbodyConstraints.FreezeAll, level.opponentVehicles[0].GetComponent<Rigidbody> ().constraints);
    }

    [Fact]
    public void LapsCountAtTheLastCheckpointAndThePlayerPastTheLastLapEndsTheRace ()
    {
        var race = Race ("Level1", laps: 2);
        Assert.Equal (("1", "/2"), (race.currentLapText.text, race.totalLapText.text));
        Lap (Player);
        Assert.Equal ("2", race.currentLapText.text);
        // Completing a lap turns on the first boost pickup; the finish image appears only after 5
        // more seconds.
        Assert.True (race.boostPickups[0].activeSelf);
        Assert.False (race.finishImage.activeSelf);
        Scenes.Run (5);
        Assert.True (race.finishImage.activeSelf);
        Lap (Player);
        // Finishing the last lap keeps the lap text at "2", opens the cleared panel and sets the
        // time scale to 0.
        Assert.Equal ("2", race.currentLapText.text);
        Assert.True (GameObject.Find ("LevelClearedPanel").activeSelf);
        Assert.Equal (0, Time.timeScale);
    }

    [Fact]
    public void ACheckpointBehindTheLastOneShowsTheWrongWayImage ()
    {
        Race ("Level1");
        var wrongWay = Player.GetComponent<PlayerScript> ().WrongDirectionImage;
        // Crossing 1 after 2 counts as driving backwards and shows the wrong-way image; crossing 2
        // again hides it.
        Scenes.Cross (Player, "2");
        Assert.False (wrongWay.activeSelf);
        Scenes.Cross (Player, "1");
        Assert.True (wrongWay.activeSelf);
        Scenes.Cross (Player, "2");
        Assert.False (wrongWay.activeSelf);
    }

    [Fact]
    public void AnOpponentStopsAfterItsLastLap ()
    {
        Race ("Level1");
        Lap (Opponent (1));
        var stopped = Opponent (1).GetComponent<RCC_CarControllerV3> ();
        // An opponent past its last lap gets maxspeed 0, full brake and its engine off, while the
        // other opponents keep running.
        Assert.Equal ((0f, 1f, false), (stopped.maxspeed, stopped.brakeInput, stopped.engineRunning));
        Assert.True (Opponent (2).GetComponent<RCC_CarControllerV3> ().engineRunning);
    }

    [Fact]
    public void PassingTheOpponentsCountsOvertakesAndAWonCareerRacePaysAndSaves ()
    {
        var race = Race ("Level1");
        for (int n = 1; n <= 3; n++) Scenes.Cross (Opponent (n), "1");
        // The player reaches checkpoint 1 last (4/4) and checkpoint 2 first (1/4), so three
        // opponents are passed. That pays 300 for overtakes plus 1000 for the win, 1300 in total,
        // and progress 3 is saved.
        Scenes.Cross (Player, "1");
        Assert.Equal ("4/4", race.positionText.text);
        Scenes.Cross (Player, "2");
        Assert.Equal ("1/4", race.positionText.text);
        Scenes.Cross (Player, "3");
        Assert.True (GameObject.Find ("LevelClearedPanel").activeSelf);
        Assert.Equal (("1000", "300", "1300"), Result ());
        Assert.Equal ((1300, 3), (PlayerPrefs.GetInt ("UserEarnedCash"), PlayerPrefs.GetInt ("MaxClearedLevelNo")));
        // A second race in the same test starts with fresh places: the player alone at checkpoint
        // 1 shows 1/4.
        race = Race ("Level1");
        Scenes.Cross (Player, "1");
        Assert.Equal ("1/4", race.positionText.text);
    }

    [Fact]
    public void WhetherARaceIsWonDependsOnThePlaceAndTheLevel ()
    {
        // Each row holds a level, a place and whether that place wins. The same place can win on
        // one level and lose on another: third wins on Level6 and loses on Level7, and fourth
        // loses on Level6.
        var table = new[] {
            ("Level11", 1, true), ("Level9", 2, true), ("Level10", 2, false), ("Level6", 3, true),
            ("Level7", 3, false), ("Level3", 4, true), ("Level4", 4, false), ("Level6", 4, false)
        };
        foreach (var (level, place, won) in table) {
            // Prefs are wiped so that each row's cash and progress start from zero.
            PlayerPrefs.DeleteAll ();
            Finish (level, place);
            int overtakes = 4 - place;
            Assert.Equal ((level, won, !won), (level, GameObject.Find ("LevelClearedPanel") != null, GameObject.Find ("LevelFailedPanel") != null));
            // Overtakes pay even on a loss: second place on Level10 pays 0 + 2 * 100 = 200.
            Assert.Equal ((won ? 1000 : 0) + overtakes * 100, PlayerPrefs.GetInt ("UserEarnedCash"));
            // A win saves the build index of the loaded level as progress; a loss leaves progress
            // at 0.
            Assert.Equal (won ? Application.loadedLevel : 0, PlayerPrefs.GetInt ("MaxClearedLevelNo"));
        }
    }

    [Fact]
    public void TheNextButtonAfterAWinReopensLevelSelectionWithTheNextLevelUnlocked ()
    {
        Finish ("Level2", 1);
        // After a win on Level2, the next button opens the level panel with the cars hidden and
        // resets fromNextButton, and only the first three level buttons are interactable.
        Find<UIController> ().OnNextButton ();
        Scenes.Run (0.25f);
        var store = Find<StoreManager> ();
        Assert.True (store.LevelSelectionPanel.activeSelf && !store.CarsParent.activeSelf && !UIController.fromNextButton);
        Assert.Equal (new[] { true, true, true, false }, store.LevelButtons.Take (4).Select (b => b.interactable));
    }

    [Fact]
    public void TheTimeChallengeFailsAtZeroAndPaysOnlyTheOvertakesOnce ()
    {
        var race = Race ("Level1", "timeChallange", time: 3);
        for (int n = 1; n <= 3; n++) Scenes.Cross (Opponent (n), "1");
        Scenes.Cross (Player, "1");
        Scenes.Cross (Player, "2");
        // With 3 s on the clock the timer reads "1" after the two checkpoints, and the fail panel
        // is open 1.5 s later.
        Assert.Equal ("1", race.timerText.text);
        Scenes.Run (1.5f);
        Assert.True (GameObject.Find ("LevelFailedPanel").activeSelf);
        Assert.Equal (("0", "300", "300"), Result ());
        // The time scale is restored and another second is run, so a repeated payout would show as
        // more than 300.
        Time.timeScale = 1;
        Scenes.Run (1);
        Assert.Equal (300, PlayerPrefs.GetInt ("UserEarnedCash"));
    }

    [Fact]
    public void FinishingTheTimeChallengeClearsTheLevelAndSavesItsOwnProgress ()
    {
        foreach (var level in new[] { "Level6", "Level2" }) {
            PlayerPrefs.DeleteAll ();
            // Each level is played after a prefs wipe, so the final values come from Level2 alone:
            // 1300 cash, timer progress 4, and carrier progress untouched at 0.
            Race (level, "timeChallange");
            Lap (Player);
            Assert.True (GameObject.Find ("LevelClearedPanel").activeSelf);
            Assert.False (RaceManager.startTimer);
        }
        Assert.Equal ((1300, 4, 0), (PlayerPrefs.GetInt ("UserEarnedCash"), PlayerPrefs.GetInt ("MaxClearedLevelNoTimer"), PlayerPrefs.GetInt ("MaxClearedLevelNo")));
    }

    [Fact]
    public void LeavingTheTrackFailsTheRaceAndPaysTheOvertakes ()
    {
        Race ("Level1");
        for (int n = 1; n <= 3; n++) Scenes.Cross (Opponent (n), "1");
        Scenes.Cross (Player, "1");
        Scenes.Cross (Player, "2");
        // Touching "Ground" fails the race, and the three overtakes made before it are still paid.
        Scenes.Cross (Player, "Ground");
        Assert.True (GameObject.Find ("LevelFailedPanel").activeSelf);
        Assert.Equal (("0", "300", "300"), Result ());
        Assert.Equal (300, PlayerPrefs.GetInt ("UserEarnedCash"));
    }

    [Fact]
    public void RacePositioningTracksThePlaceLapsAndFinishAndPaysByPlaceAndLevel ()
    {
        RacePositioning player = null;
        // The hand-built scene holds only the objects this run uses: the UI texts, the result
        // panels, a finish object, a trigger named wdir, a level manager with two laps, the player
        // car, three opponents with car controllers, and two checkpoints named "4" and "56".
        LoadOwn ("Level1", () => {
            var ui = Scenes.Add<UIController> ("Manager");
            ui.levelClearedPanel = Scenes.Make ("LevelClearedPanel", active: false);
            ui.levelFailedPanel = Scenes.Make ("LevelFailedPanel", active: false);
            foreach (var name in new[] { "MissionRewardText", "overtakesText", "totalCashText", "TotalLaps", "CurrentLap" }) Scenes.Add<Text> (name);
            Scenes.Make ("finish");
            Scenes.Add<BoxCollider> ("wdir").isTrigger = true;
            var level = Scenes.Add<LevelManager> ("LevelManager");
            (level.opponentVehicles, level.playerVehicles, level.totalLaps) = (new GameObject[0], new GameObject[0], 2);
            player = Scenes.Add<RacePositioning> ("PlayerCar");
            player.PositionText = Scenes.Add<Text> ("PositionText");
            player.boostpickups = Enumerable.Range (0, 3).Select (i => Scenes.Make ("Boost", active: false)).ToArray ();
            for (int n = 1; n <= 3; n++) Scenes.Add<RacePositioning> ("opponent" + n).gameObject.AddComponent<RCC_CarControllerV3> ();
            foreach (var n in new[] { "4", "56" }) Scenes.Make (n, tag: "CheckPoint").AddComponent<BoxCollider> ();
        });
        var car = player.gameObject;
        // GameObject.Find returns only active objects, so "finish" starts out inactive.
        Assert.False (GameObject.Find ("finish") != null);
        Assert.Equal ("4/4", player.PositionText.text);
        Scenes.Run (2);
        Assert.Equal ("/2", Text ("TotalLaps"));
        Scenes.Cross (car, "wdir");
        // Driving through wdir turns its collider from a trigger into a solid one.
        Assert.False (GameObject.Find ("wdir").GetComponent<BoxCollider> ().isTrigger);
        Scenes.Cross (car, "4");
        Assert.Equal ("1/4", player.PositionText.text);
        // "56" acts as the lap line: crossing it sets the lap to "2", removes wdir and turns on
        // the first boost pickup. Three seconds later wdir and finish are both found again.
        Scenes.Cross (car, "56");
        Assert.Equal ("2", Text ("CurrentLap"));
        Assert.True (GameObject.Find ("wdir") == null && player.boostpickups[0].activeSelf);
        Scenes.Run (3);
        Assert.True (GameObject.Find ("wdir") != null && GameObject.Find ("finish") != null);
        Scenes.Cross (car, "56");
        Assert.True (GameObject.Find ("LevelClearedPanel").activeSelf);
        // This path pays 5000$ for first place plus 300$ for three overtakes, shown with $ signs,
        // and saves 5300.
        Assert.Equal (("5000$", "300$", "5300$"), Result ());
        Assert.Equal (5300, PlayerPrefs.GetInt ("UserEarnedCash"));
        var opponent = GameObject.Find ("opponent1");
        // An opponent needs two crossings of "56", matching totalLaps 2, before its engine stops.
        Scenes.Cross (opponent, "56");
        Assert.True (opponent.GetComponent<RCC_CarControllerV3> ().engineRunning);
        Scenes.Cross (opponent, "56");
        Assert.False (opponent.GetComponent<RCC_CarControllerV3> ().engineRunning);
        // After Level1 is reloaded, crossing one checkpoint gives 1/4, so the places from the run
        // above do not carry into the new load.
        Load ("Level1");
        Scenes.Cross (player.gameObject, "4");
        Assert.Equal ("1/4", player.PositionText.text);
    }
}
