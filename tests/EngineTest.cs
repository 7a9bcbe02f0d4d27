using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

// The engine's state is static: the tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts the player afresh, with the game's build list and nothing saved.</summary>
public abstract class EngineTest
{
    protected EngineTest ()
    {
        EngineHost.Reset ();
        PlayerPrefs.DeleteAll ();
        Scenes.Install ();
        StoreManager.currentItem = 0;
        StoreManager.gameMode = null;
        UIController.fromNextButton = false;
        UnityPurchasing.approvePurchases = false;
        Advertisement.nextResult = ShowResult.Finished;
    }

    protected static T Find<T> () where T : Object => Object.FindObjectOfType<T> ();

    /// <summary>Loads the scene and runs its first frame.</summary>
    protected static void Load (string scene)
    {
        SceneManager.LoadScene (scene);
        Scenes.Run (0.25f);
    }

    /// <summary>Makes a scene of its own from the given code, loads it as the named scene and runs its first frame.</summary>
    protected static void LoadOwn (string scene, System.Action make)
    {
        EngineHost.SetBuildList ((scene, make));
        Load (scene);
    }
}
