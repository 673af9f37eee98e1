/*
 * Drives the main menu as a state machine over MenuState. Button handlers change menuState and
 * call UpdateUIPanels to swap panels. Every frame, Update clamps the selection indices, refreshes
 * the active panel through UpdateUIElements and shows only the selected vehicle model. Unlock
 * flags are stored in PlayerPrefs under each vehicle's name and track's trackName, and
 * CheckUnlockState reconciles them with the inspector flags. LoadTrack writes the race setup into
 * PlayerPrefs, may show an ad, then loads the scene asynchronously while filling a progress bar.
 * Both lists must be non-empty, because Update indexes them every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;
using GoogleMobileAds.Api;
/// <summary>
/// Description: Handles UI panels and settings in the main menu.
/// </summary>
public class MenuManager : MonoBehaviour
{
#region Panel
	/// <summary>
	/// Holds the current panel; Next, Prev, Back and UpdateUIElements all branch on it. The value
	/// set in the inspector is the panel Start shows first.
	/// </summary>
	public MenuState menuState;
	
	[Header ("Panels")]
	public GameObject mainPanel;
	public GameObject vehicleSelection;
	public GameObject trackSelection;
	public GameObject settingsPanel;
	public GameObject loadingPanel;
#endregion

	[Header ("Menu UI")]
	public Text currency;
	
#region Vehicle Panel UI
	[Header ("Vehicle Panel UI")]
	public Text vehicleName;
	public Text vehiclePrice;
	public Image vehicleLockedImage;
	public Button selectButton;
	public Button buyButton;
	public Image topSpeed_StatBar;
	public Image acceleration_StatBar;	
	public Image handling_StatBar;
	public Image braking_StatBar;	
#endregion
		
#region Track Panel UI	
	[Header ("Track Panel UI")]
	public Image trackpanelImage;
	public Image trackLockedImage;
	public Text trackNameText;
	public Text trackRaceType;
	public Text trackLaps;
	public Text trackOpponents;
	public Text trackBestTime;
	public Button raceButton;	
#endregion

#region Settings Panel UI
	[Header ("Settings Panel UI")]
	public InputField playerNameField;
	public Slider soundVolumeSlider;
	public Toggle touchToggle;
	public Toggle tiltToggle;
#endregion

#region Loading Panel UI
	[Header ("Loading Panel UI")]
	public Image loadPercentageBar;
	public Text loadPercentageText;	
#endregion

#region Vehicle Settings
	[Header ("Vehicle Settings")]
	public List<MenuVehicle> menuVehicles = new List<MenuVehicle>();

	/// <summary>
	/// Stats range from 0 to 100 and are divided by 100 to fill the stat bars, so a handling of 75
	/// fills its bar to 0.75.
	/// </summary>
	[Serializable]
	public class MenuVehicle
	{
		public string name;
		public GameObject vehicle;
		/// <summary>
		/// Written to the "PlayerVehicle" PlayerPrefs key when a track is loaded.
		/// </summary>
		public string resourceName;
		public int price;
		
		[Range(0,100)]
		public float topSpeed;
		[Range(0,100)]
		public float acceleration;
		[Range(0,100)]
		public float handling;
		[Range(0,100)]
		public float braking;
		
		/// <summary>
		/// Set true in the inspector, this forces the vehicle's PlayerPrefs key to 1 in
		/// CheckUnlockState.
		/// </summary>
		public bool unlocked;
	}
	
#endregion

#region Track Settings
	[Header ("Track Settings")]
	public List<RaceTracks> raceTracks = new List<RaceTracks>();

	/// <summary>
	/// trackName is the unlock key; sceneName is both the scene to load and the suffix of the
	/// "BestTime" key.
	/// </summary>
	[Serializable]
	public class RaceTracks
	{
		public string trackName;
		public RaceManager.RaceType raceType;
		public Sprite trackImage;
		public string sceneName;
		public bool unlocked;
		public int laps = 3;
		public int opponents = 4;
	}
#endregion
	
#region Misc
	[Header ("Misc")]
	public bool shouldRotateVehicle = true;
	public float rotateSpeed = 2f;	
	/// <summary>
	/// Next and Prev can push this past either end; the next Update clamps it back, so selection
	/// stops at the ends instead of wrapping. With four vehicles, Next at index 3 gives 4, which is
	/// clamped back to 3.
	/// </summary>
	private int playerVehicleIndex;
	private int trackIndex;
	
	/// <summary>
	/// InitializeVehicles overwrites this on every pass, so it ends up holding the last vehicle's
	/// angles; Update resets every unselected vehicle to it.
	/// </summary>
	private Vector3 initialRotation;
	
	/// <summary>
	/// A value from 1 to 5 that AddRaceType maps to a race type. It is shared by all tracks and
	/// starts at 1 whatever the current track's raceType is.
	/// </summary>
	private int raceIndex = 1;
	
	private AsyncOperation async;

	
	
	private bool touch;
	private bool tilt;
	
	
	
	/// <summary>
	/// Replaced by a freshly requested instance after each time it is shown.
	/// </summary>
	private InterstitialAd interstitial;
    private BannerView bannerView;

    /// <summary>
    /// Stays 0 until the fallback ad is shown once, then 1, so that ad appears at most once per
    /// menu instance.
    /// </summary>
    private int reklam;

    string interstitialAdUnitId;

	// The unlock flags as set in the inspector, before saved unlocks overwrite them.
	private List<bool> vehicleUnlocks;
	private List<bool> trackUnlocks;
#endregion

	void Start ()
	{
		// Time.deltaTime is scaled, so a time scale left at 0 would freeze the vehicle rotation in
		// Update.
		Time.timeScale = 1;		
		
		PlayerData.LoadCurrency();
		UpdateUIPanels();
		// Both snapshots must be taken before CheckUnlockState overwrites the flags from
		// PlayerPrefs; ClearData restores from them.
		vehicleUnlocks = menuVehicles.ConvertAll(v => v.unlocked);
		trackUnlocks = raceTracks.ConvertAll(t => t.unlocked);
		CheckUnlockState();
		InitializeVehicles();
		LoadPreferenceValues();
        	    string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

/////banner
        // Create a Smart Banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        // Show the ad.
        bannerView.Show();

    // Preloaded here so LoadTrack can check IsLoaded when the player starts a race.
    interstitialAdUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(interstitialAdUnitId);
        // Create an empty ad request.
        AdRequest request2 = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request2);


		// Prepares the fallback ad that LoadTrack shows when the interstitial is not ready.
		StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();


		
	}	

	void InitializeVehicles()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first vehicle is selected on
		// first run; Update clamps an out-of-range saved index.
		playerVehicleIndex = LoadVehicleIndex();
		
		for(int i=0; i<menuVehicles.Count; i++)
		{
			initialRotation = menuVehicles[i].vehicle.transform.eulerAngles;
			
			if(i != playerVehicleIndex)
			menuVehicles[i].vehicle.SetActive(false);
		}		
	}

	void Update ()
	{
		
		
		
		playerVehicleIndex = Mathf.Clamp(playerVehicleIndex, 0, menuVehicles.Count -1);		
		trackIndex = Mathf.Clamp(trackIndex, 0, raceTracks.Count -1);
		
		// The 1 to 5 range matches the cases in AddRaceType.
		raceIndex = Mathf.Clamp(raceIndex, 1, 5);
		
		// Only the current track is clamped, so AddLaps and AddOpponent can overshoot until the
		// next frame pulls the value back into range.
		raceTracks[trackIndex].opponents = Mathf.Clamp(raceTracks[trackIndex].opponents, 0, 5);
		raceTracks[trackIndex].laps = Mathf.Clamp(raceTracks[trackIndex].laps, 1, 1000);
		
		// "N0" adds group separators and no decimals, so 12500 becomes "$ 12,500" under a culture
		// that groups with commas.
		currency.text = "$ "+ PlayerData.currency.ToString("N0");
		
		UpdateUIElements();
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		Prev();
		if(Input.GetKeyDown(KeyCode.RightArrow))	
		Next();
		// Escape quits from any panel, not only the main one.
		if(Input.GetKeyDown(KeyCode.Escape))	
		Application.Quit();
		
		// Rotate takes degrees, so the selected vehicle turns rotateSpeed degrees per second; at 2
		// one full turn takes 180 seconds.
		for(int i=0; i<menuVehicles.Count; i++)
		{
			if(i != playerVehicleIndex)
			{
				menuVehicles[i].vehicle.SetActive(false);
				// Resetting hidden vehicles means a vehicle shown again starts from the initial
				// angle.
				menuVehicles[i].vehicle.transform.eulerAngles = initialRotation;
			}
			else
			{
				menuVehicles[i].vehicle.SetActive(true);
				
				if(shouldRotateVehicle)
				menuVehicles[i].vehicle.transform.Rotate(Vector3.up * rotateSpeed * Time.deltaTime);		
			}
		}
	}
	
	void UpdateUIPanels()
	{
		// Each state activates at most one of the four panels; Loading hides all four and shows
		// loadingPanel only if it is assigned.
		switch (menuState)
		{
			case MenuState.Main:
				mainPanel.SetActive(true);
				vehicleSelection.SetActive(false);
				trackSelection.SetActive(false);
				settingsPanel.SetActive(false);
				break;
			
			case MenuState.VehicleSelection:			
				mainPanel.SetActive(false);
				vehicleSelection.SetActive(true);
				trackSelection.SetActive(false);
				settingsPanel.SetActive(false);				
				break;
			
			case MenuState.TrackSelection:			
				mainPanel.SetActive(false);
				vehicleSelection.SetActive(false);
				trackSelection.SetActive(true);
				settingsPanel.SetActive(false);				
				break;
			
			case MenuState._Settings:			
				mainPanel.SetActive(false);
				vehicleSelection.SetActive(false);
				trackSelection.SetActive(false);
				settingsPanel.SetActive(true);				
				break;
				
			case MenuState.Loading:
				mainPanel.SetActive(false);
				vehicleSelection.SetActive(false);
				trackSelection.SetActive(false);
				settingsPanel.SetActive(false);
				
				if(loadingPanel)
				loadingPanel.SetActive(true);
				
				break;
		}
	}

	void UpdateUIElements()
	{
		
		
		// Main and Loading have no case here, so nothing in them is refreshed per frame.
		switch (menuState)
		{
			case MenuState.VehicleSelection:
				vehicleName.text = menuVehicles[playerVehicleIndex].name;
				topSpeed_StatBar.fillAmount = menuVehicles[playerVehicleIndex].topSpeed / 100f;
				acceleration_StatBar.fillAmount = menuVehicles[playerVehicleIndex].acceleration / 100f;
				handling_StatBar.fillAmount = menuVehicles[playerVehicleIndex].handling / 100f;
				braking_StatBar.fillAmount = menuVehicles[playerVehicleIndex].braking / 100f;
				
				// An unlocked vehicle shows Select and hides the price; a locked one shows Buy,
				// the lock image and its price.
				if(menuVehicles[playerVehicleIndex].unlocked)
				{
					selectButton.gameObject.SetActive(true);
					buyButton.gameObject.SetActive(false);
					vehicleLockedImage.enabled = false;
					vehiclePrice.text = string.Empty;
				}
				else
				{
					selectButton.gameObject.SetActive(false);	
					buyButton.gameObject.SetActive(true);
					vehicleLockedImage.enabled = true;
					vehiclePrice.text = "$ "+menuVehicles[playerVehicleIndex].price.ToString("N0");
				}
				
			break;
			
			case MenuState.TrackSelection:
				mainPanel.SetActive(false);
				vehicleSelection.SetActive(false);
				trackSelection.SetActive(true);
				
				trackpanelImage.sprite = raceTracks[trackIndex].trackImage;				
				trackNameText.text = raceTracks[trackIndex].trackName;
				trackRaceType.text = raceTracks[trackIndex].raceType.ToString();
				trackLaps.text = raceTracks[trackIndex].laps.ToString();
				trackOpponents.text = raceTracks[trackIndex].opponents.ToString();
				// GetString returns an empty string when the key is missing, so a track with no
				// saved time shows a blank best time.
				trackBestTime.text = PlayerPrefs.GetString("BestTime"+raceTracks[trackIndex].sceneName);
				
				if(raceTracks[trackIndex].unlocked)
				{
					trackLockedImage.enabled = false;
					raceButton.interactable = true;
				}
				else
				{
					trackLockedImage.enabled = true;
					// A locked track stays visible but cannot be raced.
					raceButton.interactable = false;
					
				}
				
				
			break;
		
			case MenuState._Settings:
			
				if(soundVolumeSlider)
				{
					// Volume is applied live as the slider moves; it is persisted only when
					// leaving settings through Back.
					AudioListener.volume = soundVolumeSlider.value;
				}
				
				// Keeps the toggles mutually exclusive. If both are on, this check runs first and
				// turns tilt off, so touch wins.
				if(touchToggle.isOn)
				{
					tiltToggle.isOn = false;
				}
			
				if(tiltToggle.isOn)
				{
					touchToggle.isOn = false;
				}
				
			
			break;
		}

		
	}

		/// <summary>
		/// Returns a best-time label: a "dilyok" value of 1 forces English; otherwise the system
		/// language picks the text, and unlisted languages get "Best Time:".
		/// </summary>
		public string bestTimeText1 ()
                {
                    string bestTime;
                    if (PlayerPrefs.GetInt("dilyok") == 1)
                    {
                        bestTime = "Best time :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Turkish)
                    {
                        bestTime = "En iyi zaman :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.English)
                    {
                        bestTime = "Best time :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Spanish)
                    {
                        bestTime = "Mejor momento :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Russian)
                    {
                        bestTime = "Лучшее время :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Portuguese)
                    {
                        bestTime = "Melhor tempo :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Arabic)
                    {
                        bestTime = "أفضل وقت :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Thai)
                    {
                        bestTime = "เวลาที่ดีที่สุด :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Indonesian)
                    {
                        bestTime = "Waktu terbaik :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Italian)
                    {
                        bestTime = "Miglior tempo :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Japanese)
                    {
                        bestTime = "ベストタイム :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.French)
                    {
                        bestTime = "Meilleur temps :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.German)
                    {
                        bestTime = "Bestzeit :";
                    }
                    else if (Application.systemLanguage == SystemLanguage.Korean)
                    {
                        bestTime = "가장 좋은 시간 :";
                    }
                    else
                    {
                        bestTime = "Best Time:";
                    }
                    return bestTime;
                }
		#region UI Button Calls
	public void ToVehicleSelection()
	{
		PlayButtonSFX();
		
		menuState = MenuState.VehicleSelection;
		UpdateUIPanels();
	}

	public void ToTrackSelection()
	{
		PlayButtonSFX();
		
		menuState = MenuState.TrackSelection;
		UpdateUIPanels();
	}
	
	public void ToSettings()
	{
		PlayButtonSFX();
		
		menuState = MenuState._Settings;
		UpdateUIPanels();
	}		
	
	/// <summary>
	/// With too little currency the call only logs. After a purchase, CheckUnlockState reloads the
	/// unlocked flags from PlayerPrefs, which flips the Buy button to Select.
	/// </summary>
	public void BuyVehicle()
	{
		if(PlayerData.currency >= menuVehicles[playerVehicleIndex].price)
		{
			PlayerData.DeductCurrency(menuVehicles[playerVehicleIndex].price);
			PlayerData.Unlock(menuVehicles[playerVehicleIndex].name);
			
			CheckUnlockState();
		}
		else
		Debug.Log("You don't have enough currency to buy this vehicle!");
		
	}
	
	public void SelectVehicle()
	{
		// Saving must come before Back, because Back reloads the saved index in vehicle selection
		// and would otherwise revert to the previous choice.
		SaveVehicleIndex(playerVehicleIndex);
		Back();
	}
	
	/// <summary>
	/// Affects only the vehicle and track panels; in other states the call just plays the click
	/// sound.
	/// </summary>
	public void Next()
	{
		PlayButtonSFX();
		
		switch (menuState)
		{
			case MenuState.VehicleSelection:
				playerVehicleIndex += 1;
				break;
				
			case MenuState.TrackSelection:
				trackIndex += 1;
				break;
		}
	}
	
	public void Prev()
	{
		PlayButtonSFX();
		
		switch (menuState)
		{
			case MenuState.VehicleSelection:
				playerVehicleIndex -= 1;
				break;
				
			case MenuState.TrackSelection:
				trackIndex -= 1;
				break;
		}
	}
	
	/// <summary>
	/// The argument is a delta, for example -1 from a minus button; Update clamps the result to 1
	/// through 1000.
	/// </summary>
	public void AddLaps(int index)
	{
		PlayButtonSFX();
		raceTracks[trackIndex].laps += index;
	}
	
	public void AddOpponent(int index)
	{
		PlayButtonSFX();
		raceTracks[trackIndex].opponents += index;
	}
	
	/// <summary>
	/// Steps the race type through a 1 to 5 sequence. From 5, adding 1 gives 6, which matches no
	/// case and leaves the type unchanged until Update clamps it back to 5.
	/// </summary>
	public void AddRaceType(int index)
	{
		PlayButtonSFX();
		
		raceIndex += index;
		
		switch (raceIndex)
		{
			case 1:
			raceTracks[trackIndex].raceType = RaceManager.RaceType.Circuit;
			break;
			
			case 2:
			raceTracks[trackIndex].raceType = RaceManager.RaceType.LapKnockout;
			break;
			
			case 3:
			raceTracks[trackIndex].raceType = RaceManager.RaceType.TimeTrial;
			break;		
			
			case 4:
			raceTracks[trackIndex].raceType = RaceManager.RaceType.SpeedTrap;
			break;
			
			case 5:
			raceTracks[trackIndex].raceType = RaceManager.RaceType.Checkpoints;
			break;
		}
	}
	
	public void LoadTrack()
	{
		menuState = MenuState.Loading;

		UpdateUIPanels();
		
		// These keys carry the chosen vehicle and race setup into the loaded scene.
		PlayerPrefs.SetString("PlayerVehicle", menuVehicles[playerVehicleIndex].resourceName);
		PlayerPrefs.SetString("RaceType", raceTracks[trackIndex].raceType.ToString());
		PlayerPrefs.SetInt("Opponents", raceTracks[trackIndex].opponents);
		PlayerPrefs.SetInt("Laps", raceTracks[trackIndex].laps);	

		// A ready interstitial is shown and a new one is requested for the next race; otherwise
		// the fallback ad is used, once.
		if (interstitial.IsLoaded())
            {
                interstitial.Show();
                interstitial = new InterstitialAd(interstitialAdUnitId);
                AdRequest request = new AdRequest.Builder().Build();
                interstitial.LoadAd(request);
            }
            else
            {
                if (reklam == 0)
                {
                    StartApp.StartAppWrapper.showAd();
                    StartApp.StartAppWrapper.loadAd();
                    reklam = 1;
                }
            }
			StartCoroutine(LoadLevelWithBar());
			
	}

	private IEnumerator LoadLevelWithBar ()
	{
		// progress is copied into the bar and text each frame, so a progress of 0.456 fills the
		// bar to 0.456 and reads "45%" after truncation.
		async = SceneManager.LoadSceneAsync(raceTracks[trackIndex].sceneName);
		while (!async.isDone)
		{
			if(loadPercentageBar)
			{
				loadPercentageBar.fillAmount = async.progress;
			}
			
			if(loadPercentageText)
			{
				loadPercentageText.text = (int)(async.progress * 100f) + "%";
			}
			
			// Yields for one frame between progress updates.
			yield return null;
		}			
	}
	
	public void ToggleTouch(bool b)
	{
		// The bool argument is not read; this always selects touch and clears tilt, and ToggleTilt
		// does the reverse.
		touchToggle.isOn = true;
		tiltToggle.isOn = false;
	}

	public void ToggleTilt(bool b)
	{
		tiltToggle.isOn = true;
		touchToggle.isOn = false;		
	}
		
	/// <summary>
	/// Main quits the application, vehicle selection reverts the preview to the saved vehicle, and
	/// settings persists name, volume and control type before returning to Main.
	/// </summary>
	public void Back()
	{
		PlayButtonSFX();
		
		switch (menuState)
		{
			case MenuState.Main:
				Application.Quit();
				break;
				
			case MenuState.VehicleSelection:
				playerVehicleIndex = LoadVehicleIndex();
				menuState = MenuState.Main;
				break;
				
			case MenuState.TrackSelection:
				menuState = MenuState.Main;
				break;
			
			case MenuState._Settings:
			
				if(playerNameField)
				PlayerPrefs.SetString("PlayerName", playerNameField.text);
				
				if(soundVolumeSlider)
				PlayerPrefs.SetFloat("Sound", soundVolumeSlider.value);
				
				// If neither toggle is on, the stored control type is left unchanged.
				if(touchToggle.isOn)
				{
					PlayerPrefs.SetString("MobileControlType", "Touch");
				}
			
				if(tiltToggle.isOn)
				{
					PlayerPrefs.SetString("MobileControlType", "Tilt");
				}
				
				menuState = MenuState.Main;
				break;
		}
		
		UpdateUIPanels();
	}
	
	public void ClearData()
	{
		PlayerData.ClearData();
		// The inspector's flags come back, and vehicles and tracks marked unlocked there rewrite
		// their keys to 1, so they stay unlocked after clearing.
		for(int i=0; i<menuVehicles.Count; i++)
			menuVehicles[i].unlocked = vehicleUnlocks[i];
		for(int i=0; i<raceTracks.Count; i++)
			raceTracks[i].unlocked = trackUnlocks[i];
		CheckUnlockState();
	}
	#endregion
	
	public void PlayButtonSFX()
	{
		// Skipped when no SoundManager instance exists, so the menu still works without one.
		if(SoundManager.instance)
		SoundManager.instance.PlaySound("Button", true);
	}
	
	void SaveVehicleIndex(int index)
	{
		PlayerPrefs.SetInt("PlayerVehicleIndex", index);		
	}
	
	int LoadVehicleIndex()
	{
		return PlayerPrefs.GetInt("PlayerVehicleIndex");			
	}
	
	void LoadPreferenceValues()
	{
		if(PlayerPrefs.HasKey("Sound"))
		{
			if(soundVolumeSlider)
			{
				soundVolumeSlider.value = PlayerPrefs.GetFloat("Sound");
			}
		}
		else
		{
			// First run with no saved volume starts at full volume, 1.
			soundVolumeSlider.value = 1f;
		}
		
		
		if(PlayerPrefs.HasKey("PlayerName"))
		{
			if(playerNameField)
			{
				playerNameField.text = PlayerPrefs.GetString("PlayerName");
			}			
		}
		
		// First run writes "Touch" as the default control type; a stored value other than "Touch"
		// or "Tilt" leaves the toggles as they are.
		if(!(PlayerPrefs.HasKey("MobileControlType")))
		{
			PlayerPrefs.SetString("MobileControlType", "Touch");			
			touchToggle.isOn = true;
			tiltToggle.isOn = false;
		}
		else
		{
			if(PlayerPrefs.GetString("MobileControlType") == "Touch")
			{
				touchToggle.isOn = true;
				tiltToggle.isOn = false;
			}
			if(PlayerPrefs.GetString("MobileControlType") == "Tilt")
			{
				touchToggle.isOn = false;
				tiltToggle.isOn = true;
			}			
		}		
		
	}	
	
	
	/// <summary>
	/// Unlocks only ever move one way. An inspector flag of true writes key 1; a key of 1 from a
	/// purchase turns the flag true. A flag of false with a key that is 0 or missing stays locked.
	/// Vehicles or tracks that share a name share a key.
	/// </summary>
	void CheckUnlockState()
	{
		for(int i=0; i<menuVehicles.Count; i++)
		{
			if(menuVehicles[i].unlocked)
				PlayerPrefs.SetInt(menuVehicles[i].name, 1);
			
			if(PlayerPrefs.GetInt(menuVehicles[i].name) == 0)
			{
				menuVehicles[i].unlocked = false;
			}
			else
			{
				menuVehicles[i].unlocked = true;
			}
		}
		
		for(int i=0; i<raceTracks.Count; i++)
		{
			if(raceTracks[i].unlocked)
				PlayerPrefs.SetInt(raceTracks[i].trackName, 1);
			
			if(PlayerPrefs.GetInt(raceTracks[i].trackName) == 0)
			{
				raceTracks[i].unlocked = false;
			}
			else
			{
				raceTracks[i].unlocked = true;
			}
		}		
	}	
	public enum MenuState
	{
		Main,
		VehicleSelection,
		TrackSelection,
		_Settings,
		Loading
	}
	
	
}
