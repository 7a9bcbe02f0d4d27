/*
 * Tracks race order and laps through numbered CheckPoint triggers and settles the race result.
 * Every car carries a copy, and its GameObject name picks the role. Opponent copies write their
 * last checkpoint and lap into the shared statics. The PlayerCar copy counts its own, compares
 * itself with opponents 1 to 3 in each LateUpdate, and moves its position between 4 and 1. Once
 * its lap passes the total, it pauses time, tells the UIController whether the level was cleared
 * or failed, and shows and saves the cash earned. The player's lap total arrives 2.1 seconds after
 * Start through GetTotalLaps.
 */
using UnityEngine;
using UnityEngine.UI;

public class RacePositioning : MonoBehaviour
{

    /// <summary>
    /// These fields are static, so all instances share them. Each opponent's copy writes its own
    /// pair, and the player's copy reads all of them in LateUpdate and puts them back to these
    /// values in Start, as they outlive the race.
    /// </summary>
    static int opponent1wp= 1;
    /// <summary>
    /// Because the start waypoints are 1 to 4, the player counts as behind each opponent before any
    /// checkpoint is hit, being at waypoint 0 on lap 1.
    /// </summary>
    static int opponent2wp = 2;
    static int opponent3wp = 3;
    static int opponent4wp = 4;

    static int opponent1lap = 1;
    static int opponent2lap = 1;
    static int opponent3lap = 1;
    static int opponent4lap = 1;

    /// <summary>
    /// True while the player is counted ahead of opponent 1. LateUpdate changes position and
    /// overtakes only when this flag flips, so holding a lead does not keep moving the rank. op2
    /// and op3 work the same way for opponents 2 and 3.
    /// </summary>
    bool op1;
    bool op2;
    /// <summary>
    /// op3 starts true, but on the first LateUpdate before any checkpoint the player (waypoint 0)
    /// is not ahead of opponent 3 (waypoint 3), so the flag is cleared. The increment this would
    /// cause is blocked because position is already 4.
    /// </summary>
    bool op3 = true;
    /// <summary>
    /// Rises by one each time the player enters the checkpoint numbered totalCheckpoint. The race
    /// ends on the checkpoint hit where this first exceeds totalLaps.
    /// </summary>
    int PlayerLap = 1;
    /// <summary>
    /// Number parsed from the name of the last checkpoint the player entered; it is 0 until the
    /// first one.
    /// </summary>
    int Playerwp;
    /// <summary>
    /// Player's rank among four cars, where 4 means last. LateUpdate keeps it between 1 and 4.
    /// </summary>
    int position = 4;
    /// <summary>
    /// Entering the checkpoint whose name parses to this number counts a lap, for the player and
    /// for opponents alike.
    /// </summary>
    int totalCheckpoint = 56; 
    /// <summary>
    /// Opponents read the level's value in Start; the player's copy stays 1 until GetTotalLaps.
    /// </summary>
    int totalLaps=1;

    /// <summary>
    /// Found by name in the player's Start only. On opponent copies they stay null and are never
    /// read.
    /// </summary>
    GameObject levelManager;
    GameObject manager;

    GameObject finishimg;
    public Text PositionText;
    /// <summary>
    /// Assigned in the inspector. Elements 0, 1 and 2 are switched on when the player reaches laps
    /// 2, 3 and 4, so reaching lap 4 needs at least three elements.
    /// </summary>
    public GameObject[] boostpickups;
    /// <summary>
    /// The object named wdir, which is switched off for 3 seconds each time the player completes a
    /// lap.
    /// </summary>
    GameObject wdirCollider;

    GameObject totallaptext;
    GameObject currentlaptext;

    /// <summary>
    /// Counts each time the player moves ahead of an opponent and is never lowered when passed
    /// back. Passing opponent 1, being repassed and passing again gives 2. Each overtake adds 100
    /// to the cash at the end.
    /// </summary>
    int overtakes=0;
    int pickups=0;

    GameObject totalCash;
    GameObject overtakecash;
    GameObject missionrewardtext;
    // Use this for initialization
    void Start()
    {
        // The object name picks the role: PlayerCar sets up the UI and timers, and any other name
        // is treated as an opponent. OnTriggerEnter and LateUpdate test the same names.
        if (this.gameObject.name == "PlayerCar")
        {
            opponent1wp = 1; opponent2wp = 2; opponent3wp = 3; opponent4wp = 4;
            opponent1lap = opponent2lap = opponent3lap = opponent4lap = 1;

            // GameObject.Find returns only active objects, so each of these must be active and
            // uniquely named when the player's Start runs.
            totalCash = GameObject.Find("totalCashText");
            overtakecash = GameObject.Find("overtakesText");
            missionrewardtext = GameObject.Find("MissionRewardText");

            totallaptext = GameObject.Find("TotalLaps");
            currentlaptext = GameObject.Find("CurrentLap");

            wdirCollider = GameObject.Find("wdir");

            // Found while active, then hidden until ActivateFinish runs.
            finishimg = GameObject.Find("finish");
            finishimg.SetActive(false);

			levelManager = GameObject.Find("LevelManager");
			manager = GameObject.Find("Manager");
			// Invoke calls by method name, so renaming GetTotalLaps or ActivateFinish breaks these
			// calls without a compile error.
			Invoke("GetTotalLaps",2.1f);
            // Application.loadedLevelName gives the name of the last loaded level. In Level1 the
            // finish image appears 20 seconds in, whatever lap the player is on.
            if (Application.loadedLevelName == "Level1")
            {
                Invoke("ActivateFinish", 20);
            }
        }
        else
        {
            // An opponent reads the lap total at once, so an object named LevelManager with a
            // LevelManager component must already exist when its Start runs.
            totalLaps = GameObject.Find("LevelManager").GetComponent<LevelManager>().totalLaps;
        }
    }

    /// <summary>
    /// Runs on every copy, but only the player's copy sets Playerwp and PlayerLap. On opponents
    /// these stay 0 and 1, and the position text is never written. Being ahead means a higher lap,
    /// or the same lap and a higher checkpoint number.
    /// </summary>
    void LateUpdate()
    {
        // Example: the player is on lap 1 at checkpoint 20 and opponent 1 is on lap 1 at 18, so
        // the player is ahead. With the player on lap 2 at checkpoint 3 and the opponent on lap 1
        // at 50, the lap alone decides.
        if ((Playerwp > opponent1wp && PlayerLap == opponent1lap) || (PlayerLap > opponent1lap))
        {
            if (!op1)
            {
                // Rank never drops below 1, but overtakes still rises even when this clamp blocks
                // the decrement.
                if (position >= 2)
                {
                    position--;
                }
                overtakes++;
                op1 = true;
                print("wp1 if mai hon");

            }
        }
        else if (op1)
        {
            // Reached only when the player was ahead of opponent 1 and no longer is. Rank never
            // goes past 4.
            if (position < 4)
            {
                position++;
            }
            op1 = false;
            print("wp1 else mai hon");
        }


        if ((Playerwp > opponent2wp && PlayerLap == opponent2lap) || (PlayerLap > opponent2lap))
        {
            if (!op2)
            {
                if (position >= 2)
                {
                    position--;
                }
                overtakes++;
                op2 = true;
                print("wp2 if mai hon");

            }
        }
        else if (op2)
        {
            if (position < 4)
            {
                position++;
            }
            op2 = false;
            print("wp2 else mai hon");
        }



        // Same rule for opponent 3. Being ahead of all three compared opponents takes position
        // from 4 to 1.
        if ((Playerwp > opponent3wp && PlayerLap == opponent3lap) || (PlayerLap > opponent3lap))
        {
            if (!op3)
            {
                if (position >= 2)
                {
                    position--;
                }
                overtakes++;
                op3 = true;
                print("wp3 if mai hon");

            }
        }
        else if (op3)
        {
            if (position < 4)
            {
                position++;
            }
            op3 = false;
            print("wp3 else mai hon");
        }




        if (this.gameObject.name == "PlayerCar")
        {
            // Example: being ahead of two opponents gives position 2 and the text 2/4.
            PositionText.text = position + "/4";
        }


    }



    void OnTriggerEnter(Collider other)
    {
        // Any car entering the wdir trigger, player or opponent, turns its BoxCollider solid, so
        // later contacts collide with it instead of passing through.
        if (other.gameObject.name == "wdir")
        {
            other.gameObject.GetComponent<BoxCollider>().isTrigger = false;
        }
        // Checkpoints are tagged CheckPoint and named by their number. int.Parse throws a
        // FormatException for any tagged object whose name is not an integer.
        if (other.gameObject.tag == "CheckPoint")
        {
           
            if (this.gameObject.name == "PlayerCar")
            {
                Playerwp = int.Parse(other.gameObject.name);

                // Entering checkpoint totalCheckpoint counts a lap whatever order the earlier
                // checkpoints were hit in. The lap text shows only the number, and GetTotalLaps
                // supplies the /N part.
                if (Playerwp == totalCheckpoint)
                {
                    PlayerLap++;
                    currentlaptext.GetComponent<Text>().text = PlayerLap + "";
                    // Turning wdir off removes its collider for 3 seconds after each lap.
                    // ActivateCollider turns it back on.
                    wdirCollider.SetActive(false);
                    Invoke("ActivateCollider", 3);
                }
                // Example: with totalLaps 3 this holds for every checkpoint on lap 2, so each one
                // schedules ActivateFinish again. Showing an already shown image changes nothing.
                if (PlayerLap == totalLaps - 1)
                {
                    Invoke("ActivateFinish", 3);
                }
                // Runs at every checkpoint, so the pickup for the current lap is switched on again
                // each time. Lap 1 and laps above 4 leave pickups as they are.
                switch (PlayerLap)
                {
                    case 2:
                        {
                            boostpickups[0].SetActive(true);
                            break;
                        }
                    case 3:
                        {
                            boostpickups[1].SetActive(true);
                            break;
                        }
                    case 4:
                        {
                            boostpickups[2].SetActive(true);
                            break;
                        }
                }
                    // Example: with totalLaps 3 the player reaches lap 4 on the third crossing of
                    // checkpoint 56. This same call settles the result using the position
                    // LateUpdate last computed.
                    if (PlayerLap > totalLaps)
                    {

                        // Each level accepts a range of finishing ranks: Level1 any rank, Level2
                        // the top three, Level3 the top two, Level4 and Level5 only first. Within
                        // that range the result is LevelCleared with the level's reward (5000,
                        // 10000, 15000, 20000, 25000). Beyond it the result is Levelfailed with a
                        // reward of 0. Either way every overtake adds 100. A scene with any other
                        // name still gets the UIController call but no cash text or saved cash.
                        switch (position)
                        {

                            case 1:
                                {
                                    // Invoke delays count scaled time, so with timeScale at 0
                                    // pending calls such as ActivateFinish and ActivateCollider
                                    // wait.
                                    Time.timeScale = 0;
                                    manager.GetComponent<UIController>().LevelCleared();
                                    switch (Application.loadedLevelName)
                                    {

                                        case "Level1":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (5000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (5000 + (overtakes * 100)) + "$";


                                                // PlayerPrefs.GetInt returns 0 for a missing key, so
                                                // the first reward starts the saved total. Example:
                                                // Level1 with 3 overtakes shows 5000$, 300$ and
                                                // 5300$ and adds 5300 to UserEarnedCash.
                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (5000 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level2":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (10000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (10000 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (10000 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level3":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (15000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (15000 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (15000 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level4":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (20000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (20000 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (20000 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level5":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (25000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (25000 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (25000 + (overtakes * 100))));

                                                break;
                                            }
                                    }

                                    break;
                                }
                            // Example: Level2 in second place with 2 overtakes clears and earns
                            // 10000 + 200 = 10200.
                            case 2:
                                {
                                    Time.timeScale = 0;
                                    if (Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5")
                                    {
                                        manager.GetComponent<UIController>().Levelfailed();
                                    }
                                    else
                                    {
                                        manager.GetComponent<UIController>().LevelCleared();
                                    }
                                    switch (Application.loadedLevelName)
                                    {

                                        case "Level1":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (5000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (5000 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (5000 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level2":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (10000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (10000 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (10000 + (overtakes * 100))));

                                                break;
                                            }
											case "Level3":
											{
												missionrewardtext.GetComponent<Text>().text = (15000) + "$";
												overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
												totalCash.GetComponent<Text>().text = (15000 + (overtakes * 100)) + "$";


												PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (15000 + (overtakes * 100))));

												break;
											}
											case "Level4":
											{
												// Second place in Level4 fails, so only the overtake
												// bonus is shown and saved: 4 overtakes give 0$,
												// 400$ and 400$.
												missionrewardtext.GetComponent<Text>().text = (0) + "$";
												overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
												totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


												PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

												break;
											}
											case "Level5":
											{
												missionrewardtext.GetComponent<Text>().text = (0) + "$";
												overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
												totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


												PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

												break;
											}
                                    }
                                    break;
                                }
                            // Example: Level3 in third place with 1 overtake fails and saves 100.
                            case 3:
                                {
                                    Time.timeScale = 0;
                                    if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2")
                                    {
                                        manager.GetComponent<UIController>().LevelCleared();
                                    }
                                    else
                                    {
                                        manager.GetComponent<UIController>().Levelfailed();
                                    }
                                    switch (Application.loadedLevelName)
                                    {

                                        case "Level1":
                                            {
												missionrewardtext.GetComponent<Text>().text = (5000) + "$";
												overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
												totalCash.GetComponent<Text>().text = (5000 + (overtakes * 100)) + "$";


												PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (5000 + (overtakes * 100))));

												break;
                                            }
                                        case "Level2":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (10000) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (10000 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (10000 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level3":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (0) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level4":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (0) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

                                                break;
                                            }
                                        case "Level5":
                                            {
                                                missionrewardtext.GetComponent<Text>().text = (0) + "$";
                                                overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                                totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


                                                PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

                                                break;
                                            }
                                    }
                                    break;
                                }
                            // Fourth place clears only Level1, which still pays the full 5000 plus
                            // overtakes.
                            case 4:
                                {
                                    Time.timeScale = 0;
                                    if (Application.loadedLevelName == "Level1")
                                    {
                                        manager.GetComponent<UIController>().LevelCleared();
                                    }
                                    else
                                    {
                                        manager.GetComponent<UIController>().Levelfailed();
                                    }
                                    switch (Application.loadedLevelName)
                                    {

                                        case "Level1":
                                            {
                                                print("aya hon na g");
                                            missionrewardtext.GetComponent<Text>().text = (5000) + "$";
                                            overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                            totalCash.GetComponent<Text>().text = (5000 + (overtakes * 100)) + "$";


                                            PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (5000 + (overtakes * 100))));

                                            break;
                                        }
                                    case "Level2":
                                        {
                                            missionrewardtext.GetComponent<Text>().text = (0) + "$";
                                            overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                            totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


                                            PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

                                            break;
                                        }
                                    case "Level3":
                                        {
                                            missionrewardtext.GetComponent<Text>().text = (0) + "$";
                                            overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                            totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


                                            PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

                                            break;
                                        }
                                    case "Level4":
                                        {
                                            missionrewardtext.GetComponent<Text>().text = (0) + "$";
                                            overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                            totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


                                            PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

                                            break;
                                        }
                                    case "Level5":
                                        {
                                            missionrewardtext.GetComponent<Text>().text = (0) + "$";
                                            overtakecash.GetComponent<Text>().text = ((overtakes) * 100) + "$";
                                            totalCash.GetComponent<Text>().text = (0 + (overtakes * 100)) + "$";


                                            PlayerPrefs.SetInt("UserEarnedCash", (PlayerPrefs.GetInt("UserEarnedCash") + (0 + (overtakes * 100))));

                                            break;
                                        }
                                }
                                    break;
                                }
                        }
                    }
                }





                // This block and the two below run on an opponent's copy. Names opponent1 to
                // opponent3 each write their own pair of statics, which the player's LateUpdate
                // reads. A copy with any other non-player name records nothing here.
                if (this.gameObject.name == "opponent1")
            {
                opponent1wp = int.Parse(other.gameObject.name);

                // Opponent laps use the same rule as the player's: entering checkpoint
                // totalCheckpoint adds one.
                if (opponent1wp == totalCheckpoint)
                {
                    opponent1lap++;
                }
                // Opponents read their lap total in Start, so this test applies from the first
                // checkpoint. Past the last lap, the controller gets maxspeed 0, brakeInput 1 and
                // engineRunning false. These are set again at each later checkpoint the opponent
                // enters.
                if (opponent1lap > totalLaps)
                {
                    this.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 0;
                    this.gameObject.GetComponent<RCC_CarControllerV3>().brakeInput = 1f;
                    this.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                }

            }




            if (this.gameObject.name == "opponent2")
            {
                opponent2wp = int.Parse(other.gameObject.name);


                if (opponent2wp == totalCheckpoint)
                {
                    opponent2lap++;
                }
                if (opponent2lap > totalLaps)
                {
                    this.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 0;
                    this.gameObject.GetComponent<RCC_CarControllerV3>().brakeInput = 1f;
                    this.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                }

            }


            if (this.gameObject.name == "opponent3")
            {
                opponent3wp = int.Parse(other.gameObject.name);

                if (opponent3wp == totalCheckpoint)
                {
                    opponent3lap++;
                }
                if (opponent3lap > totalLaps)
                {
                    this.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 0;
                    this.gameObject.GetComponent<RCC_CarControllerV3>().brakeInput = 1f;
                    this.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                }

            }


            
        }


    }
    /// <summary>
    /// Called by Invoke 2.1 seconds after the player's Start. Example: a total of 3 shows /3 next
    /// to the current lap text.
    /// </summary>
    void GetTotalLaps()
    {

		totalLaps = levelManager.GetComponent<LevelManager> ().totalLaps;
		totallaptext.GetComponent<Text> ().text = "/"+totalLaps;

    }
    /// <summary>
    /// Invoked 20 seconds into Level1, and 3 seconds after any checkpoint on the lap numbered
    /// totalLaps - 1.
    /// </summary>
    void ActivateFinish()
    {
        finishimg.SetActive(true);
    }
    /// <summary>
    /// Invoked 3 seconds after each player lap. If any car has entered wdir, its collider comes
    /// back with isTrigger still false.
    /// </summary>
    void ActivateCollider()
    {
        wdirCollider.SetActive(true);
    }
}
