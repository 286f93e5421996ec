#region StarInfoComponents


using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Responsible for generating the 3 pieces of text used in the star info UI. Using
/// the goals and level data, it compiles them into text descriptions.
/// </summary>
public class UIStarComponentTextGenerator
{
	/// <summary>
	/// Default constructor
	/// </summary>
	public UIStarComponentTextGenerator()
	{}

	/// <summary>
	/// Generate the text using the "closest" goal, and the goals set out in the level data. Whichever makes the
	/// most sense to show goes in as text.
	/// </summary>
	/// <param name="pGoals">The list of goals associated with the star</param>
	/// <param name="pClosest">The "closest" goal to completion</param>
	/// <param name="pStarGoal">The goal set out for the star</param>
	/// <returns>String representation for the star</returns>
	public string GenerateText(List<StatisticsDataTypes.StatisticData> pGoals, List<StatisticsDataTypes.StatisticData> pClosest, AllLevelData.Goal pStarGoal)
	{
		//Retrieve all goal info
		//Star generic type
		string strType			= pGoals[0].strType;

		//These use generic format
		int iInput;
		// Unknown type names fall to default and show the level's description.
		switch(strType)
		{
			//Formatted
			case "LevelComplete":
				return "Complete";
			case "ScoreAchieved":
				//Clamping it helps with level editor tests
				int iScoreClosest	= 0;
				// A DummyStatistic means no progress yet, so the full goal is shown.
				if(!(pClosest[0] is StatisticsDataTypes.DummyStatistic))
				{
					iScoreClosest = (pClosest[0] as StatisticsDataTypes.ScoreAchieved).iScore;
				}
				// Remaining score is clamped at 0: goal 500 with 650 reached shows "Score 0".
				int iScore			= System.Math.Max(0, (pGoals[0] as StatisticsDataTypes.ScoreAchieved).iScore - iScoreClosest);
				return "Score " + iScore;

			case "CastleHealth":
				int iHealth			= (pGoals[0] as StatisticsDataTypes.CastleHealth).iHealth;
				return "Health " + iHealth + "%";

			case "ComboAchieved":
				int iCombo			= (pGoals[0] as StatisticsDataTypes.ComboReached).iCombo;
				return iCombo + "x Combo";

			//Backup
			case "CastleHits":
				// Uses the in-game description, not the general description.
				return pStarGoal.strInGameDescription;

			//Generic format
			case "WeaponFired":
				// Builds one entry per weapon, for example "Spears 3 Arrows 5 ", with a trailing
				// space.
				StringBuilder pBuilder = new StringBuilder();

				//Whether to retatin the description at the end
				bool bRetain = false;

				//Go through all the weapons of the goals
				for(int i = 0; i < pGoals.Count; ++i)
				{
					//Retrieve the goal value
					StatisticsDataTypes.WeaponFired pCastle	= pGoals[i] as StatisticsDataTypes.WeaponFired;
					// Weapons with no required amount are skipped.
					iInput									= pCastle.iFiredAmount;
					if(iInput <= 0)
					{
						continue;
					}

					//Retrieve the closest value to achievement
					int iClosest = 0;
					// pClosest must be at least as long as pGoals, since it is indexed by i.
					if(!(pClosest[i] is StatisticsDataTypes.DummyStatistic))
					{
						iClosest = (pClosest[i] as StatisticsDataTypes.WeaponFired).iFiredAmount;
					}

					//Modify the amount needed. Starts at the goal value. Substract the achieved progress
					int iResult = System.Math.Max(0, iInput - iClosest);

					//Append the type of weapon
					pBuilder.Append(pCastle.strWeaponType);
					pBuilder.Append("s ");
					//Append the amount needed
					pBuilder.Append(iResult);
					pBuilder.Append(" ");

					//Check whether the data needs to be retained if the goals are met. 
					if((pGoals[i] as StatisticsDataTypes.WeaponFired).bRetainDescription)
					{
						// One retaining goal makes the whole text fall back to the description.
						bRetain = true;
					}
				}

				//Retain description
				if(bRetain || pBuilder.Length == 0)
				{
					return pStarGoal.strDescription;
				}

				return pBuilder.ToString();

			//Formatted
			case "TimePassed":
				//If the player doesnt have the stat they are just starting
				float fClosest			= 0f;
				if(!(pClosest[0] is StatisticsDataTypes.DummyStatistic))
				{
					fClosest = (pClosest[0] as StatisticsDataTypes.TimePassed).fTimePassed;
				}
				// Goal 30.0 with 12.5 done shows "17.5".
				float fTimeNeeded		= System.Math.Max(0f, (pGoals[0] as StatisticsDataTypes.TimePassed).fTimePassed - fClosest);
				return fTimeNeeded.ToString("0.0");

			case "CoinCollection":
				int iCoinClosest		= 0;
				if(!(pClosest[0] is StatisticsDataTypes.DummyStatistic))
				{
					iCoinClosest = (pClosest[0] as StatisticsDataTypes.CoinsCollected).iCoinsNeeded;
				}
				int iCoinNeeded			= System.Math.Max(0, (pGoals[0] as StatisticsDataTypes.CoinsCollected).iCoinsNeeded - iCoinClosest);
				return "Coins " + iCoinNeeded;

			case "TorchesExtinguished":
				int iTorchClosest		= 0;
				if(!(pClosest[0] is StatisticsDataTypes.DummyStatistic))
				{
					iTorchClosest = (pClosest[0] as StatisticsDataTypes.TorchesExtinguished).iTorches;
				}
					
				// Remaining torches never go below 0.
				int iTorch				= System.Math.Max(0, (pGoals[0] as StatisticsDataTypes.TorchesExtinguished).iTorches - iTorchClosest);
				return ""+iTorch+" Torches left";

			case "DwarfHogKnockOff":
				int iHogClosest		= 0;
				if(!(pClosest[0] is StatisticsDataTypes.DummyStatistic))
				{
					iHogClosest = (pClosest[0] as StatisticsDataTypes.HogDwarfKnockOff).iKnockedOff;
				}

				int iHog			= System.Math.Max(0, (pGoals[0] as StatisticsDataTypes.HogDwarfKnockOff).iKnockedOff - iHogClosest);
				return ""+iHog+" Dwarves on Hogs";

			case "Accuracy":
				float fAccuracyClosest = 0f;
				if(!(pClosest[0] is StatisticsDataTypes.DummyStatistic))
				{
					StatisticsDataTypes.Accuracy pAccuracy = (pClosest[0] as StatisticsDataTypes.Accuracy);

					//Prevent divide by zero. Avoid quick save loading bugs
					if(pAccuracy.iHits > 0)
					{
						// Hits over total shots; 3 hits and 1 miss give 75%, and zero hits leave 0
						// so nothing divides by zero.
						fAccuracyClosest = (float)(pAccuracy.iHits) / (float)(pAccuracy.iHits + pAccuracy.iMisses);
						fAccuracyClosest *= 100f;
					}
				}

				// The goal's accuracy percentage is read from iHits, and the text becomes
				// "Accuracy 75% - 90%".
				int iAccuracy		= System.Math.Max(0, (pGoals[0] as StatisticsDataTypes.Accuracy).iHits);

				return "Accuracy " + Mathf.RoundToInt(fAccuracyClosest) + "% - " + iAccuracy+"%";

			default:
				return pStarGoal.strDescription;
		}
	}
}



/// <summary>
/// Star info component. Decides when to show, hide and what to show in the UI for raw information about a players
/// progress towards a goal.
/// </summary>
public class UIStarInfoComponent : UIComponent
{
	//Start with only one star showing. Dont need to broadcast iteration amount,
	//it will always be three
	private const int NO_OF_STARS = 3;

	//Amount of time the star info UI should stay open after appearing. 
	private const int VISIBLE_TIME = 5;

	/// <summary>
	/// Pairs each star's animator with its text.
	/// </summary>
	public class StarInfoUI
	{
		public Animator		pStar;
		public Text			pText;

		public StarInfoUI(Animator pStar, Text pText)
		{
			this.pStar = pStar;
			this.pText = pText;
		}
	};

	//Star container pieces, need to set text object on this
	private StarInfoUI[]							m_pStarContainers;

	//Current star info
	private StarSystemController					m_pCurrentStars;

	//Star goals
	List<AllLevelData.Goal>							m_pStarGoals;

	private Animator								m_pAnim;

	//Text generatgpr
	private UIStarComponentTextGenerator			m_pTextGen;

	private UIStarInfoInput							m_pInput;

	private float									m_fTimeUntilHide;

	/// <summary>
	/// Sets up the component, only loads in one line.
	/// </summary>
	public UIStarInfoComponent()
	{
		// Camera.main must carry a StarSystemController, or this throws.
		m_pCurrentStars					= Camera.main.GetComponent<StarSystemController>();

		//Give it the goals and string
		//Goal counter should be initiated by a level that has star info shown/is needed
		//Goal counter is complex, starts initialising atthe start of the level so should be ready by the 
		//time the player looks at the star ui
		//Generates the needed text pieces in the ui	
		m_pTextGen						= new UIStarComponentTextGenerator();

		m_pInput						= UIStarInputResourceLocator.GetInput();
		// Subscribed before the UI exists, but the input only fires from Update later.
		m_pInput.Toggle					+= ToggleShow;


		//Get the text container and prepare
		GameObject pUICanvas			= GameObject.Find("UI");
		Transform pStarInfoContainer	= pUICanvas.transform.FindChild("UIContainer/StarInfo/StarInfo");
		SetUpAndEnableUI(pStarInfoContainer);


		//Grab the current level goals
		int				iLevelID		= Singleton<LevelData>.Instance.GetLevelToLoadID();
		List<AllLevelData.Level> pLevels	= AllLevelData.GetInstance().GetData();

		// Star goals must line up by index with the three stars in Update.
		m_pStarGoals					= pLevels[iLevelID].pSubGoals;
	}

	/// <summary>
	/// Gets access to the star ui, sets it up and enables it.
	/// </summary>
	/// <param name="pStarInfoContainer">The star UI transform</param>
	private void SetUpAndEnableUI(Transform pStarInfoContainer)
	{
		//Get the stars
		m_pStarContainers						= new StarInfoUI[NO_OF_STARS];
		m_pStarContainers[0] 					= new StarInfoUI
		(
			pStarInfoContainer.FindChild("Star1/Star").GetComponent<Animator>(),
			pStarInfoContainer.FindChild("Star1/Text").GetComponent<Text>()
		);
		m_pStarContainers[1] 					= new StarInfoUI
		(
			pStarInfoContainer.FindChild("Star2/Star").GetComponent<Animator>(),
			pStarInfoContainer.FindChild("Star2/Text").GetComponent<Text>()
		);
		m_pStarContainers[2] 					= new StarInfoUI
		(
			pStarInfoContainer.FindChild("Star3/Star").GetComponent<Animator>(),
			pStarInfoContainer.FindChild("Star3/Text").GetComponent<Text>()
		);

		// The parent is enabled too, so the star info becomes visible.
		pStarInfoContainer.parent.gameObject.SetActive(true);

		m_pAnim = pStarInfoContainer.GetComponent<Animator>();

		Button pPullDownButton				= pStarInfoContainer.FindChild("PullDown").GetComponent<Button>();
		pPullDownButton.onClick.AddListener
		(
			() =>
			{ 
				ToggleShow();
			}
		);
	}

	/// <summary>
	/// Update the star info text.
	/// </summary>
	/// <param name="fDelta">Delta time</param>
	public override void Update (float fDelta)
	{
		// Text is rebuilt every frame whether or not the panel is open.
		for(int i = 0; i < NO_OF_STARS; ++i)
		{
			//Goal
			List<StatisticsDataTypes.StatisticData> pStat	= m_pCurrentStars.GetStatGoals(i);

			StarSystemController.StarData pData	= m_pCurrentStars.GetStarDataAtIndex(i);

			//Star closest progress
			List<StatisticsDataTypes.StatisticData>	pClose	= pData.pClosestStats;

			//Star achieved checker
			bool bAchieved									= pData.bAchieved;

			//Show the star if its achieved
			m_pStarContainers[i].pStar.SetBool("bShow", bAchieved);

			//Set the text
			m_pStarContainers[i].pText.text					= m_pTextGen.GenerateText(pStat, pClose, m_pStarGoals[i]);
		}

		// Counts down only after a show or toggle; at 0 or below it stays idle.
		if(m_fTimeUntilHide > 0f)
		{
			// Time.deltaTime is used, so a faster game speed hides the panel sooner.
			m_fTimeUntilHide -= Time.deltaTime;
			if(m_fTimeUntilHide <= 0f)
			{
				Hide();
			}
		}

		// Input runs after the timer, so a toggle this frame resets it for next frame.
		m_pInput.Update(Time.deltaTime);
	}

	public void ToggleShow()
	{
		bool bShow = m_pAnim.GetBool("bShow");
		m_pAnim.SetBool("bShow", !bShow);
		// The timer restarts even when the toggle is closing the panel; Hide then runs again
		// later.
		m_fTimeUntilHide = VISIBLE_TIME;
	}

	public void Show()
	{
		m_pAnim.SetBool("bShow", true);
		m_fTimeUntilHide = VISIBLE_TIME;
	}

	public void Hide()
	{
		m_pAnim.SetBool("bShow", false);
	}

	///<Inherited>
	public override void OnHide()
	{
		// Hide leaves the timer as is.
		Hide();
	}
}
#endregion
