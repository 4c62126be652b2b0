/*
 * Shows the end-of-match results screen for one player and applies the match rewards. EndGame is
 * reached directly or through the RpcEndGame client call. It picks the outcome text and colours
 * and records stats and achievements. It then runs ScoreReward, ChestReward and GoldReward, which
 * change the stored score, chest and gold before any animation starts. The screen then plays as a
 * chain of self-rescheduling Invoke steps (title, flags, gold count, score count, chest text and
 * growth, return button), each starting the next when its alpha or counter reaches its target.
 * JumpToAnimEnd cancels that chain and writes the final values, and ReturnToMenu with
 * ActualReturnToMenu tear down the match and load the menu scene.
 */
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;

public partial class PlayerEndGameController : NetworkBehaviour
{
	public AudioSource musicAudioSource;
	public AudioClip woodenChestSFX;
	public AudioClip goldenChestSFX;
	public AudioClip rareChestSFX;
	public AudioClip eyeChestSFX;
	public AudioClip scoreSFX;
	public AudioClip goldSFX;
	/// <summary>
	/// Index 0 plays the chest sound and index 1 the score sound. During the gold count every entry
	/// is given goldSFX and used in turn, so several ticks can overlap.
	/// </summary>
	public AudioSource[] rewardAudioSource = new AudioSource[5];

	public Text victoryText;
	public Text winTypeText;
	public Image blackBanner;
	public Image capturedFlag;

	/// <summary>
	/// Scale the chest had in the scene. Both the grow target and the 99% check in GrowChest are
	/// multiples of it.
	/// </summary>
	private Vector3 originalParentChestScale;
	public Image chestFrontFlag;
	public GameObject parentChest;
	public GameObject chestFlag;
	public GameObject scoreFlag;
	public GameObject goldFlag;
	public GameObject scoreIcon;
	public GameObject woodenChest;
	public GameObject goldenChest;
	public GameObject velvetChest;
	public GameObject eyeChest;
	public GameObject lordsChest;
	public GameObject brightChest;
	public Image cancelImage;
	public Text chestText;
	/// <summary>
	/// One of "wooden", "golden", "velvet", "eye", "lords" or "bright", or null when no chest is
	/// given. The chest sound and the chest object shown are picked by string comparison against
	/// these values.
	/// </summary>
	private string chestType;
	public float chestGrowAmount;
	public float chestGrowSpeed;

	public Text scoreText;
	/// <summary>
	/// Score shown while counting. It starts at the score before this match's reward and is stepped
	/// one point at a time toward resultScore.
	/// </summary>
	private int displayScore;
	/// <summary>
	/// Stored score after the reward has been added.
	/// </summary>
	private int resultScore;
	/// <summary>
	/// Adjusted with += in ScoreReward, so it relies on Start having set it to 0.
	/// </summary>
	private int scoreChange;

	public Text goldText;
	public Image goldIcon;
	private int displayGold;
	private int gold;
	/// <summary>
	/// Next index in rewardAudioSource for a gold tick. Starting at 2 keeps the first ticks off the
	/// chest and score sources.
	/// </summary>
	private int nextRewardSource = 2;

	/// <summary>
	/// Result of Manager.addGameChest. When false, the cancel image is shown instead of a chest.
	/// </summary>
	private bool isChestSpace;

	public Image returnButton;
	public Image returnButtonImage;
	public Text returnButtonText;

	/// <summary>
	/// Alpha cap for the title, set by EndGame per outcome. FadeIn stops when the title reaches it.
	/// </summary>
	private float maxAlpha;
	/// <summary>
	/// Each progress field is the lerp parameter of one fade or grow step. Each step adds its rate
	/// times Time.deltaTime, so a rate of 0.8 reaches 1 in about 1.25 seconds.
	/// </summary>
	private float fadeInProgress;
	private float flagFadeProgress;
	private float frontFlagFadeProgress;
	private float chestTextFadeProgress;
	private float scoreFadeProgress;
	private float chestGrowProgress;
	private float goldFadeProgress;
	private float cancelFadeProgress;
	private float returnButtonFadeProgress;
	private Image chestFlagImage;

	// Use this for initialization
	void Start ()
	{
		// Everything on the results screen stays hidden until EndGame enables it.
		returnButton.gameObject.SetActive(false);
		victoryText.enabled = false;
		winTypeText.enabled = false;
		blackBanner.enabled = false;
		capturedFlag.enabled = false;
		chestFlag.SetActive(false);
		scoreFlag.SetActive(false);
		goldFlag.SetActive(false);
		originalParentChestScale = new Vector3(parentChest.transform.localScale.x, parentChest.transform.localScale.y, parentChest.transform.localScale.z);
		// The chest starts at 90% of its scene scale so that GrowChest has room to enlarge it.
		parentChest.transform.localScale = new Vector3(parentChest.transform.localScale.x * 0.9f, parentChest.transform.localScale.y * 0.9f, parentChest.transform.localScale.z * 0.9f);
		chestFrontFlag.gameObject.SetActive(false);
		// Read before any reward is added, so the counter later runs from the old score to the new
		// one.
		displayScore = Manager.instance.getScore();
		scoreChange = 0;
		gold = 0;
		fadeInProgress = 0.0f;
		flagFadeProgress = 0.0f;
		frontFlagFadeProgress = 0.0f;
		chestTextFadeProgress = 0.0f;
		scoreFadeProgress = 0.0f;
		chestGrowProgress = 0.0f;
		goldFadeProgress = 0.0f;
		cancelFadeProgress = 0.0f;
		returnButtonFadeProgress = 0.0f;
	}

	//used so remote players are informed of winner.
	[ClientRpc]
	public void RpcEndGame(int isWin, string winType)
	{
		EndGame(isWin, winType);
	}

	// What UNet's build step generates for the ClientRpc: on the one-process host it runs the method.
	public void CallRpcEndGame(int isWin, string winType)
	{
		RpcEndGame(isWin, winType);
	}

	/// <summary>
	/// Skips the animation. The return button calls this while the sequence is still running.
	/// </summary>
	public void JumpToAnimEnd()
	{
		print("JumpTOAnimEnd");

		// With no arguments, CancelInvoke drops every pending Invoke on this component. That stops
		// all fade and count chains, along with any ReturnToMenu timer already queued.
		CancelInvoke();
			
		// Writes the alphas that the fade steps would have reached, including the caps FadeIn
		// uses: 0.95 for the subtitle and 0.56 for the banner.
		victoryText.color = new Color(victoryText.color.r, victoryText.color.g, victoryText.color.b, maxAlpha);
		winTypeText.color = new Color(winTypeText.color.r, winTypeText.color.g, winTypeText.color.b, 0.95f);
		blackBanner.color = new Color(blackBanner.color.r, blackBanner.color.g, blackBanner.color.b, 0.56f);
		capturedFlag.color = new Color(capturedFlag.color.r, capturedFlag.color.g, capturedFlag.color.b, 1);
		scoreFlag.GetComponent<Image>().color = new Color(scoreFlag.GetComponent<Image>().color.r, scoreFlag.GetComponent<Image>().color.g, scoreFlag.GetComponent<Image>().color.b, 1);
		goldFlag.GetComponent<Image>().color = new Color(goldFlag.GetComponent<Image>().color.r, goldFlag.GetComponent<Image>().color.g, goldFlag.GetComponent<Image>().color.b, 1);

		//chests
		chestFrontFlag.color = new Color(chestFrontFlag.color.r, chestFrontFlag.color.g, chestFrontFlag.color.b, 1);
		chestFlagImage = chestFlag.GetComponent<Image>();
		chestFlagImage.color = new Color(chestFlagImage.color.r, chestFlagImage.color.g, chestFlagImage.color.b, 1);
		// Same chest choice as at the end of FadeInFrontFlag. With no chest space, or no known
		// chestType, the cancel image is shown instead.
		if (!isChestSpace)
		{
			cancelImage.enabled = true;
		}
		else if (chestType == "wooden")
		{
			woodenChest.SetActive(true);
		}
		else if (chestType == "golden")
		{
			goldenChest.SetActive(true);
		}
		else if (chestType == "velvet")
		{
			velvetChest.SetActive(true);
		}
		else if (chestType == "eye")
		{
			eyeChest.SetActive(true);
		}
		else if (chestType == "lords")
		{
			lordsChest.SetActive(true);
		}
		else if (chestType == "bright")
		{
			brightChest.SetActive(true);
		}
		else
		{
			cancelImage.enabled = true;
		}

		//gold
		goldText.color = new Color(goldText.color.r, goldText.color.g, goldText.color.b, 1);
		goldIcon.color = new Color(goldIcon.color.r, goldIcon.color.g, goldIcon.color.b, 1);
		goldText.text = gold.ToString();
		// The counters grow the font by one point per step, so the rest of the count is added to
		// the size reached so far.
		goldText.fontSize = goldText.fontSize + (gold - displayGold);

		//score
		scoreText.color = new Color(scoreText.color.r, scoreText.color.g, scoreText.color.b, 1);
		scoreIcon.GetComponent<SpriteRenderer>().color = new Color(scoreIcon.GetComponent<SpriteRenderer>().color.r, scoreIcon.GetComponent<SpriteRenderer>().color.g, scoreIcon.GetComponent<SpriteRenderer>().color.b, 1);
		// Jumps straight to the stored total. If the score fell, the font-size change is negative,
		// matching what the downward count would have done.
		scoreText.text = resultScore.ToString();
		scoreText.fontSize = scoreText.fontSize + (resultScore - displayScore);

		//chest remaining elements
		chestFrontFlag.color = new Color(chestFrontFlag.color.r, chestFrontFlag.color.g, chestFrontFlag.color.b, 0);
		if (chestText.text == string.Empty || !isChestSpace)
		{
			// 0.59 is the alpha that FadeInCancelImage fades to.
			cancelImage.color = new Color(cancelImage.color.r, cancelImage.color.g, cancelImage.color.b, 0.59f);
		}
		chestText.color = new Color(chestText.color.r, chestText.color.g, chestText.color.b, 1);
		// Snaps the chest to the full target scale that GrowChest approaches.
		parentChest.transform.localScale = new Vector3(originalParentChestScale.x * chestGrowAmount, originalParentChestScale.y * chestGrowAmount, originalParentChestScale.z * chestGrowAmount);

		//return button
		returnButtonImage.color = new Color(returnButtonImage.color.r, returnButtonImage.color.g, returnButtonImage.color.b, 1);
		returnButtonText.color = new Color(returnButtonText.color.r, returnButtonText.color.g, returnButtonText.color.b, 1);
		// The screen leaves on its own after 10 seconds unless the button is pressed first.
		Invoke("ReturnToMenu", 10.0f);
		// Clears the skip handler so that the next press goes to the menu.
		returnButton.GetComponent<Button>().onClick.RemoveAllListeners();
		returnButton.GetComponent<Button>().onClick.AddListener(ReturnToMenu);
	}

	/// <summary>
	/// isWin is 1 for a win and -1 for a loss. Any other value is treated as a draw here;
	/// ChestReward gives a wooden chest only for 0.
	/// </summary>
	public void EndGame(int isWin, string winType)
	{
		//deciding victory, fade in and assign byline
		if (!hasAuthority && NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
		{
			return;
		}
		NetworkManager.singleton.GetComponent<createGame>().matchOver = true;
		if (isWin == 1)
		{
			maxAlpha = 0.9f;
			victoryText.color = new Color(0.898f, 0.65f, 0, 0);
			winTypeText.color = new Color(0.898f, 0.65f, 0, 0);
			victoryText.text = TranslationText.Victory();
			if (winType.CompareTo("timeout") == 0)
			{
				winTypeText.text = TranslationText.ExhaustionHasClaimedTheEnemy();

				// A flag capture counts as two flags won, while timeout and unit wins count as
				// one.
				Manager.instance.addFlagsWon(1);

				PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_TIMEOUT_WIN");
			}
			else if (winType.CompareTo("flag") == 0)
			{
				winTypeText.text = TranslationText.WeHaveCapturedTheEnemyFlag();

				Manager.instance.addFlagsWon(2);

				capturedFlag.enabled = true;
			}
			else if (winType.CompareTo("units") == 0)
			{
				winTypeText.text = TranslationText.TheEnemyIsSlainRejoice();

				Manager.instance.addFlagsWon(1);
			}
			Manager.instance.incrementTotalWins();
			// Runs before the alive counts are read below.
			GameState.instance.DefinitiveUnitsAlive();

			//get the amount of player's units that are still alive
			int numUnitsAlive = 0;
			// Offline or as host, the player's units are the local ones. An online client reads
			// the remote count instead.
			if (!NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch || isServer)
			{
				numUnitsAlive = GameState.instance.getLocalPlayerUnitsAlive();
			}
			else
			{
				numUnitsAlive = GameState.instance.getRemotePlayerUnitsAlive();
			}

			// Each win adds one step to all eight win-count achievements.
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_1", 1);
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_2", 1);
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_3", 1);
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_4", 1);
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_5", 1);
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_6", 1);
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_7", 1);
			PlayGamesController.IncrementAchievement("ACHIEVEMENT_ID_WINS_8", 1);

			// Zero or one surviving unit unlocks nothing. Seven or more all share the top survivor
			// achievement.
			if (numUnitsAlive == 2)
			{
				PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SURVIVORS_2");
			}
			else if (numUnitsAlive == 3)
			{
				PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SURVIVORS_3");
			}
			else if (numUnitsAlive == 4)
			{
				PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SURVIVORS_4");
			}
			else if (numUnitsAlive == 5)
			{
				PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SURVIVORS_5");
			}
			else if (numUnitsAlive == 6)
			{
				PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SURVIVORS_6");
			}
			else if (numUnitsAlive >= 7)
			{
				PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SURVIVORS_7");
			}

			//iterate through all units to see if the player was a one type master
			bool isMatchingArmy = true;
			// Every unit is compared with the first, and any one mismatch clears the flag. A
			// matching army of a type not listed below unlocks nothing.
			for (int j = 1; j < Manager.instance.getGameUnits().Length; ++j)
			{
				if (Manager.instance.getGameUnits()[0].type != Manager.instance.getGameUnits()[j].type)
				{
					isMatchingArmy = false;
				}
			}
			if (isMatchingArmy)
			{
				if (Manager.instance.getGameUnits()[0].type == "swordsman")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_SWORDSMAN");
				}
				else if (Manager.instance.getGameUnits()[0].type == "archer")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_ARCHER");
				}
				else if (Manager.instance.getGameUnits()[0].type == "cavalry")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_CAVALRY");
				}
				else if (Manager.instance.getGameUnits()[0].type == "shakespeare")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_SHAKESPEARE");
				}
				else if (Manager.instance.getGameUnits()[0].type == "worker")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_WORKER");
				}
				else if (Manager.instance.getGameUnits()[0].type == "catapult")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_CATAPULT");
				}
				else if (Manager.instance.getGameUnits()[0].type == "healer")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_HEALER");
				}
				else if (Manager.instance.getGameUnits()[0].type == "ram")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_RAM");
				}
				else if (Manager.instance.getGameUnits()[0].type == "assassin")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_ASSASSIN");
				}
				else if (Manager.instance.getGameUnits()[0].type == "ballista")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_BALLISTA");
				}
				else if (Manager.instance.getGameUnits()[0].type == "mage")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_MAGE");
				}
				else if (Manager.instance.getGameUnits()[0].type == "barrel")
				{
					PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ONLY_BARREL");
				}
			}
		}
		else if (isWin == -1)
		{
			maxAlpha = 0.745f;
			// A loss caps the title at 0.745, lower than the 0.9 used for a win or draw.
			victoryText.color = new Color(0.683f, 0, 0, 0); 
			winTypeText.color = new Color(0.683f, 0, 0, 0);
			victoryText.text = TranslationText.Defeat();
			if (winType.CompareTo("timeout") == 0)
			{
				winTypeText.text = TranslationText.OurTroopsAreExhaustedWeMustRetreat();
			}
			else if (winType.CompareTo("flag") == 0)
			{
				winTypeText.text = TranslationText.ShameBeUponUsTheEnemyHasCapturedOurFlag();
			}
			else if (winType.CompareTo("units") == 0)
			{
				winTypeText.text = TranslationText.ThisIsADarkDayAllOurTroopsLieSlain();
			}
		}
		else
		{
			maxAlpha = 0.9f;
			victoryText.color = new Color(1, 1, 1, 0);
			winTypeText.color = new Color(1, 1, 1, 0);
			victoryText.text = TranslationText.Draw();
			winTypeText.text = TranslationText.BothArmiesAreExhaustedWeCannotGoOn();
		}
		// The banner keeps its alpha at 0 until FadeIn raises it.
		blackBanner.color = new Color(0, 0, 0, 0);
		victoryText.enabled = true;
		winTypeText.enabled = true;
		blackBanner.enabled = true;
		Manager.instance.addRecentMatchHistory(isWin);

		// Order matters. ScoreReward adds the score first, so ChestReward and GoldReward read the
		// updated score for their thresholds. ChestReward also sets chestFlagImage, which
		// FadeInFlag reads once FadeIn finishes.
		ScoreReward(isWin);
		ChestReward(isWin);
		GoldReward(isWin);
		FadeIn();

		print("ReturnButtonEnabled");
		returnButton.gameObject.SetActive(true);
		returnButton.GetComponent<Button>().onClick.RemoveAllListeners();
		// Until GrowChest or JumpToAnimEnd rewires it, a press skips the animation rather than
		// leaving.
		returnButton.GetComponent<Button>().onClick.AddListener(JumpToAnimEnd);
	}

	public void ChestReward(int isWin)
	{
		if (isWin == 1)
		{
			// The seed is the millisecond part of the current time, 0 to 999. The GoldReward roll
			// that follows shares this seeded state.
			UnityEngine.Random.InitState(System.DateTime.UtcNow.Millisecond);
			// The roll is 1 to 1000 inclusive, since the upper bound is exclusive. The bands are:
			// 1–750 wooden, 751–960 golden, 961–976 velvet, 977–992 eye, 993–998 lords, and
			// 999–1000 bright.
			int chestRoll = UnityEngine.Random.Range(1, 1001);
			if (chestRoll <= 750)
			{
				chestType = "wooden";
				chestText.text = TranslationText.WoodenChest();
				chestGrowAmount = 1.3f;
				chestGrowSpeed = 0.05f;
			}
			else if (chestRoll <= 750 + 210)
			{
				chestType = "golden";
				chestText.text = TranslationText.GoldenChest();
				chestGrowAmount = 1.5f;
				chestGrowSpeed = 0.02f;
			}
			else if (chestRoll <= 750 + 210 + 16)
			{
				chestType = "velvet";
				chestText.text = TranslationText.VelvetChest();
				chestGrowAmount = 1.6f;
				chestGrowSpeed = 0.01f;
			}
			else if (chestRoll <= 750 + 210 + 16 + 16)
			{
				chestType = "eye";
				chestText.text = TranslationText.EyeChest();
				chestGrowAmount = 1.6f;
				chestGrowSpeed = 0.002f;
			}
			else if (chestRoll <= 750 + 210 + 16 + 16 + 6)
			{
				// Lords needs a score of at least 500, otherwise the roll falls back to wooden.
				if (Manager.instance.getScore() < 500)
				{
					chestType = "wooden";
					chestText.text = TranslationText.WoodenChest();
					chestGrowAmount = 1.3f;
					chestGrowSpeed = 0.05f;
				}
				else
				{
					chestType = "lords";
					chestText.text = TranslationText.LordsChest();
					chestGrowAmount = 1.5f;
					chestGrowSpeed = 0.001f;
				}
			}
			else
			{
				// Bright needs a score of at least 1000, otherwise the roll falls back to wooden.
				if (Manager.instance.getScore() < 1000)
				{
					chestType = "wooden";
					chestText.text = TranslationText.WoodenChest();
					chestGrowAmount = 1.3f;
					chestGrowSpeed = 0.05f;
				}
				else
				{
					chestType = "bright";
					chestText.text = TranslationText.BrightChest();
					chestGrowAmount = 1.5f;
					chestGrowSpeed = 0.001f;
				}
			}

			// Applied after the roll, so below 100 points every win gives a wooden chest. For
			// example, a roll of 1000 at score 80 still ends as wooden.
			if (Manager.instance.getScore() < 100)
			{
				chestType = "wooden";
				chestText.text = TranslationText.WoodenChest();
				chestGrowAmount = 1.3f;
				chestGrowSpeed = 0.05f;
			}
		}
		else if (isWin == 0)
		{
			chestType = "wooden";
			chestText.text = TranslationText.WoodenChest();
			chestGrowAmount = 1.3f;
			chestGrowSpeed = 0.05f;
		}
		else
		{
			chestType = null;
			chestText.text = string.Empty;
		}

		if (chestType != null)
		{
			// A chest is stored only when one was chosen. With null, isChestSpace keeps whatever
			// value it already had.
			isChestSpace = Manager.instance.addGameChest(chestType);
			if (!isChestSpace)
			{
				chestText.text = TranslationText.ChestSlotsFull();
				// Shrinks the font by 3 points for the longer message.
				chestText.fontSize = chestText.fontSize - 3;
			}
		}

		chestFlag.SetActive(true);
		chestFrontFlag.gameObject.SetActive(true);
		chestFlagImage = chestFlag.GetComponent<Image>();
		chestFlagImage.color = new Color(chestFlagImage.color.r, chestFlagImage.color.g, chestFlagImage.color.b, 0);
		chestFrontFlag.color = new Color(chestFrontFlag.color.r, chestFrontFlag.color.g, chestFrontFlag.color.b, 0);
		// chestGrowProgress is still 0 here, so this sets the cancel image alpha to 0.
		cancelImage.color = new Color(cancelImage.color.r, cancelImage.color.g, cancelImage.color.b, Mathf.Lerp(0, 1, chestGrowProgress));
		chestText.color = new Color(chestText.color.r, chestText.color.g, chestText.color.b, 0);
	}

	public void ScoreReward(int isWin)
	{
		if (isWin == 1)
		{
			// The same local-or-remote choice as in EndGame picks which army's survivors count.
			if (!NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch || isServer)
			{
				// For a win at score 600 with 4 survivors and a random roll of 0, the change is 12
				// + 25 + 5 = 42. After the scaling below it becomes 42 × 0.85 = 35.7, truncated to
				// 35.
				scoreChange = scoreChange + (3 * GameState.instance.getLocalPlayerUnitsAlive());
			}
			else
			{
				scoreChange = scoreChange + (3 * GameState.instance.getRemotePlayerUnitsAlive());
			}

			// Range(-5, 6) yields -5 to 5, so the base is 20 to 30.
			scoreChange = scoreChange + 25 + UnityEngine.Random.Range(-5, 6);

			if (Manager.instance.getScore() <= 400)
			{
				scoreChange = scoreChange + 10;
			}
			else if (Manager.instance.getScore() <= 900)
			{
				scoreChange = scoreChange + 5;
			}
			// The font starts small for a win because it grows one point per counted step.
			scoreText.fontSize = 50;
		}
		else if (isWin == -1)
		{
			// The server reads the remote count and everyone else reads the local one, without the
			// online check used for a win.
			if (isServer)
			{
				scoreChange = scoreChange - (2 * GameState.instance.getRemotePlayerUnitsAlive());
			}
			else
			{
				scoreChange = scoreChange - (2 * GameState.instance.getLocalPlayerUnitsAlive());
			}

			// Range(-3, 4) yields -3 to 3, so 12 to 18 is taken off.
			scoreChange = scoreChange - (15 + UnityEngine.Random.Range(-3, 4));

			// At 800 points or below, a loss costs nothing. Above 1800 the loss is doubled.
			if (Manager.instance.getScore() <= 800)
			{
				scoreChange = 0;
			}
			else if (Manager.instance.getScore() > 1800)
			{
				scoreChange = 2 * scoreChange;
			}
			// The font starts large for a loss because it shrinks one point per counted step.
			scoreText.fontSize = 80;
		}
		else
		{
			scoreChange = 5;
			scoreText.fontSize = 70;
		}

		// The multiplier falls from 1 at score 0 to 0.5 at 2000 or more. The int cast truncates
		// toward zero, so a loss of -42 at score 2000 becomes -21.
		scoreChange = (int)(scoreChange * (1 - (Mathf.Min(2000, Manager.instance.getScore()) / 4000f)));
		Manager.instance.addScore(scoreChange);
		resultScore = Manager.instance.getScore();
		scoreFlag.SetActive(true);
		scoreFlag.GetComponent<Image>().color = new Color(scoreFlag.GetComponent<Image>().color.r, scoreFlag.GetComponent<Image>().color.g, scoreFlag.GetComponent<Image>().color.b, 0);
		// Shows the pre-reward score, so IncreaseScoreText can count from it.
		scoreText.text = displayScore.ToString();
		scoreText.color = new Color(scoreText.color.r, scoreText.color.g, scoreText.color.b, 0);
		scoreIcon.GetComponent<SpriteRenderer>().color = new Color(scoreIcon.GetComponent<SpriteRenderer>().color.r, scoreIcon.GetComponent<SpriteRenderer>().color.g, scoreIcon.GetComponent<SpriteRenderer>().color.b, 0);
	}

	/// <summary>
	/// Steps the shown score one point every 0.1 seconds. A change of 35 takes about 3.5 seconds.
	/// </summary>
	public void IncreaseScoreText()
	{
		if (displayScore != resultScore)
		{
			if (displayScore < resultScore)
			{
				++displayScore;
				++scoreText.fontSize;
			}
			else if (displayScore > resultScore)
			{
				--displayScore;
				--scoreText.fontSize;
				// Stops the tick sound while the count runs downward.
				rewardAudioSource[1].Stop();
			}
			scoreText.text = displayScore.ToString();
			Invoke("IncreaseScoreText", 0.1f);
		}
		else
		{
			// Golden and eye have their own clips. Every other non-wooden chest uses rareChestSFX.
			if (chestType == "golden")
			{
				rewardAudioSource[0].clip = goldenChestSFX;
			}
			else if (chestType == "eye")
			{
				rewardAudioSource[0].clip = eyeChestSFX;
			}
			else
			{
				rewardAudioSource[0].clip = rareChestSFX;
			}

			// Wooden chests and no chest play no chest sound. Other chests stop the music first.
			if (chestType != null && chestType != "wooden")
			{
				musicAudioSource.Stop();
				rewardAudioSource[0].Play();
			}
			// These three steps start together and run side by side. GrowChest leads on to the
			// return button.
			FadeOutFrontFlag();
			FadeInChestText();
			GrowChest();
		}
	}

	public void DisplayScoreText()
	{
		if (scoreText.color.a < 1)
		{
			// Cuts off any sound still playing on source 0, which the gold count also used.
			rewardAudioSource[0].Stop();
			scoreText.color = new Color(scoreText.color.r, scoreText.color.g, scoreText.color.b, Mathf.Lerp(0, 1, scoreFadeProgress));
			scoreIcon.GetComponent<SpriteRenderer>().color = new Color(scoreIcon.GetComponent<SpriteRenderer>().color.r, scoreIcon.GetComponent<SpriteRenderer>().color.g, scoreIcon.GetComponent<SpriteRenderer>().color.b, Mathf.Lerp(0, 1, scoreFadeProgress));
			// A rate of 0.8 per second makes this fade last about 1.25 seconds.
			scoreFadeProgress = scoreFadeProgress + 0.8f * Time.deltaTime;
			Invoke("DisplayScoreText", Time.deltaTime);
		}
		else
		{
			rewardAudioSource[1].clip = scoreSFX;
			rewardAudioSource[1].Play();
			// The score tick is started once here and runs while the counter steps.
			IncreaseScoreText();
		}
	}

	public void GoldReward(int isWin)
	{
		// The random base is 2 to 4.
		gold = UnityEngine.Random.Range(2, 5);
		int playerScore = Manager.instance.getScore();
		// Inside the listed score bands, the log bonus is added twice.
		if ((playerScore > 1100 && playerScore < 1700) || (playerScore > 2100 && playerScore < 2700) || (playerScore > 2100 && playerScore < 2700))
		{
			gold = gold + Mathf.FloorToInt(Mathf.Log(playerScore + 10));
		}
		// The bonus is the floor of the natural log of score plus 10. At score 600, ln 610 ≈ 6.41,
		// giving 6. At score 1200, ln 1210 ≈ 7.10, giving 7, so a base of 3 gives 3 + 7 + 7 = 17.
		gold = gold + Mathf.FloorToInt(Mathf.Log(playerScore + 10));
		if (isWin == 0)
		{
			// Integer division truncates. A draw with 9 gold gives 4, and a loss with 9 gives 2.
			gold = gold / 2;
		}
		else if (isWin == -1)
		{
			gold = gold / 4;
		}
		Manager.instance.addGold(gold);

		goldFlag.SetActive(true);
		goldFlag.GetComponent<Image>().color = new Color(goldFlag.GetComponent<Image>().color.r, goldFlag.GetComponent<Image>().color.g, goldFlag.GetComponent<Image>().color.b, 0);
		// displayGold is never reset in this class, so the count starts from its field value,
		// which is 0 for a fresh component.
		goldText.text = displayGold.ToString();
		goldText.color = new Color(goldText.color.r, goldText.color.g, goldText.color.b, 0);
		goldIcon.color = new Color(goldIcon.color.r, goldIcon.color.g, goldIcon.color.b, 0);
	}
	
	private void DisplayGoldText()
	{
		if (goldText.color.a < 1)
		{
			goldText.color = new Color(goldText.color.r, goldText.color.g, goldText.color.b, Mathf.Lerp(0, 1, goldFadeProgress));
			goldIcon.color = new Color(goldIcon.color.r, goldIcon.color.g, goldIcon.color.b, Mathf.Lerp(0, 1, goldFadeProgress));
			goldFadeProgress = goldFadeProgress + 0.8f * Time.deltaTime;
			Invoke("DisplayGoldText", Time.deltaTime);
		}
		else
		{
			// Every source gets the gold clip, so the round-robin ticks can overlap.
			for (int i = 0; i < rewardAudioSource.Length; ++i)
			{
				rewardAudioSource[i].clip = goldSFX;
			}

			IncreaseGoldText();
		}
	}

	/// <summary>
	/// Adds one gold every 0.1 seconds. When gold is 0, it moves straight on to the score display.
	/// </summary>
	private void IncreaseGoldText()
	{
		if (displayGold < gold)
		{
			++displayGold;
			++goldText.fontSize;
			goldText.text = displayGold.ToString();
			
			rewardAudioSource[nextRewardSource].Play();

			++nextRewardSource;
			// Wraps back to 0 after the last source, so with five sources the order is 2, 3, 4, 0,
			// 1, and so on.
			if (nextRewardSource >= rewardAudioSource.Length)
			{
				nextRewardSource = 0;
			}
			Invoke("IncreaseGoldText", 0.1f);
		}
		else
		{
			DisplayScoreText();
		}
	}

	/// <summary>
	/// Fades the chest, score and gold flags together at 0.9 per second, about 1.1 seconds, before
	/// the gold count starts.
	/// </summary>
	private void FadeInFlag()
	{
		if (chestFlagImage.color.a < 1)
		{
			chestFlagImage.color = new Color(chestFlagImage.color.r, chestFlagImage.color.g, chestFlagImage.color.b, Mathf.Lerp(0, 1, flagFadeProgress));
			scoreFlag.GetComponent<Image>().color = new Color(scoreFlag.GetComponent<Image>().color.r, scoreFlag.GetComponent<Image>().color.g, scoreFlag.GetComponent<Image>().color.b, Mathf.Lerp(0, 1, flagFadeProgress));
			goldFlag.GetComponent<Image>().color = new Color(goldFlag.GetComponent<Image>().color.r, goldFlag.GetComponent<Image>().color.g, goldFlag.GetComponent<Image>().color.b, Mathf.Lerp(0, 1, flagFadeProgress));
			flagFadeProgress = flagFadeProgress + 0.9f * Time.deltaTime;
			Invoke("FadeInFlag", Time.deltaTime);
		}
		else
		{
			DisplayGoldText();
		}
	}

	/// <summary>
	/// Started alongside FadeInFlag when the title fade ends. It reveals the chosen chest behind
	/// the front flag.
	/// </summary>
	private void FadeInFrontFlag()
	{
		if (chestFrontFlag.color.a < 1)
		{
			chestFrontFlag.color = new Color(chestFrontFlag.color.r, chestFrontFlag.color.g, chestFrontFlag.color.b, Mathf.Lerp(0, 1, frontFlagFadeProgress));
			frontFlagFadeProgress = frontFlagFadeProgress + 0.9f * Time.deltaTime;
			Invoke("FadeInFrontFlag", Time.deltaTime);
		}
		else
		{
			// Reset so that FadeOutFrontFlag, which shares this field, starts again from full
			// alpha.
			frontFlagFadeProgress = 0;
			if (!isChestSpace)
			{
				cancelImage.enabled = true;
			}
			else if (chestType == "wooden")
			{
				woodenChest.SetActive(true);
			}
			else if (chestType == "golden")
			{
				goldenChest.SetActive(true);
			}
			else if (chestType == "velvet")
			{
				velvetChest.SetActive(true);
			}
			else if (chestType == "eye")
			{
				eyeChest.SetActive(true);
			}
			else if (chestType == "lords")
			{
				lordsChest.SetActive(true);
			}
			else if (chestType == "bright")
			{
				brightChest.SetActive(true);
			}
			else
			{
				cancelImage.enabled = true;
			}
		}
	}

	/// <summary>
	/// The lerp factor is cancelFadeProgress × 0.59, so alpha is 0.59 × min(1, 0.59 × progress). It
	/// reaches 0.59 once progress passes about 1.69, roughly 4.2 seconds at 0.4 per second.
	/// </summary>
	private void FadeInCancelImage()
	{
		if (cancelImage.color.a < 0.59f)
		{
			cancelImage.color = new Color(cancelImage.color.r, cancelImage.color.g, cancelImage.color.b, Mathf.Lerp(0, 0.59f, cancelFadeProgress * 0.59f));
			cancelFadeProgress = cancelFadeProgress + 0.4f * Time.deltaTime;
			Invoke("FadeInCancelImage", Time.deltaTime);
		}
	}

	private void FadeInChestText()
	{
		// With no chest text or no chest slot, the cancel image fades in alongside the text.
		if (chestText.text == string.Empty || !isChestSpace)
		{
			FadeInCancelImage();
		}

		if (chestText.color.a < 1)
		{
			chestText.color = new Color(chestText.color.r, chestText.color.g, chestText.color.b, Mathf.Lerp(0, 1, chestTextFadeProgress));
			chestTextFadeProgress = chestTextFadeProgress + 0.8f * Time.deltaTime;
			Invoke("FadeInChestText", Time.deltaTime);
		}
	}

	/// <summary>
	/// Removes the front flag so the chest behind it shows as it grows.
	/// </summary>
	private void FadeOutFrontFlag()
	{
		if (chestFrontFlag.color.a > 0)
		{
			chestFrontFlag.color = new Color(chestFrontFlag.color.r, chestFrontFlag.color.g, chestFrontFlag.color.b, Mathf.Lerp(1, 0, frontFlagFadeProgress));
			frontFlagFadeProgress = frontFlagFadeProgress + 0.8f * Time.deltaTime;
			Invoke("FadeOutFrontFlag", Time.deltaTime);
		}
	}

	private void GrowChest()
	{	
		// Lerping from the current scale by a growing chestGrowProgress slows down near the target, so
		// the 99% check below is what ends the animation.
		if (parentChest.transform.localScale.x < originalParentChestScale.x * chestGrowAmount)
		{
			parentChest.transform.localScale = new Vector3(
					Mathf.Lerp(parentChest.transform.localScale.x, originalParentChestScale.x * chestGrowAmount, chestGrowProgress),
					Mathf.Lerp(parentChest.transform.localScale.y, originalParentChestScale.y * chestGrowAmount, chestGrowProgress),
					Mathf.Lerp(parentChest.transform.localScale.z, originalParentChestScale.z * chestGrowAmount, chestGrowProgress));
			chestGrowProgress = chestGrowProgress + chestGrowSpeed * Time.deltaTime;
			// The wooden speed of 0.05 gives a lerp factor of only 0.05 after one second. That is
			// why the faster chest types finish sooner.
			Invoke("GrowChest", Time.deltaTime);
		}

		//when chest is big enough, fade button in
		if (parentChest.transform.localScale.x > originalParentChestScale.x * 0.99f * chestGrowAmount)
		{
			FadeInReturnButton();
			returnButton.GetComponent<Button>().onClick.RemoveAllListeners();
			returnButton.GetComponent<Button>().onClick.AddListener(ReturnToMenu);
		}
	}
	
	/// <summary>
	/// Fades at 0.6 per second, about 1.7 seconds, then schedules the automatic return 12 seconds
	/// later.
	/// </summary>
	private void FadeInReturnButton()
	{
		if (returnButtonImage.color.a < 1)
		{
			returnButtonImage.color = new Color(returnButtonImage.color.r, returnButtonImage.color.g, returnButtonImage.color.b, Mathf.Lerp(0, 1, returnButtonFadeProgress));
			returnButtonText.color = new Color(returnButtonText.color.r, returnButtonText.color.g, returnButtonText.color.b, Mathf.Lerp(0, 1, returnButtonFadeProgress));
			returnButtonFadeProgress = returnButtonFadeProgress + 0.6f * Time.deltaTime;
			Invoke("FadeInReturnButton", Time.deltaTime);
		}
		else
		{
			Invoke("ReturnToMenu", 12f);
		}
	}

	/// <summary>
	/// On a win the loop ends once fadeInProgress × 0.9 reaches 1, at about 1.11. The banner then
	/// stands at about 0.56 × 0.62 ≈ 0.35, and JumpToAnimEnd sets it to 0.56.
	/// </summary>
	private void FadeIn()
	{
		if (victoryText.color.a < maxAlpha)
		{
			// The lerp factor is fadeInProgress times the target alpha, so each element reaches its
			// own cap; the loop ends when the title reaches maxAlpha.
			victoryText.color = new Color(victoryText.color.r, victoryText.color.g, victoryText.color.b, Mathf.Lerp(0, maxAlpha, fadeInProgress * maxAlpha));
			winTypeText.color = new Color(winTypeText.color.r, winTypeText.color.g, winTypeText.color.b, Mathf.Lerp(0, 0.95f, fadeInProgress * 0.95f));
			blackBanner.color = new Color(blackBanner.color.r, blackBanner.color.g, blackBanner.color.b, Mathf.Lerp(0, 0.56f, fadeInProgress * 0.56f));
			// The captured flag is only enabled for a flag win, but its alpha rises here for every
			// outcome.
			capturedFlag.color = new Color(capturedFlag.color.r, capturedFlag.color.g, capturedFlag.color.b, Mathf.Lerp(0, 1, fadeInProgress));
			fadeInProgress = fadeInProgress + 0.8f * Time.deltaTime;
			Invoke("FadeIn", Time.deltaTime);
		}
		else
		{
			// These two chains run side by side from this point on.
			FadeInFlag();
			FadeInFrontFlag();
		}
	}

	public void ReturnToMenu()
	{
		// Starts the loading screen. The delay below gives it 1.85 seconds before the scene
		// changes.
		NetworkManager.singleton.GetComponent<createGame>().loadingScreenController.StartingLoad();
		Invoke("ActualReturnToMenu", 1.85f);
	}

	public void ActualReturnToMenu()
	{
		UnitController[] units = FindObjectsOfType<UnitController>();

		// Every UnitController object in the scene is destroyed before leaving.
		foreach (UnitController unit in units)
		{
			Destroy(unit.gameObject);
			print("Destroyed a yunit");
		}

		if (NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
		{
			// The host stops both server and client, while a joined player stops only its client.
			if (isServer)
			{
				NetworkManager.singleton.StopHost();
			}
			else
			{
				NetworkManager.singleton.StopClient();
			}
		}
		
		SceneManager.LoadScene("HunterMenu2");
	}
}
