/*
 * Spawns small candy prefabs at a steady rate under the parent that Main supplies, each placed at
 * a random x along a fixed local row.
 */
using UnityEngine;

public class SmallCandiesGenerator : MonoBehaviour {

	// speed for release prefabs small candies
	private readonly float SPEED = 5f;

	public GameObject prefabSmallCandy;

	private float timer;

	private Main main;

	private void Start(){

		main = GetComponent<Main> ();

	}

	public void FixedUpdate(){

		// Inside FixedUpdate, deltaTime is the fixed step, so at 0.02 s each step adds 0.1. The
		// leftover is discarded on reset, giving about one candy per 0.2 s.
		timer += Time.deltaTime * SPEED;

		if (timer > 1f) {

			timer = 0f;

			GameObject prefabSmallCandy = Instantiate (this.prefabSmallCandy);
			prefabSmallCandy.transform.SetParent (main.GetParentSmallCandy ());
			prefabSmallCandy.transform.localPosition = GenerateRandomVector3 ();
			prefabSmallCandy.transform.localScale = new Vector3 (1f, 1f, 1f);

		}
	}

	private Vector3 GenerateRandomVector3(){

		float xValue = Random.Range(-393f, 393f);

		return new Vector3(xValue, 71f, 0f);
	}
}
