/*
 * Tracks the player's place against the opponent vehicles, counts overtakes and settles the race
 * result into on-screen text and PlayerPrefs. LateUpdate compares the player's checkpoint and lap
 * counters with each opponent's every frame, moving position up or down when that opponent's flag
 * flips. Update runs the time-challenge countdown while the static startTimer is set, and fails
 * the race when it reaches zero. RaceEnd, TimeChallangeRaceEnd and JumpOutSideRaceEnd are the
 * finishing paths; each tells the UIController on "Manager" to show cleared or failed, then finds
 * the result texts by name and pays out. Start must run first, since it finds "Manager" and
 * "PlayerCar" by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceManager : MonoBehaviour
{




    /// <summary>
    /// Each entry must carry an OpponentScript; the array length sets totalOpponents and so the
    /// denominator of the position text.
    /// </summary>
    public GameObject[] opponentVehicles;
    /// <summary>
    /// Found by the name "PlayerCar" in Start and must carry a PlayerScript, read every LateUpdate.
    /// </summary>
    private GameObject playerVehcile;

    public int totalCheckPoints;
    public Text positionText;
    public Text currentLapText;
    public Text totalLapText;

    /// <summary>
    /// Shown only as the "/N" lap total; nothing shown here ends the race when it is reached.
    /// </summary>
    public int totalLaps = 1;

    private int totalOpponents;

    /// <summary>
    /// Paid only on the cleared paths, on top of the overtake money.
    /// </summary>
    public int levelClearedReward;

    /// <summary>
    /// Raised once each time the player moves ahead of an opponent and the place actually improves;
    /// it is never lowered when the player is passed back, and each one pays 100 at race end.
    /// </summary>
    private int overtakes;
    private int pickups;

    /// <summary>
    /// These three hold result-screen texts, looked up again on every ending rather than in Start.
    /// </summary>
    private GameObject totalCash;
    private GameObject overtakecash;
    private GameObject missionrewardtext;

    private GameObject UiManager;

  
    public GameObject[] boostPickups;



    public GameObject finishImage;


    public Text timerText;
    /// <summary>
    /// Seconds left in a time challenge, counted down in Update.
    /// </summary>
    public float totalTime;


    public GameObject timerBg;

    /// <summary>
    /// Static, so it is shared by every instance and kept across scene loads, which is why Start
    /// sets it back to false.
    /// </summary>
    public static bool startTimer = false;


  


    /// <summary>
    /// One flag per opponent, matched by index to opponentVehicles; true means the player is
    /// counted as ahead of that opponent. It has three slots.
    /// </summary>
    bool[] opponentLogicBool = new bool[] { false, false, false };
    /// <summary>
    /// Starts last of four with every flag false, so each rival counts as ahead until the player
    /// passes it.
    /// </summary>
    int position = 4;

    /// <summary>
    /// Reads scene objects by name, so those objects must exist when this runs.
    /// </summary>
    void Start()
    {

        // Time.timeScale is global and keeps its value across scene loads, so it is set back to
        // normal speed here.
        startTimer = false;

        Time.timeScale = 1f;

        // Outside the "timeChallange" mode, the timer background is hidden, but the timer text is
        // still filled below.
        if (StoreManager.gameMode != "timeChallange")
        {
            timerBg.SetActive(false);
        }
        

        timerText.text = totalTime.ToString();


        UiManager = GameObject.Find("Manager");

        totalOpponents = opponentVehicles.Length;
        totalLapText.text = "/" + totalLaps;
        playerVehcile = GameObject.Find("PlayerCar");
    }


    // Update is called once per frame
	void Update ()
    {

        // Frames with timeScale at zero, such as a pause, do not count down.
        if (Time.timeScale != 0 && StoreManager.gameMode == "timeChallange")
        {
            if (startTimer)
            {
                if (totalTime > 0)
                {
                    totalTime -= Time.deltaTime;
                    // The "0" format rounds to whole seconds, so 12.6 seconds shows as "13".
                    timerText.text = totalTime.ToString("0");
                }
                else if (totalTime <= 0)
                {
                    // Clearing the flag first makes the failure branch run only once; on the next
                    // frame the startTimer check fails.
                    startTimer = false;

                    // The text lookups come after this call, because GameObject.Find returns only
                    // active objects.
                    UiManager.GetComponent<UIController>().Levelfailed();

                    missionrewardtext = GameObject.Find("MissionRewardText");
                    overtakecash = GameObject.Find("overtakesText");
                    totalCash = GameObject.Find("totalCashText");



                    // A timeout pays only for overtakes; with 3 overtakes both the overtake and
                    // total texts show 300 and 300 is added to UserEarnedCash.
                    missionrewardtext.GetComponent<Text>().text = 0 + "";
                    overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                    totalCash.GetComponent<Text>().text = (overtakes * 100) + "";

                    PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + (overtakes * 100));
                }

            }
        }

       print("Overtake: " + overtakes);

    }//end update
    

    /// <summary>
    /// Placed in LateUpdate so the comparison uses checkpoint and lap values already updated this
    /// frame. The player is ahead of an opponent when on the same lap with a higher checkpoint, or
    /// on any higher lap. An exact tie in checkpoint and lap leaves the flag unchanged, so neither
    /// side counts as passing. Otherwise the player is behind, and a flagged opponent is unflagged
    /// and the place falls back.
    /// </summary>
    private void LateUpdate()
    {
        


        for (int i = 0; i < opponentVehicles.Length; i++)
        {
            if ((playerVehcile.GetComponent<PlayerScript>().playerCheckPoint > opponentVehicles[i].GetComponent<OpponentScript>().opponentCheckPoint
                && (playerVehcile.GetComponent<PlayerScript>().playerLap == opponentVehicles[i].GetComponent<OpponentScript>().opponentLap)) ||
               (playerVehcile.GetComponent<PlayerScript>().playerLap > opponentVehicles[i].GetComponent<OpponentScript>().opponentLap))
            {
                // The flag makes each pass count once; without it position would drop every frame
                // the player stays ahead.
                if (!opponentLogicBool[i])
                {
                    // Position never goes below 1; from 4, passing opponent 0 gives position 3 and
                    // overtakes 1.
                    if (position > 1)
                    {
                        position--;
                        overtakes++;
                    }
                    opponentLogicBool[i] = true;

                }
            }

            else if (playerVehcile.GetComponent<PlayerScript>().playerCheckPoint == opponentVehicles[i].GetComponent<OpponentScript>().opponentCheckPoint
                && (playerVehcile.GetComponent<PlayerScript>().playerLap == opponentVehicles[i].GetComponent<OpponentScript>().opponentLap))
            {

            }

            else if (opponentLogicBool[i])
            {
                // Position never goes past last place, totalOpponents + 1, which is 4 with three
                // opponents.
                if (position < (totalOpponents + 1))
                {
                    position++;
                }
                opponentLogicBool[i] = false;
            }

        }

        // With three opponents and the player second, this shows "2/4".
        positionText.text = position + "/" + (totalOpponents + 1);

    }



    /// <summary>
    /// Fails the race with the same overtake-only payout as a timeout, and leaves startTimer as it
    /// is.
    /// </summary>
    public void JumpOutSideRaceEnd()
    {

        UiManager.GetComponent<UIController>().Levelfailed();

        missionrewardtext = GameObject.Find("MissionRewardText");
        overtakecash = GameObject.Find("overtakesText");
        totalCash = GameObject.Find("totalCashText");

        missionrewardtext.GetComponent<Text>().text = 0 + "";
        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
        totalCash.GetComponent<Text>().text = (overtakes * 100) + "";
        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + (overtakes * 100));

    }



    /// <summary>
    /// Ends a normal race. Whether the race counts as won depends on both the place and the level.
    /// Lower places win on fewer levels: 1st wins Level1–11, 2nd Level1–9, 3rd Level1–6, and 4th
    /// Level1–3.
    /// </summary>
    public void RaceEnd()
    {
        print("Position: " + position);
        // Only places 1 to 4 are handled; any other value ends the race without showing a result.
        switch (position)
        {
            case 1:

         
                print("Case: " + position);

                // First place wins every level, so the best level is saved from the build index
                // here, before the level is looked up.
                if(PlayerPrefs.GetInt("MaxClearedLevelNo")<Application.loadedLevel)
                {
                    PlayerPrefs.SetInt("MaxClearedLevelNo", Application.loadedLevel);
                }


                // A scene name not in this list shows no result, though the best level is already
                // saved.
                switch (Application.loadedLevelName)
                {
                    case "Level1":
                    case "Level2":
                    case "Level3":
                    case "Level4":
                    case "Level5":
                    case "Level6":
                    case "Level7":
                    case "Level8":
                    case "Level9":
                    case "Level10":
                    case "Level11":

                        // With a reward of 500 and 2 overtakes, the texts show 500, 200 and 700,
                        // and 700 is added to UserEarnedCash.
                        UiManager.GetComponent<UIController>().LevelCleared();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = levelClearedReward + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (levelClearedReward + (overtakes * 100)) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + levelClearedReward + (overtakes * 100));
                        break;
                }

                break;

            case 2:


                print("Case: " + position);



                switch (Application.loadedLevelName)
                {


                    // Second place is not enough on these two levels.
                    case "Level10":
                    case "Level11":

                        UiManager.GetComponent<UIController>().Levelfailed();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = 0 + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (overtakes * 100) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + (overtakes * 100));
                        break;
                    case "Level1":
                    case "Level2":
                    case "Level3":
                    case "Level4":
                    case "Level5":
                    case "Level6":
                    case "Level7":
                    case "Level8":
                    case "Level9":

                        // On the places after first, progress is saved only inside the winning
                        // case, so a failed finish never raises the best level.
                        if (PlayerPrefs.GetInt("MaxClearedLevelNo") < Application.loadedLevel)
                        {
                            PlayerPrefs.SetInt("MaxClearedLevelNo", Application.loadedLevel);
                        }
                        UiManager.GetComponent<UIController>().LevelCleared();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = levelClearedReward + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (levelClearedReward + (overtakes * 100)) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + levelClearedReward + (overtakes * 100));
                        break;
                }

                break;

            case 3:

                print("Case: " + position);




                switch (Application.loadedLevelName)
                {

                    // Third place fails from Level7 upward.
                    case "Level7":
                    case "Level8":
                    case "Level9":
                    case "Level10":
                    case "Level11":
                        UiManager.GetComponent<UIController>().Levelfailed();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = 0 + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (overtakes * 100) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + (overtakes * 100));
                        break;
                    case "Level1":
                    case "Level2":
                    case "Level3":
                    case "Level4":
                    case "Level5":
                    case "Level6":

                        if (PlayerPrefs.GetInt("MaxClearedLevelNo") < Application.loadedLevel)
                        {
                            PlayerPrefs.SetInt("MaxClearedLevelNo", Application.loadedLevel);
                        }
                        UiManager.GetComponent<UIController>().LevelCleared();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = levelClearedReward + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (levelClearedReward + (overtakes * 100)) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + levelClearedReward + (overtakes * 100));
                        break;
                }


                break;

            case 4:

                print("Case: " + position);



                switch (Application.loadedLevelName)
                {

                    // Last place fails from Level4 upward.
                    case "Level4":
                    case "Level5":
                    case "Level6":
                    case "Level7":
                    case "Level8":
                    case "Level9":
                    case "Level10":
                    case "Level11":
                        UiManager.GetComponent<UIController>().Levelfailed();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = 0 + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (overtakes * 100) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + (overtakes * 100));
                        break;

                    case "Level1":
                    case "Level2":
                    case "Level3":

                        if (PlayerPrefs.GetInt("MaxClearedLevelNo") < Application.loadedLevel)
                        {
                            PlayerPrefs.SetInt("MaxClearedLevelNo", Application.loadedLevel);
                        }
                        UiManager.GetComponent<UIController>().LevelCleared();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = levelClearedReward + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (levelClearedReward + (overtakes * 100)) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + levelClearedReward + (overtakes * 100));
                        break;
                }


                break;
        }
    }


    /// <summary>
    /// Any place from 1 to 5 counts as cleared, so in this mode winning depends only on finishing
    /// before the timer runs out. Progress goes to its own key, MaxClearedLevelNoTimer, apart from
    /// the normal-race key.
    /// </summary>
    public void TimeChallangeRaceEnd()
    {

        switch (position)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:

                if (PlayerPrefs.GetInt("MaxClearedLevelNoTimer") < Application.loadedLevel)
                {
                    PlayerPrefs.SetInt("MaxClearedLevelNoTimer", Application.loadedLevel);
                }


                // All eleven level names clear; another scene name saves progress but shows no
                // result.
                switch (Application.loadedLevelName)
                {
                    case "Level2":
                    case "Level3":
                    case "Level4":
                    case "Level5":
                    case "Level1":
                    case "Level6":

                    case "Level7":
                    case "Level8":
                    case "Level9":
                    case "Level10":
                    case "Level11":

                        UiManager.GetComponent<UIController>().LevelCleared();

                        missionrewardtext = GameObject.Find("MissionRewardText");
                        overtakecash = GameObject.Find("overtakesText");
                        totalCash = GameObject.Find("totalCashText");



                        missionrewardtext.GetComponent<Text>().text = levelClearedReward + "";
                        overtakecash.GetComponent<Text>().text = (overtakes * 100) + "";
                        totalCash.GetComponent<Text>().text = (levelClearedReward + (overtakes * 100)) + "";

                        PlayerPrefs.SetInt("UserEarnedCash", PlayerPrefs.GetInt("UserEarnedCash") + levelClearedReward + (overtakes * 100));

                        // Stops the countdown, so a later Update cannot reach zero and call
                        // Levelfailed after the win.
                        startTimer = false;
                        break;
                }

                break;
        }
    }



}
