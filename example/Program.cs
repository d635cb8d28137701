using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the host's part: loads the scene, turns each line of standard input into a tap or a phone
/// event, lets the game run on and prints the texts that changed and the forms that opened or closed.
/// </summary>
public static class Program {

	static Dictionary<Text, string> shownTexts = new Dictionary<Text, string> ();
	static Dictionary<GameObject, bool> shownForms = new Dictionary<GameObject, bool> ();

	public static void Main () {

		Main main = Scene.Load ();
		List<GameObject> forms = new List<GameObject> (main.forms);
		forms.Add (main.GetComponentMore ().objRewardOverlay);
		OnButtonClick onButtonClick = GameObject.Find (MainPrefs.MAIN_CANVAS).GetComponent<OnButtonClick> ();
		PrintChanges (forms);

		while (!EngineLoop.HasQuit) {
			string line = Console.ReadLine ();
			if (line == null || line.Trim () == "quit") {
				Application.Quit ();
				break;
			}
			string[] words = line.Trim ().Split (' ');
			GameObject button = GameObject.Find (words [0]);
			if (words [0] == "wait" && words.Length == 2) {
				EngineLoop.Step (float.Parse (words [1], CultureInfo.InvariantCulture));
			} else if (words [0] == "back") {
				EngineLoop.PressKey (KeyCode.Escape);
			} else if (words [0] == "pause" || words [0] == "resume") {
				EngineLoop.Focus (words [0] == "resume");
			} else if (button != null) {
				onButtonClick.OnClickEvent (button);
			} else if (words [0].Length > 0) {
				Console.WriteLine ("No visible button: " + words [0]);
			}
			// A person's next tap takes a moment.
			EngineLoop.Step (0.5f);
			PrintChanges (forms);
		}
	}

	static void PrintChanges (List<GameObject> forms) {

		foreach (GameObject form in forms) {
			bool wasOpen;
			shownForms.TryGetValue (form, out wasOpen);
			if (form.activeSelf != wasOpen) {
				Console.WriteLine (form.name + (form.activeSelf ? " opened" : " closed"));
				shownForms [form] = form.activeSelf;
			}
		}
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text> ()) {
			string shown;
			if (!shownTexts.TryGetValue (text, out shown) || shown != text.text) {
				if (shown != null || text.text.Length > 0) {
					Console.WriteLine (text.name + ": " + text.text);
				}
				shownTexts [text] = text.text;
			}
		}
	}
}
