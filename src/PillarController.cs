/*
 * Repositions and lengthens the two pillars. Update copies the shared score from GameController
 * every frame. movePillar takes the tag of one pillar, grows both pillars at certain scores and
 * then moves the other pillar to a random height on its own side.
 */
using UnityEngine;

public class PillarController : MonoBehaviour {

	public GameObject pillarLeft;
	public GameObject pillarRight;

	public float yMin = -4.5f;
	public float yMax = 4.5f;
	private GameController gameController;

	private float x = 5.25f;
	private float z = -2;

	private int newScore;

	// Use this for initialization
	void Start () {
		// These overwrite whatever the inspector set, so spawn heights come from -3 to 4.5.
		yMin = -3f;
		yMax = 4.5f;

		pillarLeft.transform.localScale = new Vector3(0.6f,5f,2f);
		pillarRight.transform.localScale = new Vector3(0.6f,5f,2f);

		newScore = 0;
	}
	// Update is called once per frame
	void Update () {


		// movePillar reads this copy, so it sees the score as of the last Update, not a change
		// made later in the same frame.
		newScore = GameController.score;
		Debug.Log("New score is : "+newScore);

	}

	public void movePillar(string tag)
	{

		// Each call made while the score is 2, 4, 6, 7, 8, 9, 10, 11, 13 or 15 adds 0.3 to both
		// heights. With one call at each of those scores, the height grows from 5 to 8 over the
		// ten steps.
		if(newScore == 2)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 4)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 6)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 7)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 8)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 9)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 10)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 11)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 13)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}

		if(newScore == 15)
		{
			pillarLeft.transform.localScale += new Vector3(0,0.3f,0);
			pillarRight.transform.localScale += new Vector3(0,0.3f,0);
		}


		float y = Random.Range(yMin,yMax);
		Debug.Log("");
		// A hit on the right pillar sends the left one to x -5.25, and a hit on the left sends the
		// right one to 5.25, so the pillars alternate sides. Any other tag moves nothing.
		if(tag.Equals("PillarRight"))
		{
			Debug.Log("Before moving L: "+pillarLeft.transform.position);
			pillarLeft.transform.position = new Vector3(-x, y, z);
			Debug.Log("After moving L: "+pillarLeft.transform.position);
		}
		else if(tag.Equals("PillarLeft"))
		{
			Debug.Log("Before moving R: "+pillarRight.transform.position);
			pillarRight.transform.position = new Vector3(x, y, z);
			
			Debug.Log("After moving R: "+pillarRight.transform.position);
		}
	}
}
