/*
 * Drives a candy progress slider that grows by 0.2 each second of fixed-step time and by any
 * amount passed in from outside. When it passes 99 it resets to 0 and swaps the candy sprite for
 * seven seconds, and IsCandyTransformed reports true for that time. The value lives in a backing
 * field that LoadPrefs fills from PlayerPrefs and SavePrefs writes back.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CandiesProgressBar : MonoBehaviour, ISaveLoadPrefs
{

	public Slider sliderCandiesProgress;
	public Image imageCandy;
	public Sprite spriteCandyNormal;
	public Sprite spriteCandyTransformed;

	private float timer;
	private bool candyIsTransformed;
	private float sliderCandiesProgressValue;

	public float SliderCandiesProgressValue {
		get {
			return sliderCandiesProgressValue;
		}
		set {
			sliderCandiesProgressValue = value;
		}
	}

	public float PrefSliderCandiesProgressValue {
		get {
			return PlayerPrefs.GetFloat (MainPrefs.PREF_SLIDER_CANDIES_PROGRESS, 0);
		}
		set {
			PlayerPrefs.SetFloat (MainPrefs.PREF_SLIDER_CANDIES_PROGRESS, value);
		}
	}

	public void LoadPrefs ()
	{
		SliderCandiesProgressValue = PrefSliderCandiesProgressValue;

		// apply values
		sliderCandiesProgress.value = SliderCandiesProgressValue;
	}

	public void SavePrefs ()
	{
		PrefSliderCandiesProgressValue = SliderCandiesProgressValue;
	}

	void FixedUpdate ()
	{
		timer += Time.deltaTime;

		if (timer > 1) {
			timer = 0;
			IncreaseCandiesProgress (0.2f);
		}
	}

	public void IncreaseCandiesProgress (float value)
	{
		sliderCandiesProgress.value += value;

		// Example: at 98.9 a tick adds 0.2 to reach 99.1, so the slider restarts at 0 and the
		// transform begins. The backing field is synced afterwards, so it also holds 0.
		if (sliderCandiesProgress.value > 99) {
			sliderCandiesProgress.value = 0;
			// StartCoroutine runs the coroutine up to its first yield at once, so
			// candyIsTransformed is already true when this method returns.
			StartCoroutine (TransformCandyToManyCandies ());
		}

		SliderCandiesProgressValue = sliderCandiesProgress.value;
	}

	public bool IsCandyTransformed ()
	{
		return candyIsTransformed;
	}

	IEnumerator TransformCandyToManyCandies ()
	{
		// play sound
		GameObject.Find (MainPrefs.SOUND_CANDIES_TRANSFORM).GetComponent<AudioSource> ().Play ();

		// transform candy
		candyIsTransformed = true;
		imageCandy.sprite = spriteCandyTransformed;

		yield return new WaitForSeconds (7f);

		// return back candy
		candyIsTransformed = false;
		imageCandy.sprite = spriteCandyNormal;
	}
}
