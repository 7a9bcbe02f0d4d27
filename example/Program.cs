// Starts the game the way the engine would, from the splash scene, and plays a first career race.
using System;
using UnityEngine;
using UnityEngine.UI;

// Registers the scene makers first, because LoadLevel (0) looks up the build list and would find
// it empty without this.
Scenes.Install ();
Application.LoadLevel (0);
// Scenes.Run steps in quarter seconds, so 2.75 runs eleven frames, at t = 0, 0.25, … 2.5.
Scenes.Run (2.75f);
Say ("after the splash, top banner shown: " + GoogleMobileAdsManager.Instance.bannerView.IsShown);

Find<UIManager> ().OnStartButton ();
Scenes.Run (0.25f);
var store = Find<StoreManager> ();
store.NextButton ();
Say ("car " + StoreManager.currentItem + " costs " + store.price.text + ", buy button shown: " + store.buyButton.activeSelf);
store.BuyButton ();
// On a fresh run the in-memory prefs hold no cash key, so GetInt gives 0.
Say ("buying with " + PlayerPrefs.GetInt ("UserEarnedCash") + " cash, less-cash panel shown: " + store.LessCashUIPanel.activeSelf);
store.OkButton ();
store.PreviousButton ();
Say ("back to car " + StoreManager.currentItem + ", play button shown: " + store.playButton.activeSelf);
store.PlayButton ();
Say ("mode selection shown: " + store.modeSelectionPanel.activeSelf);
store.CarrierModeButton ();
Say ("career mode, Level2 button unlocked: " + store.LevelButtons[1].interactable);
store.Level1Button ();
Scenes.Run (0.25f);

Say ("description shown: " + GameObject.Find ("DescriptionPanel").activeSelf);
Find<LevelManager> ().HideDesc ();
Scenes.Run (4);
var player = GameObject.Find ("PlayerCar");
// Every race car is made with FreezeAll, so None here means the race has released it.
Say ("the race is on, player free: " + (player.GetComponent<Rigidbody> ().constraints == RigidbodyConstraints.None));
// The opponents cross checkpoint 1 before the player does, and each Cross is followed by one
// frame.
for (int n = 1; n <= 3; n++) Scenes.Cross (GameObject.Find ("opponent" + n), "1");
Scenes.Cross (player, "1");
Say ("the opponents lead, place " + Find<RaceManager> ().positionText.text);
Scenes.Cross (player, "2");
Say ("the player passes them, place " + Find<RaceManager> ().positionText.text);
// Checkpoint 3 is the last one, since Scenes.Checkpoints is 3.
Scenes.Cross (player, "3");
// The ?. prints an empty value instead of throwing when Find returns null.
Say ("finish: level cleared panel shown: " + GameObject.Find ("LevelClearedPanel")?.activeSelf
    + ", reward " + Text ("MissionRewardText") + ", overtakes " + Text ("overtakesText") + ", total " + Text ("totalCashText"));
Say ("cash saved: " + PlayerPrefs.GetInt ("UserEarnedCash") + ", best level: " + PlayerPrefs.GetInt ("MaxClearedLevelNo"));

Find<UIController> ().OnNextButton ();
Scenes.Run (0.25f);
// Looked up again because loading the Store scene destroyed the old StoreManager and made a new
// one.
store = Find<StoreManager> ();
Say ("level selection shown: " + store.LevelSelectionPanel.activeSelf + ", Level2 button unlocked: " + store.LevelButtons[1].interactable);

static T Find<T> () where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T> ();

static string Text (string name) => GameObject.Find (name).GetComponent<Text> ().text;

static void Say (string what) => Console.WriteLine ("== " + Application.loadedLevelName + ": " + what);
