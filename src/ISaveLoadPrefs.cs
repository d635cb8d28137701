/*
 * Contract for objects that copy their state to and from stored preferences, as Player does.
 */
using UnityEngine;

public interface ISaveLoadPrefs {

	void LoadPrefs ();
	void SavePrefs ();
}
