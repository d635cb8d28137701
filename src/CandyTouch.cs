/*
 * Handles one tap on the big candy. It spawns a floating text prefab at a random spot under a
 * shared parent, then pushes the candy progress bar and the click counter. It then picks the tap
 * reward from the shop's click power, the booster state and the transform state, shows the reward
 * in the text and credits it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CandyTouch : MonoBehaviour
{

	public GameObject prefabCandyClick;
	public Color colorBooster;

	private Transform transformParentCandyClick;
	private Main main;

	void Start ()
	{
		main = GetComponent<Main> ();
		transformParentCandyClick = GameObject.Find (MainPrefs.PARENT_CANDY_CLICK).GetComponent<Transform> ();
	}

	public void GenerateCandyClickPrefab ()
	{
		// instantiate prefab and change container
		GameObject textCandyClick = Instantiate (prefabCandyClick);
		textCandyClick.transform.SetParent (transformParentCandyClick.transform);

		// set local position
		Vector3 localPositonCandyClickText = transformParentCandyClick.localPosition;
		localPositonCandyClickText.x = UnityEngine.Random.Range (-800f, 800f);
		localPositonCandyClickText.y = UnityEngine.Random.Range (-512f, 512f);
		textCandyClick.transform.localPosition = localPositonCandyClickText;

		// set local scale
		textCandyClick.transform.localScale = new Vector3 (1, 1, 1);

		// play animation
		main.PlayAnimationMainButton (textCandyClick.name, MainPrefs.ANIMATION_STATE_PRESSED);

		// candies progress bar increase
		main.GetCandiesProgressBar ().IncreaseCandiesProgress (0.5f);

		// component leaderboard - increase
		main.GetComponentLeaderboard ().IncreaseAllClicks ();

		//cases candies transformed
		if (main.GetCandiesProgressBar ().IsCandyTransformed ()) {
			textCandyClick.GetComponent<Text> ().color = colorBooster;
			// Example: a ClickPerSecond of "50" and a PowerClick of 3 with a booster running give
			// 50 * 4 + 3 * 10 * 2 = 260 candies.
			long clickPerSecondTransfrom = main.GetComponentShop ().PowerClick * 10;
            if (main.GetComponentBoosters().IsBoosterStarted())
            {
                clickPerSecondTransfrom *= 2;
            }
			long reward = main.GetComponentMore ().GenerateRewardForCandyTransform (ComponentMore.PRIZE_CANDIES_TRANSFORM) + clickPerSecondTransfrom;
			string textRewardFormated = reward.ToString (CandyClickPerSecond.PATTERN_CLICK_FORMAT, main.GetComponentCandyClickPerSecond ().GetNumberFormatInfo ());
			textCandyClick.GetComponent<Text> ().text = textRewardFormated;
			main.GetComponentCandyClickPerSecond ().IncreaseCandy (reward);
			// Returning here skips the normal cases below, so a transformed tap pays only this
			// combined amount.
			return;

		}

		// cases
		if (main.GetComponentShop ().PowerClick == 0) {
			if (main.GetComponentBoosters ().IsBoosterStarted ()) {
				textCandyClick.GetComponent<Text> ().color = colorBooster;
				textCandyClick.GetComponent<Text> ().text = "+2";
				main.GetComponentCandyClickPerSecond ().IncreaseCandy (2);
			} else {
				textCandyClick.GetComponent<Text> ().color = Color.white;
				textCandyClick.GetComponent<Text> ().text = "+1";
				main.GetComponentCandyClickPerSecond ().IncreaseCandy (1);
			}


		} else if (main.GetComponentBoosters ().IsBoosterStarted ()) {
			long clickPerSecond = main.GetComponentShop ().PowerClick * 10 * 2;
			string clickPerSecondFormated = clickPerSecond.ToString (CandyClickPerSecond.PATTERN_CLICK_FORMAT, main.GetComponentCandyClickPerSecond ().GetNumberFormatInfo ());
			textCandyClick.GetComponent<Text> ().text = clickPerSecondFormated;
			textCandyClick.GetComponent<Text> ().color = colorBooster;
			main.GetComponentCandyClickPerSecond ().IncreaseCandy (clickPerSecond);

		} else {
			long clickPerSecond = main.GetComponentShop ().PowerClick * 10;
			string clickPerSecondFormated = clickPerSecond.ToString (CandyClickPerSecond.PATTERN_CLICK_FORMAT, main.GetComponentCandyClickPerSecond ().GetNumberFormatInfo ());
			textCandyClick.GetComponent<Text> ().text = clickPerSecondFormated;
			textCandyClick.GetComponent<Text> ().color = Color.white;
			main.GetComponentCandyClickPerSecond ().IncreaseCandy (clickPerSecond);
		}
	}
}
