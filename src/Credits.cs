using UnityEngine;

public class Credits : MonoBehaviour {
	// GUI Skin
	public GUISkin myGUI;
	// GUI Settings
	private bool GUIEnabled = true;
	private float boxWidth;
	private float boxHeight;
	private float boxposWidth;
	private float boxposHeight;
	private float buttonHeight;
	private float buttonposWidth;
	private float buttonposHeight;
	
	// Labels
	public Texture2D myTexture;
	
	// Sizing
	private float native_width = 1200;
	/// <summary>
	/// The layout uses a 1200 by 1980 space and is scaled to the real screen in OnGUI.
	/// </summary>
	private float native_height = 1980;
	
	void Start() {
		// Get the GUI width and height and set the position 
		boxWidth = native_width/2;
		boxHeight = 210;
		boxposWidth = native_width/4;
		// Top edge sits two thirds down: 1980 - 660 = 1320; a width of 600 at x 300 centres the
		// box.
		boxposHeight = (native_height - (native_height/3));
		buttonHeight = 200.0f;
		AdvertisementHandler.ShowAds ();
	}
	
	void OnGUI() {
		// Load Skin
		GUI.skin = myGUI;
		
		// Resize GUI to be adapted on Android or IOS
		float rx = Screen.width / native_width;
		// For example, a 600-pixel-wide screen gives rx = 0.5.
		float ry = Screen.height / native_height;
		
		// Scale our matrix accordingly
		Vector3 scale = new Vector3(rx, ry, 1);
		GUI.matrix = Matrix4x4.TRS(new Vector3(scale.x, scale.y, 0), Quaternion.identity, scale);
		
		// If the GUI is enabled, draw menu elements
		if (GUIEnabled == true) {
			// Box
			GUI.Box(new Rect(boxposWidth, boxposHeight, boxWidth, boxHeight), string.Empty);
			
			// Button to return to the menu
			if (GUI.Button(new Rect(boxposWidth+20 ,boxposHeight+25 ,boxWidth-40,buttonHeight), "Return to Menu")) {
				GUIEnabled = false; //Disable the GUI
				Application.LoadLevel("StartMenu");
			}
			
			// Return to the menu on 'Escape'
			if (Input.GetKeyDown ("escape")) {
				// Escape is only checked while the GUI is enabled.
				Application.LoadLevel("StartMenu");
			}
		}
	}
	
	// Enable the GUI
	public void EnableGUI() {
		GUIEnabled = true;
	}
	
	// Disable the GUI
	public void DisableGUI() {
		GUIEnabled = false;
	}
	
	// Return the GUI state
	public bool GetGUIState() {
		return GUIEnabled;
	}
}
