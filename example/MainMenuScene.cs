// Scene host: plays the engine's part for the main menu, one frame for each line read.
using System;
using UnityEngine;

public static class MainMenuScene {
	// Builds the scene, then sends Awake and Start as the engine does
	public static MainMenuScriptNew Load() {
		new GameObject("buttonclick").AddComponent<AudioSource>();
		new GameObject("GoogleMobileAds").AddComponent<GoogleMobileAdsDemoScript>();
		var menu = new GameObject("MainMenu").AddComponent<MainMenuScriptNew>();
		menu.MainMenuButtons = new GameObject("MainMenuButtons");
		menu.RateUsDialog = new GameObject("RateUsDialog");
		menu.ExitDialog = new GameObject("ExitDialog");
		menu.gameObject.SendMessage("Awake");
		menu.gameObject.SendMessage("Start");
		return menu;
	}

	// A KeyCode's name presses that key, any other word clicks that button
	static void Main() {
		var menu = Load().gameObject;
		for (string word; (word = Console.ReadLine()) != null; ) {
			Input.pressed = Enum.IsDefined(typeof(KeyCode), word) ? Enum.Parse<KeyCode>(word) : KeyCode.None;
			if (Input.pressed == KeyCode.None)
				menu.SendMessage(word + "ButtonClicked");
			menu.SendMessage("Update");
		}
	}
}
