/*
 * Moves the player's body. Start gives it an opening push, and FixedUpdate freezes time until the
 * first tap. Each tap unpauses the game, plays the jump sound when music is on and pushes the body
 * upward.
 */
using UnityEngine;

[System.Serializable]


public class JumpNinja : MonoBehaviour {

	public float fx;
	public float fy;
	public float fz;
	public GUIText tapText;

	private float maxVelocity = 10f;
	private int addedForce = 0;
	private int notPaused = 0;

	private int musicOn;
	
	void Awake() {
		Debug.Log("timescale");
	}

	void Start () {

		musicOn = PlayerPrefs.GetInt("isMusic");

		if(addedForce == 0)
		{
			addedForce = 1;
		rigidbody.AddForce(fx,fy,0);
		Debug.Log("cevaceva");
		}
	}

	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Debug.Log("Working");
			if(Time.timeScale == 0)
			{
				notPaused = 1;
				tapText.guiText.enabled = false;
				Time.timeScale = 1;
			}

			if(musicOn == 1)
			audio.Play();
			rigidbody.AddForce(0,fy,0);
			// Zeroing the vertical speed makes every jump start from rest, whatever speed the body
			// had while falling.
			rigidbody.velocity = new Vector3(rigidbody.velocity.x,0,rigidbody.velocity.z);
			Debug.Log(rigidbody.velocity);
			Debug.Log("altceva");
		}

	}

	void FixedUpdate()
	{
		if(notPaused == 0)
		{
		Time.timeScale = 0;
		}
	}

}
