using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects that the game's Unity scene holds, named by the MainPrefs constants,
/// then lets the game start as the phone does. No art: sprites are blank placeholders.
/// </summary>
public static class Scene {

	// In the order of Main's FORM_ constants, each with the MainPrefs button names that it holds.
	static readonly string[] FORM_NAMES = {
		MainPrefs.FORM_SHOP_NAME, MainPrefs.FORM_MORE_NAME, MainPrefs.FORM_BOOSTERS_NAME, MainPrefs.FORM_LEADERBOARDS_NAME,
		MainPrefs.FORM_RATING_NAME, MainPrefs.FORM_12h_OFFLINE_NAME, MainPrefs.FORM_EXIT_NAME
	};
	static readonly string[] FORM_BUTTONS = {
		"^BUTTON_SHOP_", "^BUTTON_MORE_", "^BUTTON_BOOSTERS?_", "^BUTTON_LEADERBOARD_",
		"^BUTTON_RATING_STAR_", "^BUTTON_12h_OFFLINE_", "^BUTTON_EXIT_"
	};

	public static Main Load () {

		GameObject camera = new GameObject (MainPrefs.MAIN_CAMERA);
		Main main = camera.AddComponent<Main> ();
		camera.AddComponent<Player> ();
		camera.AddComponent<CandyClickPerSecond> ();
		camera.AddComponent<CandyTouch> ();
		camera.AddComponent<CandiesProgressBar> ();
		camera.AddComponent<SmallCandiesGenerator> ();
		camera.AddComponent<ComponentShop> ();
		camera.AddComponent<ComponentBoosters> ();
		camera.AddComponent<ComponentLeaderboard> ();
		camera.AddComponent<ComponentMore> ();
		camera.AddComponent<ComponentRating> ();
		camera.AddComponent<ComponentHelpMan> ();
		camera.AddComponent<Component12hOffline> ();
		camera.AddComponent<Achievements> ();
		camera.AddComponent<FBSetup> ();
		camera.AddComponent<VideoAds> ();
		new GameObject (MainPrefs.MAIN_CANVAS).AddComponent<OnButtonClick> ();

		main.forms = new GameObject[FORM_NAMES.Length];
		for (int i = 0; i < FORM_NAMES.Length; i++) {
			main.forms [i] = Make (FORM_NAMES [i], null);
			main.forms [i].AddComponent<Animator> ();
			main.forms [i].SetActive (false);
			foreach (FieldInfo field in typeof(MainPrefs).GetFields ()) {
				if (Regex.IsMatch (field.Name, FORM_BUTTONS [i])) {
					Button ((string)field.GetValue (null), main.forms [i]);
				}
			}
		}
		ComponentMore more = main.GetComponentMore ();
		more.objRewardOverlay = Make (MainPrefs.BUTTON_REWARD_OVERLAY, null);
		more.objRewardOverlay.AddComponent<Animator> ();
		more.objRewardOverlay.SetActive (false);
		Button (MainPrefs.BUTTON_REWARD_OK, more.objRewardOverlay);

		Button (MainPrefs.BUTTON_BIG_CANDY, null).AddComponent<AudioSource> ();
		Button (MainPrefs.BUTTON_SHOP, null);
		Button (MainPrefs.BUTTON_MORE, null);
		Button (MainPrefs.BUTTON_BOOSTERS, null);
		Button (MainPrefs.BUTTON_LEADERBOARD, null);
		main.GetComponentRating ().ratingStar = Button (MainPrefs.BUTTON_RATING_STAR, null);
		Button (MainPrefs.BUTTON_BADGE_1, null);
		Button (MainPrefs.BUTTON_BADGE_2, null);
		Make (MainPrefs.SOUND_CLICK, null).AddComponent<AudioSource> ();
		Make (MainPrefs.SOUND_OPEN, null).AddComponent<AudioSource> ();
		Make (MainPrefs.SOUND_CLOSE, null).AddComponent<AudioSource> ();
		Make (MainPrefs.SOUND_CANDIES_TRANSFORM, null).AddComponent<AudioSource> ();
		Make (MainPrefs.PARENT_SMALL_BACKGROUND_CANDY, null);
		Make (MainPrefs.PARENT_CANDY_CLICK, null);

		// Prefabs are not in the scene: their holder stays hidden, their copies are shown.
		GameObject prefabs = Make ("Prefabs", null);
		prefabs.SetActive (false);
		CandyTouch candyTouch = main.GetCandyTouch ();
		candyTouch.prefabCandyClick = Make ("prefabCandyClick", prefabs);
		candyTouch.prefabCandyClick.AddComponent<Text> ();
		candyTouch.prefabCandyClick.AddComponent<Animator> ();
		candyTouch.colorBooster = new Color (1f, 0.8f, 0f, 1f);
		camera.GetComponent<SmallCandiesGenerator> ().prefabSmallCandy = Make ("prefabSmallCandy", prefabs);
		camera.GetComponent<SmallCandiesGenerator> ().prefabSmallCandy.AddComponent<Image> ();

		// Every other field gets an object of its own, named after the field; a form's texts sit in it.
		Dictionary<System.Type, GameObject> textParents = new Dictionary<System.Type, GameObject> ();
		textParents [typeof(ComponentShop)] = main.forms [Main.FORM_SHOP];
		textParents [typeof(ComponentMore)] = main.forms [Main.FORM_MORE];
		textParents [typeof(ComponentBoosters)] = main.forms [Main.FORM_BOOSTERS];
		textParents [typeof(ComponentLeaderboard)] = main.forms [Main.FORM_LEADERBOARDS];
		textParents [typeof(Component12hOffline)] = main.forms [Main.FORM_12h_OFFLINE];
		foreach (MonoBehaviour behaviour in camera.GetComponents<MonoBehaviour> ()) {
			foreach (FieldInfo field in behaviour.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (field.GetValue (behaviour) != null) {
					continue;
				}
				if (field.FieldType == typeof(Sprite)) {
					Sprite sprite = new Sprite ();
					sprite.name = field.Name;
					field.SetValue (behaviour, sprite);
				} else if (field.FieldType == typeof(GameObject)) {
					field.SetValue (behaviour, Make (field.Name, null));
				} else if (field.FieldType == typeof(Text)) {
					GameObject parent;
					textParents.TryGetValue (behaviour.GetType (), out parent);
					field.SetValue (behaviour, Make (field.Name, parent).AddComponent<Text> ());
				} else if (field.FieldType == typeof(Image)) {
					field.SetValue (behaviour, Make (field.Name, null).AddComponent<Image> ());
				} else if (field.FieldType == typeof(Slider)) {
					field.SetValue (behaviour, Make (field.Name, null).AddComponent<Slider> ());
				}
			}
		}
		ComponentBoosters boosters = main.GetComponentBoosters ();
		boosters.textTimer.transform.SetParent (boosters.timerButton.transform);
		more.textRewardOverlay.transform.SetParent (more.objRewardOverlay.transform);
		ComponentHelpMan helpMan = main.GetComponentHelpMan ();
		helpMan.textBallon.transform.SetParent (helpMan.helpManOverlay.transform);

		// Start as the phone does: Awake, then Start, then the app gets the focus. At level 0 the shop
		// charges what a price label shows, so each starts at its item's base price, as the scene holds
		// it; the PRICE_ constants stand in the order of the textPrice fields.
		EngineLoop.Step (EngineLoop.STEP);
		ComponentShop shop = main.GetComponentShop ();
		List<FieldInfo> labels = new List<FieldInfo> (typeof(ComponentShop).GetFields ()).FindAll (f => f.Name.StartsWith ("textPrice"));
		List<FieldInfo> prices = new List<FieldInfo> (typeof(ComponentShop).GetFields ()).FindAll (f => f.Name.StartsWith ("PRICE_"));
		for (int i = 0; i < labels.Count; i++) {
			long price = System.Convert.ToInt64 (prices [i].GetValue (null));
			((Text)labels [i].GetValue (shop)).text = price.ToString (CandyClickPerSecond.PATTERN_SHOP_PRICE_FORMAT,
				main.GetComponentCandyClickPerSecond ().GetNumberFormatInfo ());
		}
		EngineLoop.Focus (true);
		return main;
	}

	static GameObject Make (string name, GameObject parent) {

		GameObject gameObject = new GameObject (name);
		if (parent != null) {
			gameObject.transform.SetParent (parent.transform);
		}
		return gameObject;
	}

	static GameObject Button (string name, GameObject parent) {

		GameObject button = Make (name, parent);
		button.AddComponent<Animator> ();
		return button;
	}
}
