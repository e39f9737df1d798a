/*
 * Runs one round of the game: it keeps the score, saves the best score, a death count and the
 * music setting in PlayerPrefs, and draws the game-over menu. The static score is reset in Start
 * and raised through AddScore, which also refreshes the labels and reports milestone achievements;
 * PillarController reads it every frame. GameOver sets the gameOver flag, which makes OnGUI draw
 * the restart, rate, share and leaderboard buttons and makes Update fade the music out. The social
 * callbacks finish the sign-in, score and achievement calls, which complete later.
 */
using UnityEngine;
using Facebook;
using Facebook.MiniJSON;

public class GameController : MonoBehaviour {

	public GUIText scoreText;
	public GUIText gameOverText;
	public GUIText restartText;
	public GUIText highScoreText;
	public GUIText sessionScoreText;
	public GUIText maxScoreText;
	public GUITexture blackBackground;

	[HideInInspector]
	public static int score;
	
	private int highScore;
	public Texture2D myTexture;
	private bool gameOver;
	private bool restart;
	private Menu currentMenu;
	public GUISkin myGUI;
	private float boxWidth;
	private float boxHeight;
	private float boxposWidth;
	private float boxposHeight;
	private float buttonHeight, buttonposHeight;
	private int deathCounter;
	private int musicOn;
	public Texture2D musicTexture;
	public Texture2D musicTextureOff;
	private Texture2D musicTextureToggle;

	private float native_width = 1200;
  	private float native_height = 1980;
  	private string lastResponse = string.Empty;
  	private bool isInit;

  	private string scoreLeaderboard = "CgkIhKiJ9toKEAIQAA";
  	/// <summary>
  	/// Per-instance flags so that each milestone is reported at most once per round; they start at
  	/// 0 and are never saved.
  	/// </summary>
  	private int unlockedAC_1, unlockedAC_10, unlockedAC_25, unlockedAC_50, unlockedAC_100, unlockedAC_250, unlockedAC_1000;

	    // Use this for initialization
	    void Start () {
	    	HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
	    	FB.Init(OnInitComplete, OnHideUnity); 

	   	deathCounter = PlayerPrefs.GetInt("Dcounter");
	        	
	        boxWidth = Screen.width/3;
	        boxHeight = Screen.height/4+10;
	        boxposWidth = Screen.width/3;
	        boxposHeight = Screen.height/3;
	        buttonHeight = 80;


	        blackBackground.enabled = false;

	        // These native-layout values replace the screen-based ones above, and OnGUI uses them.
	        // For example, boxposWidth is 300, boxWidth 600, boxposHeight 660 and buttonposHeight
	        // 735, so the four buttons start at 735, 885, 1035 and 1185 inside a box that runs
	        // from 660 to 1390.
	        boxWidth = native_width/2;
	        boxHeight = 730;
	        boxposWidth = native_width/4;
	        boxposHeight = native_height/3;
	        buttonHeight = 200;
	        buttonposHeight = boxposHeight + 75;

	        musicOn = PlayerPrefs.GetInt("isMusic");

		// GetInt returns 0 for a missing key, so on a first run the music stays muted until the
		// player turns it on.
		if(musicOn == 0)
		{
			musicTextureToggle = musicTextureOff;
		}
		else {
			musicOn = 1;
			musicTextureToggle = musicTexture;
		}

		if(musicOn == 1)
		audio.Play();

		gameOver = false;
		restart = false;
		gameOverText.text = "";
		scoreText.text = "Score: ";
		restartText.text = "";
		score = 0;
		sessionScoreText.enabled = false;
		maxScoreText.enabled = false;
		highScore = PlayerPrefs.GetInt("Highscore");
		UpdateScore();

		GameObject menuObject = GameObject.FindWithTag ("Menu");
		if (menuObject != null) {
			currentMenu = menuObject.GetComponent <Menu>();
		}
		if (currentMenu == null) {
			Debug.Log ("Cannot find 'GameController' script");
		}
	    }

	private void OnInitComplete()
	    {
	      Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
	      isInit = true;
	    }

	    private void OnHideUnity(bool isGameShown)
	    {
	      Debug.Log("Is game showing? " + isGameShown);
	    }

	    /// <summary>
	    /// Stores the login outcome as text. An error is checked before the login state, and a call
	    /// with no error but no login counts as a cancel.
	    /// </summary>
	    private void LoginCallback(FBResult result)
	    {
	      if (result.Error != null)
	      {
	        lastResponse = "Error Response:\n" + result.Error;
	      }
	      else if (!FB.IsLoggedIn)
	      {
	        lastResponse = "Login cancelled by Player";
	      }
	      else
	      {
	        lastResponse = "Login was successful!";
	      }
	    }

	    void OnGUI() {

	    GUI.skin = myGUI;

	    if (Input.GetKeyDown("escape")) {
                     
	        Application.LoadLevel("StartMenu");
	    }
    	
	    // Scale factors from the native layout to the real screen. On a 600 by 990 screen both are
	    // 0.5, so a button at x 320 is drawn at x 160.
	    float rx = Screen.width / native_width;
    	    float ry = Screen.height / native_height;
    
    	    Vector3 scale = new Vector3(rx, ry, 1.0f);

	    GUI.matrix = Matrix4x4.TRS(new Vector3(scale.x, scale.y, 0),Quaternion.identity, scale);
	        if(gameOver == true)
	        {
				GUI.Box(new Rect(boxposWidth,boxposHeight, boxWidth, boxHeight),"");


			Rect musicRect = new Rect(native_width - 200 ,100 , 125, 125);

			GUI.DrawTexture(musicRect,musicTextureToggle);

				// The empty GUIStyle makes this button invisible, so the texture drawn just before
				// it shows through while the rectangle still takes clicks. The toggle saves the
				// choice but does not start or stop the audio here.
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
			

	         	if(GUI.Button(new Rect(boxposWidth+20,buttonposHeight, boxWidth-40, buttonHeight),"Restart"))
	            	{
	               		Application.LoadLevel (Application.loadedLevel);
							AdvertisementHandler.HideAds();
	            	}

	            	if(GUI.Button(new Rect(boxposWidth+20,buttonposHeight + 150, boxWidth-40, buttonHeight),"Rate Game"))
	            	{
	              		Application.OpenURL("market://details?id=com.MelneTo.BouncyNinja");
	            	}


	            	if(GUI.Button(new Rect(boxposWidth+20,buttonposHeight + 300,boxWidth-40, buttonHeight),"Share Score"))
	            	{
	             	// FB.Login reports back through LoginCallback; in both branches the feed
	             	// dialog is opened during this same click.
	             	if (!FB.IsLoggedIn)
	             	{
	                	FB.Login("email,publish_actions", LoginCallback);
			
				string message = "My ninja bounced "+score+" times! How long can you keep him alive?";

				FB.Feed(
				link: "www.play.google.com/store/apps/details?id=com.MelneTo.BouncyNinja",
				linkName: "Checkout my Bouncy Ninja skills!",
				linkCaption: message,
				picture: "www.ninja-images.example/Public/ninja512.png"
				);
	             	}

	             	if (FB.IsLoggedIn)
	             	{
	                	FbDebug.Log("Shared");
if(Social.localUser.authenticated)
{
	Social.ReportProgress("CgkIhKiJ9toKEAIQCg", 100.0f, OnUnlockAC);
}
				string message = "My ninja bounced "+score+" times! How long can you keep him alive?";

				FB.Feed(
				link: "www.play.google.com/store/apps/details?id=com.MelneTo.BouncyNinja",
				linkName: "Checkout my Bouncy Ninja skills!",
				linkCaption: message,
				picture: "www.ninja-images.example/Public/ninja512.png"
				);
	             	}

	            	}

	            	if(GUI.Button(new Rect(boxposWidth+20,buttonposHeight + 450,boxWidth-40, buttonHeight),"Leaderboards"))
	            	{
	            			
		            	// Authenticate is asynchronous; its callback reports the score and shows the leaderboard.
		            	if(!Social.localUser.authenticated)
					{
						Social.localUser.Authenticate(OnAuthCB);
					} 
					else
					{
						// This submits the saved best score, not the score of the current round.
						Social.ReportScore( highScore, scoreLeaderboard, OnSubmitScore );
						NerdGPG.Instance().showLeaderBoards(scoreLeaderboard);
					}
				}

				if (Input.GetKeyDown ("escape"))
				 {  
				 	Application.LoadLevel (Application.loadedLevel);
							AdvertisementHandler.HideAds();
				}   

	  }
	}

	void Update()
	{
		if(gameOver)
		{
		// Fades the music after game over. At 0.4 per second, full volume reaches silence in about
		// 2.5 seconds.
		audio.volume -= 0.4f*Time.deltaTime;
		}
	}

/// <summary>
/// Adds to the shared score and refreshes the labels, then reports an achievement when the new
/// score equals exactly 1, 10, 25, 50, 100, 250 or 1000. Because the test is equality, a jump past
/// a threshold, such as 9 plus 2, skips it. Menu's Achievements button later re-reports milestones
/// from the saved best score.
/// </summary>
public void AddScore(int newScoreValue)
{
    score += newScoreValue;
    UpdateScore();

	// While the player is signed out, nothing is reported or flagged, and this method never
	// retries a milestone reached in that state.
	if(Social.localUser.authenticated)
	{
		if(score == 1 && unlockedAC_1 == 0)
		{
			unlockedAC_1 = 1;
			Social.ReportProgress("CgkIhKiJ9toKEAIQAg", 100.0f, OnUnlockAC);
		}

		if(score == 10 && unlockedAC_10 == 0)
		{
			unlockedAC_10 = 1;
			Social.ReportProgress("CgkIhKiJ9toKEAIQBA", 100.0f, OnUnlockAC);
		}

		if(score == 25 && unlockedAC_25 == 0)
		{
			unlockedAC_25 = 1;
			Social.ReportProgress("CgkIhKiJ9toKEAIQBQ", 100.0f, OnUnlockAC);
		}

		if(score == 50 && unlockedAC_50 == 0)
		{
			unlockedAC_50 = 1;
			Social.ReportProgress("CgkIhKiJ9toKEAIQBg", 100.0f, OnUnlockAC);
		}

		if(score == 100 && unlockedAC_100 == 0)
		{
			unlockedAC_100 = 1;
			Social.ReportProgress("CgkIhKiJ9toKEAIQBw", 100.0f, OnUnlockAC);
		}

		if(score == 250 && unlockedAC_250 == 0)
		{
			unlockedAC_250 = 1;
			Social.ReportProgress("CgkIhKiJ9toKEAIQCA", 100.0f, OnUnlockAC);
		}

		if(score == 1000 && unlockedAC_1000 == 0)
		{
			unlockedAC_1000 = 1;
			Social.ReportProgress("CgkIhKiJ9toKEAIQCQ", 100.0f, OnUnlockAC);
		}
	}

}

	


	/// <summary>
	/// The best score is written to PlayerPrefs as soon as it is beaten; the PlayerPrefs.Save call
	/// in GameOver writes it to disk.
	/// </summary>
	void UpdateScore () {
	  scoreText.text = "" + score;
	  if (score > highScore) {
		highScore = score;
		PlayerPrefs.SetInt("Highscore", highScore);
	  }
	  highScoreText.text = "BEST "+highScore;
	}

	public void GameOver () {

		deathCounter++;
					PlayerPrefs.SetInt("Dcounter",deathCounter);

		// Shows an interstitial on every fifth death: the 5th, 10th, 15th and so on.
		if(deathCounter > 2 && deathCounter%5 == 0)
		{
			HZInterstitialAd.show("default");
		}

	    blackBackground.enabled = true;
		gameOverText.text = "Game Over";
		gameOver = true;
		scoreText.enabled = false;
		sessionScoreText.enabled = true;
		maxScoreText.enabled = true;

		sessionScoreText.text = "CURRENT  "+score;
		maxScoreText.text = "BEST  "+highScore;
		AdvertisementHandler.ShowAds();
		PlayerPrefs.Save();

	}

	public void OnUnlockAC(bool result) 
	{ 
		Debug.Log("GPGUI: OnUnlockAC " + result); 
	}

	
	
	/// <summary>
	/// Runs when the sign-in started by the Leaderboards button finishes. It submits the score and
	/// shows the leaderboard whatever the result was.
	/// </summary>
	private void OnAuthCB(bool result)
	{
	Debug.Log("GPGUI: Got Login Response: " + result );
	Social.ReportScore( highScore, scoreLeaderboard, OnSubmitScore ); 
	NerdGPG.Instance().showLeaderBoards(scoreLeaderboard);
	} 

	public void OnSubmitScore(bool result) 
	{
        	Debug.Log("GPGUI: OnSubmitScore: " + result);
    	}
}
