/*
 * Exercises StoreManager as it opens from the main menu's start button: browsing three cars,
 * buying with saved cash, the less-cash and in-app panels, cash packs gated by
 * UnityPurchasing.approvePurchases, and mode and level selection. State passes through PlayerPrefs
 * keys (UserEarnedCash, items_N, Ads_Removed, MaxClearedLevelNo, MaxClearedLevelNoTimer) and
 * through the StoreManager statics currentItem, gameMode and selectedLevel. Level unlocking is
 * measured as the count of interactable level buttons after the first one.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>The garage: browsing, buying, cash packs, mode and level selection, and the way back from a race.</summary>
public class StoreTests : EngineTest
{
    /// <summary>The Store as the menu's start button opens it.</summary>
    static StoreManager Store ()
    {
        Load ("MainMenu");
        Find<UIManager> ().OnStartButton ();
        Scenes.Run (0.25f);
        return Find<StoreManager> ();
    }

    /// <summary>
    /// Skips the first button, so a result of 0 means only the first level can be picked.
    /// </summary>
    static int Unlocked (StoreManager store) => store.LevelButtons.Skip (1).Count (b => b.interactable);

    [Fact]
    public void BrowsingStepsThroughTheCarsWithWrapAround ()
    {
        var store = Store ();
        store.NextButton ();
        // Car 1 costs 8000$ and is not owned, so buy is shown; its indicator turns red while car
        // 0's turns white.
        Assert.Equal ((1, "8000$", true, false), (StoreManager.currentItem, store.price.text, store.buyButton.activeSelf, store.playButton.activeSelf));
        Assert.Equal ((Color.red, Color.white), (store.ActiveItemIndicator[1].color, store.ActiveItemIndicator[0].color));
        Assert.Equal (0.4f, store.speedImage.fillAmount, 5);
        store.NextButton ();
        // Two more steps from car 1 wrap to car 0, so there are three cars. Car 0 has an empty
        // price text and shows play directly.
        store.NextButton ();
        Assert.Equal ((0, "", true), (StoreManager.currentItem, store.price.text, store.playButton.activeSelf));
        Assert.Equal (0.2f, store.speedImage.fillAmount, 5);
        Assert.True (store.forSaleItems[0].activeSelf && !store.forSaleItems[2].activeSelf);
        // Stepping back from car 0 wraps to the last car, car 2, priced at 15000$.
        store.PreviousButton ();
        Assert.Equal ((2, "15000$", 1f), (StoreManager.currentItem, store.price.text, store.brakingImage.fillAmount));
        Assert.True (store.forSaleItems[2].activeSelf && !store.forSaleItems[0].activeSelf);
        Assert.Equal (Color.white, store.ActiveItemIndicator[0].color);
    }

    [Fact]
    public void BuyingPaysWithEnoughCashAndOtherwiseShowsTheLessCashPanels ()
    {
        PlayerPrefs.SetInt ("UserEarnedCash", 10000);
        var store = Store ();
        store.NextButton ();
        store.BuyButton ();
        // 10000 - 8000 leaves 2000, and the car is marked Sold, so play replaces buy.
        Assert.Equal ((2000, "Sold"), (PlayerPrefs.GetInt ("UserEarnedCash"), PlayerPrefs.GetString ("items_1")));
        Assert.True (store.playButton.activeSelf && !store.buyButton.activeSelf);
        store.NextButton ();
        // Car 2 at 15000 costs more than the remaining 2000, so the less-cash panel opens in place
        // of the main panel.
        store.BuyButton ();
        Assert.True (store.LessCashUIPanel.activeSelf && !store.mainPanel.activeSelf);
        store.OkButton ();
        Assert.True (store.mainPanel.activeSelf && !store.LessCashUIPanel.activeSelf);
        store.BuyButton ();
        // The rest walks the panel chain: GetCash goes to the in-app panel, NoVideoAvaible goes to
        // the no-video panel, and each close button returns to the main panel. None of these steps
        // changes the 2000 cash.
        store.GetCash ();
        Assert.True (store.InAppPanel.activeSelf && !store.LessCashUIPanel.activeSelf);
        store.NoVideoAvaible ();
        Assert.True (store.NoVideoPanel.activeSelf && !store.InAppPanel.activeSelf);
        store.NoVideoAvaibleCloseButton ();
        Assert.True (store.mainPanel.activeSelf && !store.NoVideoPanel.activeSelf);
        store.BuyButton ();
        store.GetCash ();
        store.InAppCloseAD ();
        Assert.True (store.mainPanel.activeSelf && !store.InAppPanel.activeSelf);
        Assert.Equal (2000, PlayerPrefs.GetInt ("UserEarnedCash"));
    }

    [Fact]
    public void CashPacksAndRemoveAdsAreDeclinedAndPayOnlyWhenApproved ()
    {
        var store = Store ();
        store.Inapp1 ();
        store.RemoveAdsButton ();
        Assert.Equal ((0, ""), (PlayerPrefs.GetInt ("UserEarnedCash"), PlayerPrefs.GetString ("Ads_Removed")));
        UnityPurchasing.approvePurchases = true;
        // Once approved, the three packs add 5000, 10000 and 20000, for a total of 35000, and
        // remove-ads stores "Yes".
        store.Inapp1 ();
        Assert.Equal (5000, PlayerPrefs.GetInt ("UserEarnedCash"));
        store.Inapp2 ();
        Assert.Equal (15000, PlayerPrefs.GetInt ("UserEarnedCash"));
        store.Inapp3 ();
        Assert.Equal (35000, PlayerPrefs.GetInt ("UserEarnedCash"));
        store.RemoveAdsButton ();
        Assert.Equal ("Yes", PlayerPrefs.GetString ("Ads_Removed"));
    }

    [Fact]
    public void ModesUnlockLevelsFromTheirOwnProgressAndBackingOutLocksThem ()
    {
        PlayerPrefs.SetInt ("MaxClearedLevelNo", 5);
        PlayerPrefs.SetInt ("MaxClearedLevelNoTimer", 13);
        var store = Store ();
        store.PlayButton ();
        Assert.True (store.modeSelectionPanel.activeSelf && !store.CarsParent.activeSelf);
        store.CarrierModeButton ();
        // Carrier mode reads MaxClearedLevelNo, where progress 5 unlocks 3 buttons beyond the
        // first. Time challenge reads MaxClearedLevelNoTimer, where 13 unlocks 9.
        Assert.Equal (("carrier", 3), (StoreManager.gameMode, Unlocked (store)));
        // Escape held for one 0.25 s frame backs out of level selection, locking every button
        // again and showing mode selection; OkButton does the same.
        Input.keysDown.Add (KeyCode.Escape);
        EngineHost.Frame (0.25f);
        Assert.Equal ((0, true), (Unlocked (store), store.modeSelectionPanel.activeSelf));
        store.TimeChallangeButton ();
        Assert.Equal (("timeChallange", 9), (StoreManager.gameMode, Unlocked (store)));
        store.OkButton ();
        Assert.Equal ((0, true), (Unlocked (store), store.modeSelectionPanel.activeSelf));
        store.BackButton ();
        Assert.True (store.CarsParent.activeSelf && !store.modeSelectionPanel.activeSelf);
        store.FreeMode ();
        // Free mode loads build index 9 directly.
        Assert.Equal ((9, "freeMode"), (Application.loadedLevel, StoreManager.gameMode));
    }

    [Fact]
    public void OnlyTheListedProgressValuesUnlockLevelButtons ()
    {
        var store = Store ();
        // Progress maps to the unlocked count by lookup rather than by formula: 7 and 9 unlock
        // none, while 8 unlocks 5.
        var table = new[] { (2, 0), (3, 1), (4, 2), (5, 3), (6, 4), (7, 0), (8, 5), (9, 0), (10, 6), (11, 7), (12, 8), (13, 9) };
        foreach (var (progress, unlocked) in table) {
            PlayerPrefs.SetInt ("MaxClearedLevelNo", progress);
            store.PlayButton ();
            store.CarrierModeButton ();
            Assert.Equal ((progress, unlocked), (progress, Unlocked (store)));
            // Escape backs out after each row, so the next PlayButton starts from the mode panel.
            Input.keysDown.Add (KeyCode.Escape);
            EngineHost.Frame (0.25f);
        }
    }

    [Fact]
    public void LevelButtonsStoreTheLevelAndTheLoadingSceneLoadsIt ()
    {
        var store = Store ();
        store.Level6Button ();
        // Level6Button stores "Level7" and loads index 7. A quarter second later index 10 is
        // loaded under the name Level7, so the scene at index 7 goes on to load the stored level.
        Assert.Equal ((7, "Level7"), (Application.loadedLevel, StoreManager.selectedLevel));
        Scenes.Run (0.25f);
        Assert.Equal ((10, "Level7"), (Application.loadedLevel, Application.loadedLevelName));
    }
}
