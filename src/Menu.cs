/*
 * Draws the start menu at a fixed 1200 by 1980 layout scaled to the screen, with buttons for play,
 * rating, achievements and credits, plus a music toggle and a promotional banner. Start restores
 * the music setting and the saved best score and selects the social platform used for sign-in and
 * achievements. The Achievements button either signs in first, with OnAuthCB then loading and
 * showing the achievements, or shows them and re-reports every milestone the best score has
 * reached. GUIEnabled gates all drawing and is turned off when play starts.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	private int highScore;
	public GUISkin myGUI;
	public Texture2D myTexture;
	public Texture2D musicTexture;
	public Texture2D musicTextureOff;
	private Texture2D musicTextureToggle;
	private bool isQuitting = false;
	private float boxWidth;
	private float boxHeight;
	private float boxposWidth;
	private float boxposHeight;
	private float buttonHeight, buttonposHeight;
	private int musicOn;

	/// <summary>
	/// While false, OnGUI only sets the skin and the matrix and draws nothing.
	/// </summary>
	private bool GUIEnabled = true;

	private float native_width = 1200;
  	private float native_height = 1980;

  	private Rect scoreBox;
  	public Texture2D shooTexture;

	// Use this for initialization
	void Start () {
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        boxWidth = native_width/2;
        boxHeight = 750;
        boxposWidth = native_width/4;
        boxposHeight = native_height/3;
        buttonHeight = 200;
        buttonposHeight = boxposHeight + 85;

		musicOn = PlayerPrefs.GetInt("isMusic");

		if(musicOn == 0)
		{
			musicTextureToggle = musicTextureOff;
		}
		else {
			musicOn = 1;
			musicTextureToggle = musicTexture;
		}

		// Every Social call after this goes through this platform, including the calls made from
		// GameController.
		Social.Active = new UnityEngine.SocialPlatforms.GPGSocial();

		highScore = PlayerPrefs.GetInt("Highscore");
	}
	
	void OnGUI () {
		GUI.skin = myGUI;

		float rx = Screen.width / native_width;
	    float ry = Screen.height / native_height;
	    
	    Vector3 scale = new Vector3(rx, ry, 1.0f);

	    GUI.matrix = Matrix4x4.TRS(new Vector3(scale.x, scale.y, 0), Quaternion.identity, scale);

		if(GUIEnabled)
		{
		GUI.DrawTexture(new Rect(0,0,native_width,native_height), myTexture);
		GUI.Box (new Rect (boxposWidth,boxposHeight, boxWidth, boxHeight),"");

		Rect musicRect = new Rect(native_width - 200 ,100 , 125, 125);

		GUI.DrawTexture(musicRect,musicTextureToggle);

			// An invisible button over the music texture. It flips between 0 and 1 and saves the
			// choice at once, so later reads see it.
			if(GUI.Button(musicRect, "on", new GUIStyle()))
			{
				if(musicOn == 1)
					{
						musicTextureToggle = musicTextureOff;
						musicOn = 0;
						PlayerPrefs.SetInt("isMusic", musicOn);
						Debug.Log("mute");
					}
					else if(musicOn == 0 )
					{
						musicTextureToggle = musicTexture;
						musicOn = 1;
						PlayerPrefs.SetInt("isMusic", musicOn);
						Debug.Log("unmute");
					}
			}

		if(GUI.Button (new Rect (boxposWidth+20,buttonposHeight, boxWidth-40, buttonHeight),"Play"))
		{
			// Drawing stops before the scene changes, so no menu buttons appear during the load.
			GUIEnabled = false;
            Application.LoadLevel ("MainScene");
		}
	
		if(GUI.Button (new Rect (boxposWidth+20,buttonposHeight + 150, boxWidth-40, buttonHeight),"Rate Game"))
		{
		Application.OpenURL("market://details?id=com.MelneTo.BouncyNinja");
		}

		if(GUI.Button (new Rect (boxposWidth+20,buttonposHeight + 300, boxWidth-40, buttonHeight),"Achievements"))
		{
			if(!Social.localUser.authenticated)
			{
				Social.localUser.Authenticate(OnAuthCB);
			} 
			else
			{
				Social.ShowAchievementsUI();

				// Catches up achievements missed while the player was signed out. For example, a
				// best score of 30 reports the milestones for 1, 10 and 25.
				if(highScore >= 1)
					Social.ReportProgress("CgkIhKiJ9toKEAIQAg", 100.0f, OnUnlockAC); //1
				if(highScore >= 10)
					Social.ReportProgress("CgkIhKiJ9toKEAIQBA", 100.0f, OnUnlockAC); //10
				if(highScore >= 25)
					Social.ReportProgress("CgkIhKiJ9toKEAIQBQ", 100.0f, OnUnlockAC); //25
				if(highScore >= 50)
					Social.ReportProgress("CgkIhKiJ9toKEAIQBg", 100.0f, OnUnlockAC); //50
				if(highScore >= 100)
					Social.ReportProgress("CgkIhKiJ9toKEAIQBw", 100.0f, OnUnlockAC); //100
				if(highScore >= 250)
					Social.ReportProgress("CgkIhKiJ9toKEAIQCA", 100.0f, OnUnlockAC); //250
				if(highScore >= 1000)
					Social.ReportProgress("CgkIhKiJ9toKEAIQCQ", 100.0f, OnUnlockAC); //1000
			}
		}

		if(GUI.Button (new Rect (boxposWidth+20,buttonposHeight + 450, boxWidth-40, buttonHeight),"Credits"))
		{
			Application.LoadLevel("Credits");
		}

		if (Input.GetKeyDown ("escape"))
        {
             isQuitting = true;
        }

        

  
        // Drawn after the menu in the same OnGUI call, so this dialog appears on top of it until
        // the player picks Exit or Return.
        if(isQuitting)
        {
        	GUI.DrawTexture(new Rect(0,0,native_width,native_height), myTexture);
		GUI.Box(new Rect(150,300,900,300),"Are you sure you want to exit?");
		if(GUI.Button(new Rect(200,330,400,300),"Exit"))
		{
			Application.Quit();
			Debug.Log("has quit");
		}
		if(GUI.Button(new Rect(600,330,400,300),"Return"))
		{
			isQuitting = false;
		}
		} 

		GUIStyle noStyle = new GUIStyle();

		// Spans y 1670 to 1970, which fits within the 1980 native height; the empty style shows
		// only the banner texture.
		scoreBox = new Rect(0, 1670, native_width, 300);

			if (GUI.Button (scoreBox, shooTexture, noStyle))
			{
			Application.OpenURL("market://details?id=com.melneto.expertshooting");
			}
		}



	}

	/// <summary>
	/// Runs when the sign-in started by the Achievements button finishes. Unlike the signed-in
	/// path, it reports no milestones.
	/// </summary>
	private void OnAuthCB(bool result)
	{
	Debug.Log("GPGUI: Got Login Response: " + result );
	Social.LoadAchievements(OnLoadAC);
	Social.LoadAchievementDescriptions(OnLoadACDesc);
	Social.ShowAchievementsUI();
	} 


	public void OnLoadAC(UnityEngine.SocialPlatforms.IAchievement[] achievements) 
	{
	    Debug.Log("GPGUI: Loaded Achievements: " + achievements.Length + "");
	}

	public void OnLoadACDesc(UnityEngine.SocialPlatforms.IAchievementDescription[] acDesc) 
	{
	    Debug.Log("GPGUI: Loaded Achievement Description: " + acDesc.Length + "");
	}

public void OnUnlockAC(bool result) 
	{ 
		Debug.Log("GPGUI: OnUnlockAC " + result); 
	}


	/// <summary>
	/// Lets other scripts turn the menu drawing back on after it was switched off.
	/// </summary>
	public void EnableGUI()
	{
		GUIEnabled = true;
	}

	public void DisableGUI()
	{
		GUIEnabled = false;
	}

	public bool GetGUIState()
	{
		return GUIEnabled;
	}
}
