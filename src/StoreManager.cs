/*
 * Runs a car-shop and mode/level menu scene: the player cycles through cars, buys them with cash
 * saved in PlayerPrefs, then picks a game mode and a level, and the scene to load. The shown car's
 * index is kept in a static field, and ownership is saved under the PlayerPrefs keys
 * "items_<index>". Level buttons 1 to 9 are unlocked from the saved progress for the chosen mode,
 * and every path back out of level selection locks them again, so each mode starts from its own
 * progress. Start opens either on the car view or, when UIController.fromNextButton is set,
 * directly on level selection for the last mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

using UnityEngine.Purchasing;

public class StoreManager : MonoBehaviour
{
	/// <summary>
	/// Car objects, one per shop slot; only the one at currentItem should be active. itemsPrice and
	/// ActiveItemIndicator are indexed the same way, so they need at least as many entries as this
	/// array.
	/// </summary>
	public GameObject[] forSaleItems;
	/// <summary>
	/// Set from forSaleItems.Length in Start; the browse buttons use it to wrap around, so they
	/// must not run before Start.
	/// </summary>
	int totalItems;
	/// <summary>
	/// Static, so it survives a scene reload; Start's fromNextButton branch depends on that to show
	/// the same car again.
	/// </summary>
	public static int currentItem=0;
	public int[] itemsPrice;
	public Image[] ActiveItemIndicator;
	public GameObject buyButton,playButton,LessCashUIPanel,InAppPanel,NoVideoPanel;
	public Text price,totalEarnedCash;

	public GameObject CarsParent,LevelSelectionPanel;
	public Button[] LevelButtons;


	public GameObject PriceImage,mainPanel,modeSelectionPanel;
	public static string gameMode;
	public GameObject MLoadText,LLoadText;
	public static string selectedLevel;
	public Image speedImage,handlingImage,brakingImage;
	/// <summary>
	/// Both branches show the current car, show the saved cash and mark item 0 as owned on every
	/// run, so the first car is always free. They differ in whether the player lands on the car
	/// view or on level selection.
	/// </summary>
	void Start()
	{
		if(UIController.fromNextButton == true)
		{
			// An empty SoundStatus means the setting was never saved, and that is treated as sound
			// on.
			if(PlayerPrefs.GetString("SoundStatus")==string.Empty || PlayerPrefs.GetString("SoundStatus")=="ON")
			{
				GetComponent<AudioSource>().enabled=true;
			}

			if(ActiveItemIndicator.Length>0)
			{
				ActiveItemIndicator[currentItem].color = Color.red;
			}
			totalEarnedCash.text=PlayerPrefs.GetInt("UserEarnedCash")+"";

			totalItems=forSaleItems.Length;
			forSaleItems[currentItem].SetActive(true);
			buyButton.SetActive(false);
			playButton.SetActive(true);
			PlayerPrefs.SetString("items_" + 0,"Sold");
			// Clearing the flag keeps a later normal entry into this scene from jumping straight
			// to level selection again.
			UIController.fromNextButton = false;

			CarsParent.SetActive(false);
			LevelSelectionPanel.SetActive(true);
			int MaxLevel;
			// gameMode is static, so it still holds the mode chosen before the scene reload; it
			// picks which saved progress key drives the unlock. The value "freeMode" matches
			// neither case and unlocks nothing.
			switch(gameMode)
			{
			case "timeChallange":
				MaxLevel=PlayerPrefs.GetInt("MaxClearedLevelNoTimer");
				// Only the values listed unlock anything, and each unlocks buttons 1 to n at once.
				// For example, a saved value of 6 makes buttons 1 to 4 interactable. Any other
				// value, including 0 when nothing is saved, leaves the buttons as the scene has
				// them. Button 0 is never touched here.
				switch(MaxLevel)
				{
				case 3:
					LevelButtons[1].interactable=true;
					break;

				case 4:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					break;

				case 5:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					break;

				case 6:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					break;

				case 8:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					break;

				case 10:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					break;

				case 11:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					LevelButtons[7].interactable=true;
					break;

				case 12:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					LevelButtons[7].interactable=true;
					LevelButtons[8].interactable=true;
					break;

				case 13:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					LevelButtons[7].interactable=true;
					LevelButtons[8].interactable=true;
					LevelButtons[9].interactable=true;
					break;
				}
				break;


			case "carrier":
				MaxLevel=PlayerPrefs.GetInt("MaxClearedLevelNo");
				// The same value-to-button table as the time-challenge case, but it reads the
				// career progress key instead.
				switch(MaxLevel)
				{
				case 3:
					LevelButtons[1].interactable=true;
					break;

				case 4:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					break;

				case 5:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					break;

				case 6:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					break;

				case 8:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					break;

				case 10:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					break;

				case 11:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					LevelButtons[7].interactable=true;
					break;

				case 12:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					LevelButtons[7].interactable=true;
					LevelButtons[8].interactable=true;
					break;

				case 13:
					LevelButtons[1].interactable=true;
					LevelButtons[2].interactable=true;
					LevelButtons[3].interactable=true;
					LevelButtons[4].interactable=true;
					LevelButtons[5].interactable=true;
					LevelButtons[6].interactable=true;
					LevelButtons[7].interactable=true;
					LevelButtons[8].interactable=true;
					LevelButtons[9].interactable=true;
					break;
				}
				break;
			}
		}
		else
		{
			// Bars start at 0.2 to match car 0. NextButton and PreviousButton move them by 0.2 per
			// step.
			speedImage.fillAmount=0.2f;
			handlingImage.fillAmount=0.2f;
			brakingImage.fillAmount=0.2f;
			currentItem=0;
			// Minus one is Unity's SleepTimeout.NeverSleep, so the screen stays on while this
			// scene is open.
			Screen.sleepTimeout = -1;

			if(ActiveItemIndicator.Length>0)
			{
				ActiveItemIndicator[0].color = Color.red;
			}
			totalEarnedCash.text=PlayerPrefs.GetInt("UserEarnedCash")+"";

			totalItems=forSaleItems.Length;
			forSaleItems[currentItem].SetActive(true);
			buyButton.SetActive(false);
			playButton.SetActive(true);
			PlayerPrefs.SetString("items_" + 0,"Sold");
		}

	}

	/// <summary>
	/// Redraws the cash each frame, so changes made elsewhere, such as a completed purchase, show
	/// up without an explicit refresh.
	/// </summary>
	void LateUpdate()
	{
		totalEarnedCash.text=PlayerPrefs.GetInt("UserEarnedCash")+"";
		// The Escape/back key walks back one screen at a time: from level selection to mode
		// selection, from mode selection to the car view, and from anywhere else it loads scene 1.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GetComponent<AudioSource>().Play();
			if(LevelSelectionPanel.activeInHierarchy)
			{
				LevelSelectionPanel.SetActive(false);
				// Locking buttons 1 to 9 again lets the next mode choice unlock from its own
				// progress, instead of keeping another mode's unlocks.
				LevelButtons[1].interactable=false;
				LevelButtons[2].interactable=false;
				LevelButtons[3].interactable=false;
				LevelButtons[4].interactable=false;
				LevelButtons[5].interactable=false;
				LevelButtons[6].interactable=false;
				LevelButtons[7].interactable=false;
				LevelButtons[8].interactable=false;
				LevelButtons[9].interactable=false;

				modeSelectionPanel.SetActive(true);
			}
			else if(modeSelectionPanel.activeInHierarchy)
			{
				modeSelectionPanel.SetActive(false);
				CarsParent.SetActive(true);
			}
			else
			{
				Application.LoadLevel(1);
			}
		}
	}

	/// <summary>
	/// Advances to the next car, wrapping from the last back to 0. It then swaps which car object
	/// is active, updates the price or Play button, and moves the red indicator.
	/// </summary>
	public void NextButton()
	{
		MusicController.Instance.PlayButtonSound();
		// Each step adds 0.2 to every bar. At the wrap the bars are reset to 0.2 instead. Because
		// fillAmount is clamped to the range 0 to 1, with more than five cars the bars stay full
		// past the fifth.
		if(currentItem == totalItems-1)
		{
			speedImage.fillAmount=0.2f;
			handlingImage.fillAmount=0.2f;
			brakingImage.fillAmount=0.2f;
		}
		else
		{
			speedImage.fillAmount=speedImage.fillAmount+0.2f;
			handlingImage.fillAmount=handlingImage.fillAmount+0.2f;
			brakingImage.fillAmount=brakingImage.fillAmount+0.2f;
		}

		if(currentItem == totalItems-1)
		{
			currentItem=0;
		}
		else
		{
			currentItem++;
		}

		// The new car is switched on before the previous one is switched off. When the index has
		// wrapped to 0, the previous car is the last one.
		forSaleItems[currentItem].SetActive(true);
		if(currentItem>0)
		{
			forSaleItems[currentItem-1].SetActive(false);
		}
			
		else
		{
			forSaleItems[totalItems-1].SetActive(false);
		}	

		// Any value other than "Sold", including an unset key, counts as not owned. The price is
		// then shown and Buy replaces Play.
		if( (PlayerPrefs.GetString("items_" + currentItem) != "Sold"))
		{//for item with prices
			PriceImage.GetComponent<CanvasGroup>().alpha=1;
			price.text=itemsPrice[currentItem]+"$";
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}
		else
		{
			PriceImage.GetComponent<CanvasGroup>().alpha=0;
			price.text=string.Empty;		
			buyButton.SetActive(false);
			playButton.SetActive(true);
		}
		if(ActiveItemIndicator.Length>0)
		{
			ActiveItemIndicator[currentItem].color = Color.red;
			if(currentItem > 0)
			{
				ActiveItemIndicator[currentItem-1].color = Color.white;
			}
			else
			{
				ActiveItemIndicator[totalItems-1].color = Color.white;
			}
		}
	}
	/// <summary>
	/// Mirror of NextButton: it steps back, wrapping from 0 to the last car, and hides the car it
	/// left, which is at index 0 after a wrap.
	/// </summary>
	public void PreviousButton()
	{
		MusicController.Instance.PlayButtonSound();
		// Wrapping back sets the bars to full (1). That matches the 0.2-per-step pattern of
		// NextButton only when there are exactly five cars; for example, the fifth car is 0.2 × 5
		// = 1.
		if(currentItem == 0)
		{
			speedImage.fillAmount=1f;
			handlingImage.fillAmount=1f;
			brakingImage.fillAmount=1f;
		}
		else
		{
			speedImage.fillAmount=speedImage.fillAmount-0.2f;
			handlingImage.fillAmount=handlingImage.fillAmount-0.2f;
			brakingImage.fillAmount=brakingImage.fillAmount-0.2f;
		}

		if(currentItem == 0)
		{
			currentItem=totalItems-1;
		}
		else
		{
			currentItem--;
		}	
		forSaleItems[currentItem].SetActive(true);

		if(currentItem == totalItems-1)
		{
			forSaleItems[0].SetActive(false);
		}
		else
		{
			forSaleItems[currentItem+1].SetActive(false);
		}		
		if( (PlayerPrefs.GetString("items_" + currentItem) != "Sold"))
		{//for item with prices
			PriceImage.GetComponent<CanvasGroup>().alpha=1;
			if(currentItem > -1)
			{
				price.text=itemsPrice[currentItem]+"$";
			}
			else
			{
				price.text=itemsPrice[totalItems-1]+"$";
			}
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}
		else
		{
			PriceImage.GetComponent<CanvasGroup>().alpha=0;
			price.text=string.Empty;		
			buyButton.SetActive(false);
			playButton.SetActive(true);
		}
		if(ActiveItemIndicator.Length>0)
		{
			ActiveItemIndicator[currentItem].color = Color.red;
			if(currentItem == totalItems-1)
			{
				ActiveItemIndicator[0].color = Color.white;
			}
			else
			{
				ActiveItemIndicator[currentItem+1].color = Color.white;
			}
		}
	}
	/// <summary>
	/// Buys the current car if the saved cash covers its price. A price equal to the balance is
	/// allowed and leaves 0. Otherwise the main panel is swapped for the not-enough-cash panel.
	/// </summary>
	public void BuyButton()
	{
		MusicController.Instance.PlayButtonSound();
		if(PlayerPrefs.GetInt("UserEarnedCash") >= itemsPrice[currentItem] )
        {
			price.text=string.Empty;
			// The cash and the ownership flag are both written to PlayerPrefs, so the purchase
			// persists. The text is then updated from the new saved value.
			PlayerPrefs.SetInt("UserEarnedCash",PlayerPrefs.GetInt("UserEarnedCash")-itemsPrice[currentItem]);
			PlayerPrefs.SetString("items_" + currentItem,"Sold");
			totalEarnedCash.text=PlayerPrefs.GetInt("UserEarnedCash")+"";
			buyButton.SetActive(false);
			playButton.SetActive(true);
			PriceImage.GetComponent<CanvasGroup>().alpha=0;
		}
		else
		{
			LessCashUIPanel.SetActive(true);
			mainPanel.SetActive(false);
		}
	}
	public void OkButton()
	{
		MusicController.Instance.PlayButtonSound();
		// Shared OK handler: it closes whichever of the two panels is open. From level selection
		// it locks buttons 1 to 9, as the back paths do.
		if(LessCashUIPanel.activeInHierarchy)
		{
			LessCashUIPanel.SetActive(false);
			mainPanel.SetActive(true);
		}
		else if(LevelSelectionPanel.activeInHierarchy)
		{
			LevelSelectionPanel.SetActive(false);
			modeSelectionPanel.SetActive(true);
			LevelButtons[1].interactable=false;
			LevelButtons[2].interactable=false;
			LevelButtons[3].interactable=false;
			LevelButtons[4].interactable=false;
			LevelButtons[5].interactable=false;
			LevelButtons[6].interactable=false;
			LevelButtons[7].interactable=false;
			LevelButtons[8].interactable=false;
			LevelButtons[9].interactable=false;
		}
	}
	/// <summary>
	/// Leads from the not-enough-cash panel to the in-app purchase panel. Closing that panel goes
	/// through InAppCloseAD, which returns to the main panel.
	/// </summary>
	public void GetCash()
	{
		MusicController.Instance.PlayButtonSound();
		LessCashUIPanel.SetActive(false);
		InAppPanel.SetActive(true);
	}

	/// <summary>
	/// Refreshes the cash before returning, so any cash pack bought while the panel was open shows
	/// at once.
	/// </summary>
	public void InAppCloseAD()
	{
		totalEarnedCash.text=PlayerPrefs.GetInt("UserEarnedCash")+"";
		InAppPanel.SetActive(false);
		mainPanel.SetActive(true);
	}

	public void RemoveAdsButton()
	{
		IAPManager.Instance.PurchaseRemoveADS();
	}

	/// <summary>
	/// The three pack buttons differ only in the pack number passed to IAPManager, which decides
	/// what each pack gives.
	/// </summary>
	public void Inapp1()
	{
		IAPManager.Instance.PurchaseCashPack(1);
	}
	public void Inapp2()
	{
		IAPManager.Instance.PurchaseCashPack(2);
	}
	public void Inapp3()
	{
		IAPManager.Instance.PurchaseCashPack(3);
	}

	/// <summary>
	/// Moves from the car view to mode selection. Level buttons are unlocked only once a mode is
	/// picked.
	/// </summary>
	public void PlayButton()
	{
		MusicController.Instance.PlayButtonSound();
		CarsParent.SetActive(false);
		modeSelectionPanel.SetActive(true);
	}

	/// <summary>
	/// Leaving mode selection also locks buttons 1 to 9. From any other state this button leaves
	/// the scene by loading scene 1.
	/// </summary>
	public void BackButton()
	{
		MusicController.Instance.PlayButtonSound();
		if(modeSelectionPanel.activeInHierarchy)
		{
			modeSelectionPanel.SetActive(false);
			CarsParent.SetActive(true);
			LevelButtons[1].interactable=false;
			LevelButtons[2].interactable=false;
			LevelButtons[3].interactable=false;
			LevelButtons[4].interactable=false;
			LevelButtons[5].interactable=false;
			LevelButtons[6].interactable=false;
			LevelButtons[7].interactable=false;
			LevelButtons[8].interactable=false;
			LevelButtons[9].interactable=false;
		}
		else
		{
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// /// Levels Stuffs
	/// </summary>
	public void Level1Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level1";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level2Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level2";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level3Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level3";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level4Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level4";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level5Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level5";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level6Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level7";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level7Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level8";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level8Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level9";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level9Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level10";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}
	public void Level10Button()
	{
		MusicController.Instance.PlayButtonSound();
		selectedLevel="Level11";
		Application.LoadLevel(7);
		LLoadText.SetActive(true);
	}

	/// <summary>
	/// Records the mode in the static gameMode, which Start reads after a reload. It then unlocks
	/// buttons from the time-challenge progress key using the same value-to-button table as Start.
	/// It only unlocks; buttons already interactable stay that way until a back path locks them.
	/// </summary>
	public void TimeChallangeButton()
	{
		gameMode="timeChallange";
		LevelSelectionPanel.SetActive(true);
		modeSelectionPanel.SetActive(false);
		int MaxLevel;
		MaxLevel=PlayerPrefs.GetInt("MaxClearedLevelNoTimer");
		switch(MaxLevel)
		{
		case 3:
			LevelButtons[1].interactable=true;
			break;

		case 4:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			break;

		case 5:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			break;

		case 6:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			break;

		case 8:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			break;

		case 10:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			break;

		case 11:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			LevelButtons[7].interactable=true;
			break;

		case 12:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			LevelButtons[7].interactable=true;
			LevelButtons[8].interactable=true;
			break;

		case 13:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			LevelButtons[7].interactable=true;
			LevelButtons[8].interactable=true;
			LevelButtons[9].interactable=true;
			break;
		}
	}


	/// <summary>
	/// Same as TimeChallangeButton, but for the "carrier" mode and its own progress key.
	/// </summary>
	public void CarrierModeButton()
	{
		gameMode="carrier";
		LevelSelectionPanel.SetActive(true);
		modeSelectionPanel.SetActive(false);
		int MaxLevel;
		MaxLevel=PlayerPrefs.GetInt("MaxClearedLevelNo");
		switch(MaxLevel)
		{
		case 3:
			LevelButtons[1].interactable=true;
			break;

		case 4:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			break;

		case 5:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			break;

		case 6:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			break;

		case 8:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			break;

		case 10:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			break;

		case 11:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			LevelButtons[7].interactable=true;
			break;

		case 12:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			LevelButtons[7].interactable=true;
			LevelButtons[8].interactable=true;
			break;

		case 13:
			LevelButtons[1].interactable=true;
			LevelButtons[2].interactable=true;
			LevelButtons[3].interactable=true;
			LevelButtons[4].interactable=true;
			LevelButtons[5].interactable=true;
			LevelButtons[6].interactable=true;
			LevelButtons[7].interactable=true;
			LevelButtons[8].interactable=true;
			LevelButtons[9].interactable=true;
			break;
		}
	}
	/// <summary>
	/// Free mode skips level selection: it sets the mode and loads scene 9 directly.
	/// </summary>
	public void FreeMode()
	{
		gameMode="freeMode";
		MLoadText.SetActive(true);
		Application.LoadLevel(9);
	}

	/// <summary>
	/// Replaces the in-app panel with a no-video notice. Its close button returns to the main
	/// panel, not to the in-app panel.
	/// </summary>
	public void NoVideoAvaible()
	{
		InAppPanel.SetActive(false);
		NoVideoPanel.SetActive(true);
	}
	public void NoVideoAvaibleCloseButton()
	{
		NoVideoPanel.SetActive(false);
		mainPanel.SetActive(true);
	}
}
