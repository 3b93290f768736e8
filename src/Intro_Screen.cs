using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

public class HighLighter : MonoBehaviour
{   public GameObject[] TeamSelected;
	public GameObject[] OversSelected;

	void Start()
	{
	}
	public void HighLight()
	{	//HighLightTeams
		if(GameConstants.TeamSelected == 1)
			{
			TeamSelected[0].SetActive(true);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
			}
		else if(GameConstants.TeamSelected == 2)
		{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(true);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}
		else if(GameConstants.TeamSelected == 3)
		{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(true);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}
		else if(GameConstants.TeamSelected == 4)
		{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(true);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}
		else if(GameConstants.TeamSelected == 5)
		{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(true);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}
		else if(GameConstants.TeamSelected == 6)
		{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(true);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(false);
		}
		else if(GameConstants.TeamSelected == 7)
		{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(true);
			TeamSelected[7].SetActive(false);
		}
		else
		{
			TeamSelected[0].SetActive(false);
			TeamSelected[1].SetActive(false);
			TeamSelected[2].SetActive(false);
			TeamSelected[3].SetActive(false);
			TeamSelected[4].SetActive(false);
			TeamSelected[5].SetActive(false);
			TeamSelected[6].SetActive(false);
			TeamSelected[7].SetActive(true);
		}
	
	}
	public void HighLightOvers()
	{
		if(GameConstants.OversSelected == 1)
		{
			OversSelected[0].SetActive(true);
			OversSelected[1].SetActive(false);
			OversSelected[2].SetActive(false);
			OversSelected[3].SetActive(false);
		}
		if(GameConstants.OversSelected == 3)
		{
			OversSelected[0].SetActive(false);
			OversSelected[1].SetActive(true);
			OversSelected[2].SetActive(false);
			OversSelected[3].SetActive(false);
		}
		if(GameConstants.OversSelected == 5)
		{
			OversSelected[0].SetActive(false);
			OversSelected[1].SetActive(false);
			OversSelected[2].SetActive(true);
			OversSelected[3].SetActive(false);
		}
		if(GameConstants.OversSelected == 10)
		{
			OversSelected[0].SetActive(false);
			OversSelected[1].SetActive(false);
			OversSelected[2].SetActive(false);
			OversSelected[3].SetActive(true);
		}
	}

}
public class Intro_Screen : MonoBehaviour
{
	public GameObject UpsPopUp;
	public HighLighter highlight;
	public GTableHighLigh gtable;
	public tk2dSprite NextButton;
	public tk2dSprite[] OverButtons;
	public int SelectedIndex;
    public Transform BuildTeam, IntroScreen;
    public GameObject BackBtn;
    public tk2dSprite BG1;
    int PageIndex;
    public tk2dSpriteCollection PlayerCollection;
    public tk2dSprite Fade;
    public tk2dSprite  PlayerSelect1, PlayerSelect2, PlayerSelect3;
    public tk2dTextMesh Coins_text, CoinsB_text, Tip_text;
    public tk2dTextMesh[] PlayerSelectName;
    public static string SelectedTeamName, SelectedPlayerName;
    bool IsChallengeSelected;
    bool IsExitAsked;

    //Simulation
    public static string[] Fixtures = new string[] { "E_B", "A_N", "S_SA", "I_P", "A_B", "E_N", "P_SA", "I_S","N_B","E_A" ,"I_SA","S_P" };
    public static List<int> CurrentTeamPositions;
    public static List<string> CurrentWinResults;
    public static int IndWinCounter = 0;
    public static int PakWinCounter = 0;
    public static int SLWinCounter = 0;
    public static int SAWinCounter = 0;
    public static int NZWinCounter = 0;
    public static int BAWinCounter = 0;
    public static int EngWinCounter = 0;
    public static int AusWinCounter = 0;
    static Dictionary<string, int> dict;
    public static List<string> Semifinals;

    // Use this for initialization
    void Start()
    {
        if (GameConstants.FirstTimeUser)
        {
            CysaTix.ShowInterstitial();
        }

        GameConstants.MatchesPlayed = 0;
        GameConstants.SelectedTeam = string.Empty;
        Ball.WinCounter = 0;
        Ball.LoseCount = 0;
        Semifinals = new List<string>();
        CurrentTeamPositions = new List<int>();
        CurrentWinResults = new List<string>();

        StartCoroutine("FadingScreen");
        IsChallengeSelected = false;
        PageIndex = 0;
        Invoke("ShowLogin", 0.5f);
    }
    IEnumerator Initialize()
    {
        yield return new WaitForSeconds(2);
        CysaTix.Init();
    }
    void ShowLogin()
    {
        #if UNITY_ANDROID

		CysaTix.GPSSignIn();
		CysaTix.HideBanner();
        #endif
    }
    IEnumerator FadingScreen()
    {
        for (float i = 1f; i> 0; i -= 0.01f)
        {
            Fade.color = new Color(0, 0, 0, i);
            yield return new WaitForSeconds(0.01f);
        }
    }
    void Update()
    {
        CysaTix.HideBannerLevel();
        if (Input.GetKey(KeyCode.Escape))
        {
            if (!IsExitAsked) { IsExitAsked = true;  }
        }
    }
    string TeamIndexes(string Index)
    {   if (Index == "E")
        { return "England"; }
        else if (Index == "I")
        {  return "India";  }
        else if (Index == "SA")
        { return "South Africa";  }
        else if (Index == "S")
        { return "Srilanka"; }
        else if (Index == "A")
        { return "Australia"; }
        else if (Index == "B")
        { return "Bangladesh"; }
        else if (Index == "N")
        { return "New Zealand"; }
        else if (Index == "P")
        { return "Pakistan"; }
        else { return string.Empty; }
    }
	void Btn_CTrophy()
	{
        Time.timeScale = 1; 
        GameConstants.isTournament = true;
        Gameplay.IsAChallenge = false;
		Gameplay.Endless = false;
        GameConstants.MatchesPlayed = 0;
        Tournament.CurrentMatchNo = 0;
        CysaTix.TrackGAEvent("Started","Game", string.Empty);

	    StartCoroutine("ShowSelectTeam");
	}
	void Btn_Endless()
	{
        GameConstants.isTournament = false;
        Gameplay.IsAChallenge = false;
        Gameplay.Endless = true;
        IsChallengeSelected = false;
		SelectedTeamName = "Ind_";
        Loading.ToLoadScreen = "04_Gameplay";
        Application.LoadLevel("06_Loading");
        CysaTix.TrackGAEvent("Started","Endless", string.Empty);
	}
	void Btn_Challenges()
	{   
        Gameplay.Endless = false;
        GameConstants.isTournament = false;
        IsChallengeSelected = true;
        Gameplay.IsAChallenge = true;
        SelectedTeamName = "Ind_";
        CysaTix.TrackGAEvent("Started", "Challenges", string.Empty);
        Loading.ToLoadScreen = "03_Challenges_Screen";
        Application.LoadLevel("06_Loading");
    }
	void Btn_Achievement()
	{
        CysaTix.ShowAchievementUI();
    }
	void Btn_Leaderboards()
	{
        CysaTix.ShowLeaderboardUI();
	}
	public void RateUs()
	{
		Application.OpenURL("market://details?id=com.example.Ctrophy");
	}
	void Help()
	{
        Application.LoadLevel("Tutorial");
	}
	IEnumerator ShowSelectTeam()
	{   CysaTix.ShowBanner();
        BackBtn.SetActive(true);
        PageIndex = 1;
        HOTween.To(BuildTeam, 1.0f,new TweenParms().Prop("localPosition", new Vector3(-4,0,0), true).Ease(EaseType.EaseInOutCirc));
        for (float i = 0.0f; i <= 1; i += 0.05f)
        {
            BG1.color = new Color(BG1.color.r, BG1.color.g, BG1.color.b, i);
            yield return new WaitForSeconds(0.01f);
        }
        BG1.color = new Color(BG1.color.r, BG1.color.g, BG1.color.b, 1);
	}
	void SelectCharacter()
	{
        if (!GameConstants.UpsInstalled)
            UpsPopUp.SetActive(true);
        CysaTix.HideBanner();
		PageIndex = 2;
		PlayerSelect1.transform.localPosition = new Vector3(-0.55f,PlayerSelect1.transform.localPosition.y,PlayerSelect1.transform.localPosition.z);
        HOTween.To(BuildTeam, 1.0f,new TweenParms().Prop("localPosition", new Vector3(-4,0,0), true).Ease(EaseType.EaseInOutCirc));
	}
	void OpenSchedule()
	{
        Loading.ToLoadScreen = "Schedule";
        Application.LoadLevel("06_Loading");
    }
    void SelectTeam(string TeamName)
	{   SelectedIndex = 1;
		SelectedTeamName = TeamName;
		if(TeamName == "Ind_"){GameConstants.TeamSelected = 1; GameConstants.SelectedTeam = "India"; GameConstants.TeamIndex = "I";}
		if(TeamName == "Pak_"){GameConstants.TeamSelected = 2; GameConstants.SelectedTeam = "Pakistan"; GameConstants.TeamIndex = "P";}
		if(TeamName == "SRI"){GameConstants.TeamSelected = 3; GameConstants.SelectedTeam = "Srilanka"; GameConstants.TeamIndex = "S";}
		if(TeamName == "SA_"){GameConstants.TeamSelected = 4; GameConstants.SelectedTeam = "South Africa"; GameConstants.TeamIndex = "SA";}
		if(TeamName == "NZ_"){GameConstants.TeamSelected = 5; GameConstants.SelectedTeam = "New Zealand"; GameConstants.TeamIndex = "N";}
		if(TeamName == "Ban_"){GameConstants.TeamSelected = 6; GameConstants.SelectedTeam = "Bangladesh"; GameConstants.TeamIndex = "B";}
		if(TeamName == "ENG"){GameConstants.TeamSelected = 7; GameConstants.SelectedTeam = "England"; GameConstants.TeamIndex = "E";}
		if(TeamName == "Aus_"){Debug.Log("Australia"); GameConstants.TeamSelected = 8; GameConstants.SelectedTeam = "Australia"; GameConstants.TeamIndex = "A";}
		if(SelectedIndex == 1 ){
			OverButtons[0].gameObject.GetComponent<tk2dButton>().enabled = true;
			OverButtons[1].gameObject.GetComponent<tk2dButton>().enabled = true;
			OverButtons[2].gameObject.GetComponent<tk2dButton>().enabled = true;
			OverButtons[3].gameObject.GetComponent<tk2dButton>().enabled = true;

		}
		gtable.Table();
        StoreResults();
        Finals();
		highlight.HighLight();
		
	}
	public void InstallUPS()
	{	CysaTix.ShowBanner();
		GameConstants.UpsInstalled = true; 
		Application.OpenURL("market://details?id=com.example.UPS");
		UpsPopUp.SetActive(false);
	}
	public void CloseUPSPopUp()
	{	CysaTix.ShowBanner();
		UpsPopUp.SetActive(false);
		Time.timeScale = 1;
	}
	public void Privacy()
	{
		Application.OpenURL("http://privacy.example/index.html");
	}
	public void SelectOvers(string overs)
	{
		PageIndex = 2;
		switch(overs)
		{	case "5-Overs": 
				SelectedIndex = 2;
				GameConstants.OversSelected = 1; 
				break;
			case "10-Overs":
				SelectedIndex = 2;
				GameConstants.OversSelected = 3;
				break;
			case "15-Overs": 
				SelectedIndex = 2;
				GameConstants.OversSelected = 5;
				break;
			case "20-Overs": 
				SelectedIndex = 2;
				GameConstants.OversSelected = 10;
				break;
		}
		highlight.HighLightOvers();
		NextButton.gameObject.SetActive(true);
	}
	void SelectCharacters()
	{
		PageIndex = 3;
		if(GameConstants.isTournament){
			PageIndex = 4;
		}else{
			Loading.ToLoadScreen = "04_Gameplay";
		    Application.LoadLevel("06_Loading");
		}
	}
	IEnumerator BackBtnPressed()
	{
		if(PageIndex == 0)
		{
			BackBtn.SetActive(false);
		}
		if(PageIndex == 1)
		{
			PageIndex = 0;
	        CysaTix.HideBanner();
	        BackBtn.SetActive(false);
			HOTween.To(BuildTeam, 0.3f,new TweenParms().Prop("localPosition", new Vector3(4,0,0), true).Ease(EaseType.EaseInCirc));
            for (float i = 1; i >= 0; i -= 0.05f)
            {
                BG1.color = new Color(BG1.color.r, BG1.color.g, BG1.color.b, i);
                yield return new WaitForSeconds(0.01f);
            }
            BG1.color = new Color(BG1.color.r, BG1.color.g, BG1.color.b,0);
        }
		if(PageIndex == 2)
		{	PageIndex = 1;
			HOTween.To(BuildTeam, 1f,new TweenParms().Prop("localPosition", new Vector3(4,0,0), true).Ease(EaseType.EaseInOutCirc));
		}
	}

    void Finals()
    {   AusWinCounter = 0;
        BAWinCounter = 0;
        EngWinCounter = 0;
        IndWinCounter = 0;
        NZWinCounter = 0;
        PakWinCounter = 0;
        SAWinCounter = 0;
        SLWinCounter = 0;
        for (int i = 0;i < CurrentWinResults.Count;i++)
        {
            if(GameConstants.SelectedTeam != CurrentWinResults[i])
            {
                if (CurrentWinResults[i] == "India" )
                {
                    IndWinCounter++;
                }
                else if(CurrentWinResults[i] == "Pakistan")
                {
                    PakWinCounter++;
                }
                else if (CurrentWinResults[i] == "Srilanka")
                {
                    SLWinCounter++;
                }
                else if (CurrentWinResults[i] == "South Africa")
                {
                    SAWinCounter++;
                }
                else if (CurrentWinResults[i] == "New Zealand")
                {
                    NZWinCounter++;
                }
                else if(CurrentWinResults[i] == "Bangladesh")
                {
                    BAWinCounter++;
                }
                else if(CurrentWinResults[i] == "England")
                {
                    EngWinCounter++;
                }
                else if(CurrentWinResults[i] == "Australia")
                {
                    AusWinCounter++;
                }
            }
        }
        Semifinals.Clear();
        if (AusWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("Australia");}
        if (BAWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("Bangladesh");}
        if (EngWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("England");}
        if (IndWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("India");}
        if (NZWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("New Zealand");}
        if (PakWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("Pakistan");}
        if (SAWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("South Africa");}
        if (SLWinCounter == 3 && Semifinals.Count < 3)
        {Semifinals.Add("Sri Lanka");}
        if (AusWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("Australia");}
        if (BAWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("Bangladesh");}
        if (EngWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("England");}
        if (IndWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("India");}
        if (NZWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("New Zealand");}
        if (PakWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("Pakistan");}
        if (SAWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("South Africa");}
        if (SLWinCounter == 2 && Semifinals.Count < 3)
        {Semifinals.Add("Sri Lanka");}
        if (AusWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("Australia");}
        if (BAWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("Bangladesh");}
        if (EngWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("England");}
        if (IndWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("India");}
        if (NZWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("New Zealand");}
        if (PakWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("Pakistan");}
        if (SAWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("South Africa");}
        if (SLWinCounter == 1 && Semifinals.Count < 3)
        {Semifinals.Add("Sri Lanka");}
        for (int i = 0; i < Semifinals.Count; i++)
        {
            Debug.Log(Semifinals[i]);
        }
    }

    void StoreResults()
    {   CurrentTeamPositions.Clear();
        CurrentWinResults.Clear();
        for (int i =0; i <Fixtures.Length;i++)
        {
            string[] Split = Fixtures[i].Split('_');
            if(GameConstants.TeamIndex == Split[0] || GameConstants.TeamIndex == Split[1])
            {   
                CurrentTeamPositions.Add(i);

            }
        }
         int Counter =0;
         bool isLoop = false;

        for (int i = 0; i < Fixtures.Length; i++)
        {
            if(!isLoop && i == CurrentTeamPositions[Counter])
            {
                CurrentWinResults.Add(TeamIndexes(GameConstants.TeamIndex));
                Counter++;
                if(Counter >= CurrentTeamPositions.Count)
                {   isLoop = true;  }
            }
            else
            {   string[] Split = Fixtures[i].Split('_');
                CurrentWinResults.Add(TeamIndexes(Split[UnityEngine.Random.Range(0,2)]));
            }
        }
    }
    
    }
