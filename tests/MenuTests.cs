/*
 * Drives the main menu through MainMenuScene.Load and its button methods, then checks which
 * dialogs are active and what the stubs printed. The constructor runs before each test: it deletes
 * the stub's preferences file so the launch count restarts, and it sends console output into a
 * StringWriter that the assertions read.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// Each test starts the menu with launches counted afresh
public class MenuTests {
	StringWriter output = new StringWriter();

	public MenuTests() {
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
	}

	[Fact]
	public void LaunchShowsMenuAndAds() {
		var menu = MainMenuScene.Load();
		// Gives any call scheduled through the stub's Invoke, which sleeps on its own thread, time
		// to print before the output is checked.
		Thread.Sleep(700);
		Assert.True(menu.MainMenuButtons.activeSelf && !menu.RateUsDialog.activeSelf && !menu.ExitDialog.activeSelf);
		Assert.Matches("cached: MainMenu\nUnity Ads initialized(.|\n)*shown: MainMenu", output.ToString());
	}

	// Every third launch, Later keeps the rule and Like ends it
	[Fact]
	public void RateDialogOpensEveryThirdLaunchUntilLiked() {
		var opened = "";
		// Prefs persist in the file between Loads, so the count grows: launch 3 opens the dialog
		// and Later keeps the rule, launch 6 opens it and Like ends it, so launch 9 stays closed.
		for (int launch = 1; launch <= 9; launch++) {
			var menu = MainMenuScene.Load();
			if (!menu.RateUsDialog.activeSelf)
				continue;
			opened += launch + " ";
			Assert.False(menu.MainMenuButtons.activeSelf);
			if (launch == 3)
				menu.LaterButtonClicked();
			else
				menu.LikeButtonClicked();
			Assert.True(menu.MainMenuButtons.activeSelf && !menu.RateUsDialog.activeSelf);
		}
		Assert.Equal("3 6 ", opened);
		// Liking the app opens its store page.
		Assert.Contains("URL opened: market://details?id=", output.ToString());
	}

	[Fact]
	public void PlayLoadsLevelSelection() {
		MainMenuScene.Load().PlayButtonClicked();
		Assert.Contains("buttonclick played\nLevel loaded: LevelSelection", output.ToString());
	}

	// Escape and Quit open the exit dialog after an ad, No goes back
	[Fact]
	public void EscapeAndQuitOpenExitDialog() {
		var menu = MainMenuScene.Load();
		// A frame without Escape must leave the exit dialog closed.
		menu.gameObject.SendMessage("Update");
		Assert.False(menu.ExitDialog.activeSelf);
		// GetKeyDown reports this key until Input.pressed is set again.
		Input.pressed = KeyCode.Escape;
		menu.gameObject.SendMessage("Update");
		Assert.True(menu.ExitDialog.activeSelf && !menu.MainMenuButtons.activeSelf);
		Assert.Contains("buttonclick played\nUnity Ads video ad shown", output.ToString());
		menu.NoButtonClicked();
		Assert.True(menu.MainMenuButtons.activeSelf && !menu.ExitDialog.activeSelf);
		menu.QuitButtonClicked();
		Assert.True(menu.ExitDialog.activeSelf && !menu.MainMenuButtons.activeSelf);
	}

	[Fact]
	public void MoreAppsOpensDeveloperPage() {
		MainMenuScene.Load().MoreAppsButtonClicked();
		Assert.Contains("buttonclick played\nURL opened: https://play.google.com/store/apps/dev?id=", output.ToString());
	}
}
