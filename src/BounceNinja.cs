using UnityEngine;

/// <summary>
/// Sits on a side wall tagged WallLeft or WallRight and reacts only to colliders tagged Ninja.
/// </summary>
public class BounceNinja : MonoBehaviour {
	private GameController gameController;
	private PillarController pillarController;
	public int scoreValue = 1;
	public AudioClip bounceSound;
	/// <summary>
	/// Only 1 enables sounds; a missing isMusic key reads as 0, so sounds stay off.
	/// </summary>
	private int musicOn;
	
	void Start() {
		// Load Music Setting
		musicOn = PlayerPrefs.GetInt ("isMusic");
		// Instantiate 'GameController' script object
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent<GameController>();
			Debug.Log("'GameController' instantiated correctly");
		}
		if (gameController == null) {
			Debug.Log("Cannot find 'GameController' script");
		}
		// Instantiate 'PillarController' script object
		GameObject pillarControllerObject = GameObject.FindWithTag("PillarController");
		if (pillarControllerObject != null) {
			pillarController = pillarControllerObject.GetComponent<PillarController>();
			Debug.Log("'PillarController' instantiated correctly");
		}
		if (pillarController == null) {
			Debug.Log("Cannot find 'PillarController' script");
		}
	}
	
	void Update() {
	}

	// Do not bounce the object, only bounce the ninja. Ninja will hit the pillars on
	// right and left and will bounce off those.
	void OnTriggerEnter(Collider other) {
		Debug.Log (gameObject.name);
		// Check if the colliding object was the Ninja, and then do the following:
			// Reverse velocity on Ninja
			// Rotate the Ninja 180 degrees around the y-axis
			// Add to the player's score
			// Move the pillars on the right or left depending where the 
			//   bounce-wall was (left or right respectively)
		if (other.gameObject.tag.Equals ("Ninja")) {
			// Only the x component flips, so the ninja reverses between the walls while keeping
			// its vertical and depth motion.
			other.gameObject.rigidbody.velocity = new Vector3(
				-(other.gameObject.rigidbody.velocity.x), 
				(other.gameObject.rigidbody.velocity.y), 
				(other.gameObject.rigidbody.velocity.z)
			);
			other.gameObject.transform.Rotate(0.0f, 180.0f, 0.0f);
			// Needs the GameController found in Start; it stays null when no object has that tag.
			gameController.AddScore(scoreValue);
			if(musicOn == 1) audio.PlayOneShot(bounceSound);

			Debug.Log ("this object's tag is " + gameObject.tag);
			// A wall with neither tag still scores but moves no pillar.
			if (gameObject.tag.Equals("WallLeft")) {
				pillarController.movePillar("PillarLeft");
			}
			else if(gameObject.tag.Equals("WallRight")) {
				pillarController.movePillar("PillarRight");
			}

			Debug.Log (gameController);
		}
	}
}
