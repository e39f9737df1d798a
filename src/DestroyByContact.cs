using UnityEngine;

/// <summary>
/// Sits on a killzone; only colliders tagged Ninja trigger the death.
/// </summary>
public class DestroyByContact : MonoBehaviour {
	private GameController gameController;
	public AudioClip deathSound;
	public ParticleSystem blood;
	private int musicOn;
	
	void Start() {
		// Load Music Setting
		musicOn = PlayerPrefs.GetInt ("isMusic");
		// Instantiate 'GameController' script object
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameController == null) {
			Debug.Log ("Cannot find 'GameController' script");
		}
	}

	void Update() {
	}

	// On the ninja hitting the killzone, end the game and destroy ninja
	void OnTriggerEnter(Collider other) {
		Debug.Log(other.gameObject.name);
		// Kill ninja
		if(other.gameObject.tag.Equals ("Ninja")) {
			if(musicOn == 1) audio.PlayOneShot(deathSound);

			// Start Blood Particle System
			blood.transform.position = other.transform.position;
			// The blood is placed at the ninja before it is destroyed, and GameOver runs last.
			blood.Play();

			// Destroy Ninja
			Destroy(other.gameObject);

			// Ending Game
			gameController.GameOver();
		}
	}
}
