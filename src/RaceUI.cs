/*
 * Drives the race HUD and its menu buttons, and shows interstitial ads around restarts. Awake
 * publishes the singleton and starts loading an interstitial. Start clears the UI, sets up the
 * panels and starts the optional fade-in. Each frame, Update finds the "Player"-tagged Statistics
 * and then fills in text for the current RaceManager race type, plus the speed, gear, needle and
 * nitro widgets. It also fills in end-of-race standings and replay progress. The localized label
 * methods each pick a string by Application.systemLanguage, unless the PlayerPrefs key "dilyok" is
 * 1, which forces the English text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using StartApp;
using System;

public class RaceUI : MonoBehaviour 
{
	/// <summary>
	/// Static handle set in Awake so other scripts can reach this HUD. If more than one RaceUI
	/// wakes, the last one to run Awake is the one stored.
	/// </summary>
	public static RaceUI instance;
	/// <summary>
	/// Statistics of the "Player"-tagged object, cached by Update. Every per-frame HUD method reads
	/// it and assumes it is set.
	/// </summary>
	Statistics player;
	/// <summary>
	/// Interstitial that Awake starts loading. Restart shows it only if it has finished loading,
	/// then replaces it with a new one that starts loading at once.
	/// </summary>
	private InterstitialAd interstitial;
	private string interstitialAdUnitId;
	/// <summary>
	/// Stays 0 until Restart shows the StartAppWrapper ad on an unpaused restart, then becomes 1.
	/// From then on that branch is skipped for the life of this component.
	/// </summary>
	private int reklam;
	void Awake()
    {
        // The singleton is assigned before anything else in Awake, so other components can use
        // RaceUI.instance from their own Start.
        instance = this;
        interstitialAdUnitId = "ca-app-pub-0000000000000000/0000000000";
        // Loading starts in Awake rather than at restart time, so the ad has the whole race to
        // become ready before Restart checks IsLoaded.
        interstitial = new InterstitialAd(interstitialAdUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
        

    }
	#region Variables
	/// <summary>
	/// Panel GameObjects switched by HandlePanelActivation. racePanel, pausePanel and
	/// raceCompletePanel are used without null checks, so they must be assigned. knockoutPanel and
	/// replayPanel may be left empty.
	/// </summary>
	[Header("Panels")]
	public GameObject racePanel;
	public GameObject pausePanel;
	public GameObject raceCompletePanel;
	public GameObject knockoutPanel;
	public GameObject replayPanel;
	
	/// <summary>
	/// Every text field here is null-checked before use, so any of them can be left unassigned to
	/// hide that readout.
	/// </summary>
	[Header("Texts")]
	public Text rank;
	public Text lap;
	public Text currentLapTime;
	public Text previousLapTime;
	public Text bestLapTime;
	public Text totalTime;
	public Text countdown;
	public Text raceInfo;
	public Text wrongwayText;
	public Text rewardText;
	
	[Header("Vehicle UI")]
	public Text currentSpeed;
	public Text currentGear;
	public Image nitroBar;
	/// <summary>
	/// If this is not set in the Inspector, VehicleGUI searches the scene each frame for an object
	/// named "3DSpeedText" until one turns up.
	/// </summary>
	public TextMesh speedText3D;
	
	[Header("Speedometer")]
	public RectTransform needle;
	/// <summary>
	/// Last needle angle in degrees, computed by VehicleGUI. It is applied negated on the z axis.
	/// </summary>
	float needleRotation = 0;
	
	[Header("ScreenFade")]
	public Image screenFade;
	
	[Header("Replay UI")]
	public Image progressBar;
	
	/// <summary>
	/// One row of standings. racePanelRank is the optional live rank line during the race. pos,
	/// name and time are the final-results cells and must be assigned, since InitializeUI and
	/// UpdateRaceStandings write them without null checks.
	/// </summary>
	[System.Serializable]
	public class RaceStandings
	{
		[Header("In Race Standing")]
		public Text racePanelRank;
		[Header("End Race Standing")]
		public Text pos;
		public Text name;
		public Text time;
	}
	
	/// <summary>
	/// Row x shows RankManager.instance.racerRanks[x]. The loops run x up to
	/// RankManager.instance.totalRacers, so the list needs at least that many rows whenever it is
	/// not empty.
	/// </summary>
	public List<RaceStandings> raceStandings = new List<RaceStandings>();

	#endregion
	
	#region Methods
	void Start()
	{
		// The UI is cleared and the panels are set first, so no leftover Inspector text shows
		// during the fade.
		InitializeUI();
		if (fadeOnStart && screenFade)  
		   StartCoroutine(ScreenFadeOut(fadeSpeed));
		
		// StartAppWrapper is initialized and an ad preloaded here, so Restart can show one right
		// away.
		StartAppWrapper.init();
        StartAppWrapper.loadAd();
	}


    /// <summary>
    /// Blanks every standings cell, the race info text and the reward text. It then lets
    /// HandlePanelActivation pick the starting panel from RaceManager's flags.
    /// </summary>
    void InitializeUI()
	{
		if(raceStandings.Count > 0)
		{
		for(int x=0; x<raceStandings.Count; x++)
		{
			raceStandings[x].pos.text = string.Empty;
			raceStandings[x].name.text = string.Empty;
			raceStandings[x].time.text = string.Empty;
			if(raceStandings[x].racePanelRank != null)
			{
				raceStandings[x].racePanelRank.text = string.Empty;
			}
		}
		}
		
		if(raceInfo)
			raceInfo.text = string.Empty;
		
		if(rewardText)
			rewardText.text = string.Empty;
		
		HandlePanelActivation();
		// The pause button hookup is delayed by 2 seconds through Invoke by name, so the
		// "Pause_UI" object has time to exist. Renaming MobileUI would silently break this string
		// call.
		Invoke("MobileUI", 2);
	}
	
	void Update () 
	{
		// On the frame the tagged player is first found, the component is only cached. UI updates
		// start on the next frame. While no object tagged "Player" exists, player stays unset and
		// the UI is not updated.
		if(!player && GameObject.FindGameObjectWithTag("Player"))
		{
			// FindGameObjectWithTag is called twice on this frame, once for the test and once to
			// fetch. An object tagged "Player" that has no Statistics leaves player null, so the
			// lookup repeats on later frames.
			player = GameObject.FindGameObjectWithTag("Player").GetComponent<Statistics>();
		}else if(player){
			UpdateUI();
			VehicleGUI();
		}
	}

    /// <summary>
    /// Picks the per-frame text layout from RaceManager.instance._raceType. Circuit, LapKnockout
    /// and SpeedTrap share DefaultUI. A race type not listed in the switch gets no lap or time
    /// text, but the standings and replay steps below still run.
    /// </summary>
    void UpdateUI()
	{
		switch(RaceManager.instance._raceType)
		{
		case RaceManager.RaceType.Circuit:
			DefaultUI();
			break;
		case RaceManager.RaceType.LapKnockout:
			DefaultUI();
			break;
		case RaceManager.RaceType.TimeTrial:
			TimeTrialUI();
			break;
		case RaceManager.RaceType.SpeedTrap:
			DefaultUI();
			break;
		case RaceManager.RaceType.Checkpoints:
			CheckpointRaceUI();
			break;
		}
		
		// Final standings are rewritten every frame once the race is completed, so racers still on
		// track move from the running label to their finish time as they cross the line.
		if(RaceManager.instance.raceCompleted)
		{
			UpdateRaceStandings();
		}
		
		if(RaceManager.instance.viewingReplay)
		{
			UpdateReplayUI();
		}
		
	}

    /// <summary>
    /// Fills lap-race text from the cached player's Statistics. For example, rank 2 of 6 racers on
    /// lap 3 of 5 gives "Pos 2/6" and the lapsText() label followed by " 3/5".
    /// </summary>
    void DefaultUI()
	{
		if(rank)
			rank.text = "Pos " + player.rank + "/" + RankManager.instance.currentRacers;
			
		if(lap)
			lap.text = lapsText() + " " + player.lap + "/" + RaceManager.instance.totalLaps;
			
		if(currentLapTime)
			currentLapTime.text = currentText() + player.currentLapTime;
			
		if(totalTime)
			totalTime.text = totalText() + player.totalRaceTime;

		if(previousLapTime)
		{
			// An empty prevLapTime means no lap has been finished yet, so a dashed placeholder is
			// shown instead.
			if(player.prevLapTime != string.Empty)
				previousLapTime.text = lastText() + player.prevLapTime;
			else
				previousLapTime.text = lastText() + " --:--:--";
		}
			
		if(bestLapTime)
		{
			// The best time is read from PlayerPrefs under "BestTime" plus the active scene name,
			// so a scene named Track1 reads the key "BestTimeTrack1". With no key stored, dashes
			// are shown.
			if(PlayerPrefs.HasKey("BestTime" + SceneManager.GetActiveScene().name))
				bestLapTime.text =bestText() +
				PlayerPrefs.GetString("BestTime" + SceneManager.GetActiveScene().name);
			else
				bestLapTime.text = bestText()  + " --:--:--";
		}
		
		if(wrongwayText)
		{
			if(player.goingWrongway)
				wrongwayText.text = wrongWayText();
			else
				wrongwayText.text = string.Empty;
		}
		
		// Live standings are written only when there is more than one racer. In SpeedTrap races
		// each line also gets the racer's speedRecord, such as "1.  Name   [142 mph]".
		if(raceStandings.Count > 0)
		{
		for(int x=0; x<RankManager.instance.totalRacers; x++)
		{
			if(RaceManager.instance._raceType != RaceManager.RaceType.SpeedTrap)
			{
				if(raceStandings[x].racePanelRank && RankManager.instance.totalRacers > 1)
				{
					raceStandings[x].racePanelRank.text = RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>().rank + ".  " + RankManager.instance.racerRanks[x].racer.name;
				}
			}else{
				if(raceStandings[x].racePanelRank && RankManager.instance.totalRacers > 1)
				{
			        raceStandings[x].racePanelRank.text = RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>().rank + ".  " + RankManager.instance.racerRanks[x].racer.name+ "   [" + RankManager.instance.racerRanks[x].speedRecord + " mph]";
		        }
			}
		}
		}
	}

    /// <summary>
    /// Knockout banner text, chosen in the same way as the other label methods. Any system language
    /// not listed falls through to the English text.
    /// </summary>
    public string knockoutText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "YOU WERE KNOCKED OUT!";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Nakavt oldun!";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "YOU WERE KNOCKED OUT!";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Que fue eliminado!";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "Вы были выбиты!";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Você estava nocauteado!";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "كنت اخرج!";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "คุณถูกเขี่ยออก!";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Anda tersingkir!";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Vi sono stati eliminati!";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "あなたはノックアウトされました！";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Vous avez été assommé!";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Sie klopfte wurden!";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "당신은 기절했다!";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "bạn bị đánh bật ra!";
			}else{
				returnedText = "YOU WERE KNOCKED OUT!";
			}
		}		
		return returnedText;
	}
	
	/// <summary>
	/// Same readouts as DefaultUI, except the lap counter shows only the current lap with no total,
	/// and no live standings list is written.
	/// </summary>
	void TimeTrialUI()
	{
		if(rank)
			rank.text = "Pos " + player.rank + "/" + RankManager.instance.currentRacers;
			
		if(lap)
			lap.text = lapsText() + " " + player.lap;
			
		if(currentLapTime)
			currentLapTime.text = currentText() + player.currentLapTime;
			
		if(totalTime)
			totalTime.text = totalText() + player.totalRaceTime;

		if(previousLapTime)
		{
			if(player.prevLapTime != string.Empty)
				previousLapTime.text = lastText() + player.prevLapTime;
			else
				previousLapTime.text = lastText() + " --:--:--";
		}		
		if(bestLapTime)
		{
			if(PlayerPrefs.HasKey("BestTime" + SceneManager.GetActiveScene().name))
				bestLapTime.text =bestText() +
				PlayerPrefs.GetString("BestTime" + SceneManager.GetActiveScene().name);
			else
				bestLapTime.text = bestText()  + " --:--:--";
		}
		if(wrongwayText)
		{
			if(player.goingWrongway)
				wrongwayText.text = wrongWayText();
			else
				wrongwayText.text = string.Empty;
		}
	}

    /// <summary>
    /// For checkpoint races the lap field shows checkpoint progress. For example, checkpoint 3 with
    /// 10 entries in player.checkpoints gives "CP 3/10". The previous, best and total time fields
    /// are blanked because they are not used in this mode.
    /// </summary>
    void CheckpointRaceUI()
	{
		if(rank)
			rank.text = "Pos " + player.rank + "/" + RankManager.instance.currentRacers;
			
		if(lap)
			lap.text = "CP "+ player.checkpoint + "/"+ player.checkpoints.Count;
			
		if(currentLapTime)
			currentLapTime.text = timeText() +" : " + player.currentLapTime;
		
		if(previousLapTime)
			previousLapTime.text = string.Empty;

		if(bestLapTime)
			bestLapTime.text = string.Empty;

		
		if(totalTime)
			totalTime.text = string.Empty;

		
		if(wrongwayText)
		{
			if(player.goingWrongway)
				wrongwayText.text = wrongWayText();
			else
				wrongwayText.text = string.Empty;
		}
		
		if(raceStandings.Count > 0)
		{
		for(int x=0; x<RankManager.instance.totalRacers; x++)
		{
			if(raceStandings[x].racePanelRank && RankManager.instance.totalRacers > 1)
			{
			raceStandings[x].racePanelRank.text = RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>().rank + ".  " + RankManager.instance.racerRanks[x].racer.name;
			}
		}
		}
	}
	
	/// <summary>
	/// Reads the player's speed, gear and nitro from whichever of Car_Controller,
	/// Motorbike_Controller or BikeControl it carries. Each readout tests all three in that order,
	/// so if more than one is present the last match wins.
	/// </summary>
	void VehicleGUI()
	{
		if(currentSpeed)
		{
			if(player.GetComponent<Car_Controller>())
				currentSpeed.text = player.GetComponent<Car_Controller>().currentSpeed + " mph";
			if(player.GetComponent<Motorbike_Controller>())
				currentSpeed.text = player.GetComponent<Motorbike_Controller>().currentSpeed + " mph";
			// The BikeControl speed is cast to int, which truncates the fraction: 42.9 is shown as
			// "42 mph".
			if(player.GetComponent<BikeControl>())
				currentSpeed.text = ((int)(player.GetComponent<BikeControl>().speed)) + " mph";
		}
		
		if(currentGear)
		{
			if(player.GetComponent<Car_Controller>())
				currentGear.text = "Gear " + player.GetComponent<Car_Controller>().currentGear;
			if(player.GetComponent<Motorbike_Controller>())
				currentGear.text = "Gear " + player.GetComponent<Motorbike_Controller>().currentGear;
			if(player.GetComponent<BikeControl>())
				currentGear.text = "Gear " + player.GetComponent<BikeControl>().currentGear;
		}
		
		if(needle)
		{
			float speedFraction = 0;
			if(player.GetComponent<Car_Controller>())
				speedFraction = player.GetComponent<Car_Controller>().currentSpeed / maxNeedleAngle;
			if(player.GetComponent<Motorbike_Controller>())
				speedFraction = player.GetComponent<Motorbike_Controller>().currentSpeed / maxNeedleAngle;
			if(player.GetComponent<BikeControl>())
				speedFraction = player.GetComponent<BikeControl>().speed / maxNeedleAngle;
			
			// Mathf.Lerp clamps its factor to 0..1. With the defaults, a speed of 80 gives
			// 80/160*0.85 = 0.425, and -20 + 180*0.425 = 56.5 degrees. Any speed above about 188
			// (160/0.85) pins the needle at 160.
			needleRotation = Mathf.Lerp(minNeedleAngle, maxNeedleAngle, speedFraction * rotationMultiplier);
			// The angle is negated because a positive z rotation in Unity turns counter-clockwise,
			// and the needle has to sweep clockwise as speed rises. The x and y angles are kept as
			// they are.
			needle.transform.eulerAngles = new Vector3(needle.transform.eulerAngles.x, needle.transform.eulerAngles.y, -needleRotation);
		}
		
		if(nitroBar)
		{
			// nitroCapacity goes straight into fillAmount. Unity clamps fillAmount to 0..1, and
			// BikeControl has no nitro readout here.
			if(player.GetComponent<Car_Controller>())
				nitroBar.fillAmount = player.GetComponent<Car_Controller>().nitroCapacity;
			if(player.GetComponent<Motorbike_Controller>())
				nitroBar.fillAmount = player.GetComponent<Motorbike_Controller>().nitroCapacity;
		}
		
		// GameObject.Find runs every frame while speedText3D is unset and no object named
		// "3DSpeedText" exists. Once found, the reference is kept.
		if(!speedText3D && GameObject.Find("3DSpeedText"))
			speedText3D = GameObject.Find("3DSpeedText").GetComponent<TextMesh>();
		
		if(speedText3D)
		{
			if(player.GetComponent<Car_Controller>())
				speedText3D.text = player.GetComponent<Car_Controller>().currentSpeed + " MPH";
			if(player.GetComponent<Motorbike_Controller>())
				speedText3D.text = player.GetComponent<Motorbike_Controller>().currentSpeed + " MPH";
		}

	}
	
	/// <summary>
	/// Sets the panels from RaceManager's flags. The blocks run in order and each one overwrites
	/// the last, so the priority is viewingReplay, then raceKO, then raceCompleted, then the paused
	/// or running state. It has to be called again whenever those flags change.
	/// </summary>
	public void HandlePanelActivation()
	{
		if(!RaceManager.instance.racePaused)
		{
			racePanel.SetActive(true);
			pausePanel.SetActive(false);
			raceCompletePanel.SetActive(false);
			if(knockoutPanel)
				knockoutPanel.SetActive(false);
			if(replayPanel)
				replayPanel.SetActive(false);
		}
		
		if(RaceManager.instance.racePaused)
		{
			pausePanel.SetActive(true);
			racePanel.SetActive(false);
			raceCompletePanel.SetActive(false);
			if(knockoutPanel)
				knockoutPanel.SetActive(false);
			if(replayPanel)
				replayPanel.SetActive(false);
		}
		
		if(RaceManager.instance.raceCompleted)
		{
			pausePanel.SetActive(false);
			racePanel.SetActive(false);
			raceCompletePanel.SetActive(true);
			if(knockoutPanel)
				knockoutPanel.SetActive(false);
			if(replayPanel)
				replayPanel.SetActive(false);
		}
		
		if(RaceManager.instance.raceKO)
		{
			pausePanel.SetActive(false);
			racePanel.SetActive(false);
			raceCompletePanel.SetActive(false);
			if(knockoutPanel)
				knockoutPanel.SetActive(true);
			if(replayPanel)
				replayPanel.SetActive(false);
		}
		
		if(RaceManager.instance.viewingReplay)
		{
			pausePanel.SetActive(false);
			racePanel.SetActive(false);
			raceCompletePanel.SetActive(false);
			if(knockoutPanel)
				knockoutPanel.SetActive(false);
			if(replayPanel)
				replayPanel.SetActive(true);
		}
	}
	
	/// <summary>
	/// Fills the final results table. pos and time are written only for racers that carry
	/// Statistics. time shows the total race time for finishers, the yarisDisiText() label for
	/// knocked-out racers, and the runningText() label for anyone still racing.
	/// </summary>
	void UpdateRaceStandings()
	{
		if(raceStandings.Count > 0)
		{
		for(int x=0; x<RankManager.instance.totalRacers; x++)
		{
			if(RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>())
			{
				raceStandings[x].pos.text = RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>().rank.ToString();
			}
			
			if(RaceManager.instance._raceType != RaceManager.RaceType.SpeedTrap)
			{
		        raceStandings[x].name.text = RankManager.instance.racerRanks[x].racer.name;
			}else{
				// SpeedTrap results add the racer's recorded top speed to the name cell, for
				// example "Name [142 mph]".
				raceStandings[x].name.text = RankManager.instance.racerRanks[x].racer.name + " [" + RankManager.instance.racerRanks[x].speedRecord + " mph]";
			}
			
			if(RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>())
		    {
				if(RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>().finishedRace)
				{
			        raceStandings[x].time.text = RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>().totalRaceTime;
				}else{
					if(RankManager.instance.racerRanks[x].racer.GetComponent<Statistics>().knockedOut)
					{
						raceStandings[x].time.text = yarisDisiText();
					}else{
						raceStandings[x].time.text = runningText();
					}
				}
			}
		}
		}
	}
	
	public void UpdateReplayUI()
	{
		if(progressBar)
		{
			// The cast makes the division floating point. If both values are integers, 30/120
			// would give 0 without it, instead of the intended 0.25.
			progressBar.fillAmount = (float)ReplayManager.instance.progress / ReplayManager.instance.maxProgress;
		}
	}
	
	/// <summary>
	/// Public entry point for timed banner messages. The work is done by the RaceInfo coroutine
	/// below.
	/// </summary>
	public void ShowRaceInfo(string info, float time)
	{
        StartCoroutine(RaceInfo(info, time));
	}
	
	/// <summary>
	/// Builds the multi-line reward summary. For example, currency "500" gives the
	/// raceRewardsText() label, then " : ", then a line "Currency - $500", then the car and track
	/// unlock lines.
	/// </summary>
	public void SetRewardText(string currency, string carUnlock, string trackUnlock)
	{
		if(rewardText)
		{
			rewardText.text = raceRewardsText() + " : \nCurrency - $" + currency + "\nCar Unlock - " + carUnlock + "\nTrack Unlock - " + trackUnlock;
		}
	}
	
	/// <summary>
	/// A message is shown only when the banner is empty, so a call made while another message is on
	/// screen is dropped, not queued. After time seconds the banner is cleared.
	/// </summary>
	IEnumerator RaceInfo(string info, float time)
	{
		if(!raceInfo)
			yield break;
		
		if(raceInfo.text == string.Empty)
		{
			raceInfo.text = info;
			yield return new WaitForSeconds(time);
			raceInfo.text = string.Empty;
		}
	}
	
   /// <summary>
   /// Fades the overlay from fully opaque to clear at speed alpha per second. With the default
   /// fadeSpeed of 0.5 this takes about 2 seconds. screenFade must be set, because its color is
   /// read before any check.
   /// </summary>
   public IEnumerator ScreenFadeOut(float speed)
   {
	   Color col = screenFade.color;
	   col.a = 1;
	   screenFade.color = col;
	   // The loop ends once alpha goes to 0 or just below, and the last color written may have a
	   // slightly negative alpha.
	   while(col.a > 0)
	   {
		   col.a -= Time.deltaTime * speed;
		   screenFade.color = col;
		   yield return null;
	   }
   }
   
    /// <summary>
    /// Fades the overlay from clear to opaque, then loads menuScene. The load is triggered inside
    /// the loop right after the frame where alpha reaches 1, so the fully opaque frame is drawn
    /// first.
    /// </summary>
    public IEnumerator ScreenFadeIn(float speed)
   {
	   Color col = screenFade.color;
	   col.a = 0;
	   screenFade.color = col;
	   while(col.a < 1)
	   {
		   col.a += Time.deltaTime * speed;
		   screenFade.color = col;
		   yield return null;
		   if(col.a >= 1)
		   {
			   SceneManager.LoadScene(menuScene);
		   }
	   }
   }
   
   /// <summary>
   /// Hooks the "Pause_UI" Button to PauseResume. Each call adds another listener, so it must run
   /// only once, which the single Invoke in InitializeUI ensures.
   /// </summary>
   void MobileUI()
   {
   	 if(GameObject.Find("Pause_UI"))
	   {
		   GameObject.Find("Pause_UI").GetComponent<Button>().onClick.AddListener(() => {PauseResume();});
	   }
   }
   
   // ------------------ METHODS CALLABLE FROM UI ------------------
   public void PauseResume()
   {
	   // Pausing and resuming are both handed to RaceManager. HandlePanelActivation has to be
	   // called again for the panels to follow the new state.
	   RaceManager.instance.PauseRace();
   }
   
   /// <summary>
   /// Shows the preloaded interstitial if it is ready, and starts loading a new one. A paused race
   /// is handed back to PauseResume before the reload. On an unpaused restart the StartAppWrapper
   /// ad is shown only the first time. The active scene is then reloaded by name.
   /// </summary>
   public void Restart()
   {
   	if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // A shown interstitial is replaced with a new instance, and the next ad starts loading
            // straight away.
            interstitial = new InterstitialAd(interstitialAdUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
        }
   	if(RaceManager.instance.racePaused)
   	{
	   PauseResume();
	   }else if(reklam == 0)
	   {
	   StartAppWrapper.showAd();
	   StartAppWrapper.loadAd();
	   reklam =1;
	   }
	   SceneManager.LoadScene(SceneManager.GetActiveScene().name);
   }
   
   public void Exit()
   {
	   // The pause state is passed to RaceManager before leaving the scene, the same way Restart
	   // does.
	   if(RaceManager.instance.racePaused)
	   {
		   PauseResume();
	   }
	   
	   // With fading on and an overlay set, the scene load is left to ScreenFadeIn, running at
	   // twice fadeSpeed (about 1 second with the default). Otherwise the menu loads at once.
	   if(fadeOnExit && screenFade)	
	   {
		  StartCoroutine(ScreenFadeIn(fadeSpeed * 2));
	   }else{
		   SceneManager.LoadScene(menuScene);
	   }
   }
   // ------------------ METHODS CALLABLE FROM UI ------------------
   #endregion
   
   #region Variables & Properties
   public string menuScene = "Menu";
   
   /// <summary>
   /// Needle sweep limits in degrees and a speed scale factor. maxNeedleAngle is also the divisor
   /// for speed in VehicleGUI, so changing it changes both the sweep and the speed at which the
   /// needle tops out. fadeSpeed is alpha per second for both fades, and menuScene is the scene
   /// Exit and ScreenFadeIn load.
   /// </summary>
   public float minNeedleAngle = -20;
   public float maxNeedleAngle = 160;
   public float rotationMultiplier = 0.85f;
   public float fadeSpeed = 0.5f;
   public bool fadeOnStart = true;
   public bool fadeOnExit = true;
   #endregion
   
   /// <summary>
   /// Each label method from here on follows the same pattern. If PlayerPrefs "dilyok" is 1 the
   /// English text is returned. Otherwise Application.systemLanguage is matched against a fixed
   /// list, and any language not listed gets English.
   /// </summary>
   public string longestText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Longest ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "En uzun ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Longest ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Más largo ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "самый длинный ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Mais longo ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "أطول ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ยาวที่สุด ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Terpanjang ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Più lunga ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "最長 ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "La plus longue ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Höchste ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "긴 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "dài nhất";
			}else{
				returnedText = "Longest ";
			}
		}		
		return returnedText;
	}
	
	public string driftText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Drift ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Puan ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Drift ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Deriva ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "дрейф ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Deriva ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "انحراف ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ลอยไป ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Melayang ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Deriva ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "ドリフト ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Dérive ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Drift ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "경향 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "trôi giạt";
			}else{
				returnedText = "Drift ";
			}
		}		
		return returnedText;
	}
	
	public string pointText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Point ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Puan ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Point ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Punto ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "точка ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Ponto ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "نقطة ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "จุด ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Titik ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Punto ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "ポイント ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Point ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Punkt ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "포인트 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "điểm";
			}else{
				returnedText = "Point ";
			}
		}		
		return returnedText;
	}
	
	/// <summary>
	/// Used as the lap prefix in DefaultUI and TimeTrialUI, which add their own space after it.
	/// Most entries already end in a space, so the lap count usually comes after two spaces.
	/// </summary>
	public string lapsText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Laps ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "TUR ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Laps ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Vueltas ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "кругов ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Voltas ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "لفات ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "รอบ ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Tahap ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Giri ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "ラップ ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Tours ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Runden ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "바퀴 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "vòng";
			}else{
				returnedText = "Laps ";
			}
		}		
		return returnedText;
	}
	
	public string currentText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Current ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Simdiki ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Current ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Corriente ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "текущий ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Atual ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "التيار ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ปัจจุบัน ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Arus ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Corrente ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "現在 ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Actuel ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Strom ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "흐름 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "hiện hành";
			}else{
				returnedText = "Current ";
			}
		}		
		return returnedText;
	}
	
	public string totalText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Total ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Toplam ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Total ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Total ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "Всего ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Total ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "الإجمالي الكلي ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ทั้งหมด ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Total ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Totale ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "合計 ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Le total ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Gesamt ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "합계 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "Tổng số";
			}else{
				returnedText = "Total ";
			}
		}		
		return returnedText;
	}
	
	public string lastText()
	{
		// The starting value is always overwritten, because every branch below assigns
		// returnedText.
		string returnedText = " ";
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Last ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Son ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Last ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "último ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "последний ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Mais recente ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "آخر ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "สุดท้าย ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Terakhir ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Ultimo ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "最終 ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Dernière ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Letzte ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "마지막 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "Cuối cùng";
			}else{
				returnedText = "Last ";
			}
		}		
		return returnedText;
	}
	
	public string bestText()
	{
		string returnedText = " ";
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Best ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "En iyi ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Best ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Mejor ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "Лучший ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Melhor ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "أفضل ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ดีที่สุด ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Terbaik ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Migliore ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "ベスト ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Meilleur ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Beste ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "베스트 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "tốt nhất";
			}else{
				returnedText = "Best ";
			}
		}		
		return returnedText;
	}
	
	/// <summary>
	/// Shown every frame by the race layouts while player.goingWrongway is true. Those layouts
	/// clear the field once the player faces the right way again.
	/// </summary>
	public string wrongWayText()
	{
		string returnedText = " ";
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Wrong Way ! ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Yanlis Yol ! ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Wrong Way ! ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Sentido Contrario ! ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "Неправильный путь ! ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Maneira errada ! ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "الطريق الخطأ ! ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ทางที่ผิด ! ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "cara yang salah ! ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Strada sbagliata ! ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "間違った道 ！ ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Fausse Route ! ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Falsche Weg ! ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "잘못된 방법 ! ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "nhầm đường !";
			}else{
				returnedText = "Wrong Way !";
			}
		}		
		return returnedText;
	}
	
	/// <summary>
	/// Placed in the results time column for racers that have neither finished nor been knocked
	/// out.
	/// </summary>
	public string runningText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Running...";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Devam Ediyor...";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Running...";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Corriendo...";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "Бег...";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Correndo...";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "...تشغيل";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ทำงาน...";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Menjalankan...";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "in esecuzione...";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "ランニング...";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Fonctionnement...";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Laufen...";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "달리는...";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "đang chạy ...";
			}else{
				returnedText = "Running...";
			}
		}		
		return returnedText;
	}
	
	/// <summary>
	/// Placed in the results time column for racers whose Statistics reports knockedOut and who
	/// have not finished.
	/// </summary>
	public string yarisDisiText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Knocked out";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Yaris Disi";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Knocked out";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Noqueado";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "нокаутировал";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Nocauteado";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "خرج";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "เคาะออกมา";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Tersingkir";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Eliminato";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "ノックアウト";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Assommé";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Ausgeknockt";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "쓰러지 다";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "rời ra";
			}else{
				returnedText = "Knocked out";
			}
		}		
		return returnedText;
	}
	
	public string raceRewardsText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Race Rewards ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Oyun Odulleri ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Race Rewards ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Recompensas de carrera ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "гонки награды ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Recompensas de corrida ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "المكافآت سباق ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "ผลตอบแทนการแข่งขัน ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Imbalan ras ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Premi di gara ";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "レース報酬 ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Récompenses de course ";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Rennen Belohnungen ";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "경주 보상 ";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "phần thưởng đua";
			}else{
				returnedText = "Race Rewards ";
			}
		}		
		return returnedText;
	}
	
	/// <summary>
	/// Has no trailing space, because CheckpointRaceUI adds " : " after it itself.
	/// </summary>
	public string timeText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "Time";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Zaman";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "Time";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Hora";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "время";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Tempo";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "مرة";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "เวลา";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Waktu";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Orario";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "時間";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Temps";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Zeit";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "시각";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "thời gian";
			}else{
				returnedText = "Time";
			}
		}		
		return returnedText;
	}
	
	public string youWonText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "You won ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Kazandınız ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "You won ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Ganaste ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "Ты победил ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Você Ganhou ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "أنت ربحت ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "คุณได้รับรางวัล ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Anda memenangkan ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Hai vinto";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "あなたが勝ちました ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Tu as gagné";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Du hast gewonnen";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "당신은 원";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "bạn đã thắng";
			}else{
				returnedText = "You won ";
			}
		}		
		return returnedText;
	}
	
	public string youUnlockedText()
	{
		string returnedText = string.Empty;
		if(PlayerPrefs.GetInt("dilyok") == 1)
		{
			returnedText = "You unlocked ";
		}else{
			if(Application.systemLanguage == SystemLanguage.Turkish)
			{
				returnedText = "Kilitsiz ";
			}else if(Application.systemLanguage == SystemLanguage.English)
			{
				returnedText = "You unlocked ";
			}else if(Application.systemLanguage == SystemLanguage.Spanish)
			{
				returnedText = "Desbloqueaste ";
			}else if(Application.systemLanguage == SystemLanguage.Russian)
			{
				returnedText = "Ты разблокировал ";
			}else if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				returnedText = "Você Desbloqueou ";
			}else if(Application.systemLanguage == SystemLanguage.Arabic)
			{
				returnedText = "لقد فتحت ";
			}else if(Application.systemLanguage == SystemLanguage.Thai)
			{
				returnedText = "คุณปลดล็อค ";
			}else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				returnedText = "Anda membuka ";
			}else if(Application.systemLanguage == SystemLanguage.Italian)
			{
				returnedText = "Hai sbloccato";
			}else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				returnedText = "ロックを解除しました ";
			}else if(Application.systemLanguage == SystemLanguage.French)
			{
				returnedText = "Tu as débloqué";
			}else if(Application.systemLanguage == SystemLanguage.German)
			{
				returnedText = "Du hast freigeschaltet";
			}else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				returnedText = "잠금 해제";
			}else if(Application.systemLanguage == SystemLanguage.Vietnamese)
			{
				returnedText = "bạn mở khóa";
			}else{
				returnedText = "You unlocked ";
			}
		}		
		return returnedText;
	}
}
