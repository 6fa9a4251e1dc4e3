/*
 * Drives the example scene through Program's text commands and checks the printed lines and the
 * state string by substring. Each test first calls Program.Start to build the scene, with true
 * where it then clicks, hovers or sets the page, and false where it taps. A value checked with a
 * trailing space, as in "open=Intro(Clone) ", must end there, so the check covers the whole list
 * and not just its start. FbFunctions.logMessage lies outside the scene, so the test that reads it
 * clears it first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// ButtonsManager's jobs, each typed into the example's scene as a user would, then the rules they
/// rest on. The scene is static, as Unity's is, so the tests stay in this one class, which xunit runs
/// one test at a time.
/// </summary>
public class ButtonsManagerTests {
	/// Runs the commands in the scene Program.Start built. Returns what was printed, then the state.
	static string Run(params string[] commands)  {
		// Console output is shared by the whole process, so the old writer is kept and put back in
		// finally; without that, a command that throws would leave later tests printing into this
		// buffer.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try  {
			foreach(string command in commands)  {
				Program.Run(command);
			}
			// Concatenation turns the StringWriter into its text, so the printed lines come first
			// and the state after, in the one string the asserts search.
			return output + Program.State();
		}
		finally  {
			Console.SetOut(console);
		}
	}

	[Fact]
	public void EscapeOnTitleOpensOneExitScreen()  {
		Program.Start(false);
		// The second escape must not open a second exit screen: with the trailing space, the open
		// list is exactly one clone.
		string state = Run("tap CloseIntro", "escape", "escape");
		Assert.Contains("modal=True", state);
		Assert.Contains("open=ExitScreen(Clone) ", state);
	}

	[Fact]
	public void EscapeOnCarSelectOrUpgradeGoesBack()  {
		foreach(string screen in new string[] {"CarSelect", "Upgrade"})  {
			// Each pass starts a fresh scene, so the first screen's Back does not carry into the
			// second.
			Program.Start(false);
			string state = Run("tap CloseIntro", "screen " + screen, "escape");
			Assert.Contains("buttonPress=Back", state);
			Assert.Contains("open=Loading(Clone) ", state);
		}
	}

	[Fact]
	public void ScreenChangeButtonsShowLoading()  {
		Program.Start(false);
		string state = Run("tap btn_CarSelect");
		Assert.Contains("buttonPress=CarSelect", state);
		Assert.Contains("open=Intro(Clone),Loading(Clone) playing=music,engine,hitbutton ", state);
		// The scene is started again so the play button is reached by a click.
		Program.Start(true);
		Assert.Contains("buttonPress=play playButton=True", Run("click play"));
	}

	[Fact]
	public void UpgradesAreBoughtWithTheNextLevelsPrice()  {
		Program.Start(false);
		// From 1000 coins, the four first levels cost 360 in all, leaving 640; Fuel's 80 and
		// Bodykit's 120 are the level-0 prices that SetUpgradesShowsLevelsAndNextPrices shows.
		// Each wait 10 lets the camera turn after a buy finish, and the last buy has no wait, so
		// the camera is still moving at the end.
		string state = Run("set totalCoinsForSpent 1000", "tap Engine", "tap YesBuy", "wait 10", "tap Fuel", "tap YesBuy", "wait 10",
			"tap WheelsUp", "tap YesBuy", "wait 10", "tap Bodykit", "tap YesBuy");
		Assert.Contains("modal=False coins=640 levels=1/1/1/1", state);
		Assert.Contains("camera=moving", state);
		Assert.Contains("open=Intro(Clone) ", state);
	}

	[Fact]
	public void CloseIntroClosesTheIntro()  {
		Program.Start(false);
		string state = Run("tap CloseIntro");
		Assert.Contains("modal=False", state);
		Assert.Contains("open= ", state);
		Assert.Equal(0, GameObject.Find("Manager").GetComponent<GeneralScript>().firstTime);
	}

	[Fact]
	public void AudioOptionsStopAndRestartTheSounds()  {
		Program.Start(false);
		Assert.Contains("open=AudioMenu(Clone) ", Run("tap CloseIntro", "tap OptionsButton"));
		Assert.Null(GameObject.Find("Left"));
		Assert.Null(GameObject.Find("PlayMusic"));
		// With music and effects both off, the list after OkSound is empty.
		Assert.Contains("music=off fx=off camera=still", Run("tap StopMusic", "tap StopFx"));
		Assert.Contains("playing= ", Run("tap OkSound"));
		Assert.NotNull(GameObject.Find("Right"));
		// A second pass from the Level screen, where the menu hides PauseMenu instead of Left,
		// turns the sounds back on; StopMusic is then absent, just as PlayMusic was while music
		// played.
		Run("screen Level", "tap OptionsButton");
		Assert.Null(GameObject.Find("PauseMenu"));
		Assert.Null(GameObject.Find("StopMusic"));
		Assert.Contains("music=on fx=on", Run("tap PlayMusic", "tap PlayFx"));
		Assert.Contains("open= playing=music,engine,hitbutton ", Run("tap OkSound"));
		Assert.NotNull(GameObject.Find("PauseMenu"));
	}

	[Fact]
	public void StatsShowTheTotalsAndBestDistance()  {
		string[] commands = {"set totalCoinsStatistics 1234", "set totalDistanceStatistics 5678.6", "set bestRecordDistance 99.5", "tap CloseIntro", "tap StatsButton"};
		Program.Start(false);
		// 5678.6 shows as 5679m after taps, while the best distance keeps 99.5m.
		Assert.Contains("TotalCoinsStatistics:1234,TotalDistanceStatistics:5679m,BestDistanceStatistics:99.5m", Run(commands));
		Assert.Null(GameObject.Find("Left"));
		Assert.Contains("open= ", Run("tap OkStats"));
		Assert.NotNull(GameObject.Find("Left"));
		Program.Start(true);
		// The same commands as clicks show the distance unrounded.
		Assert.Contains("TotalDistanceStatistics:5678.6m", Run(Array.ConvertAll(commands, c => c.Replace("tap", "click"))));
	}

	[Fact]
	public void ExitScreenNoClosesItAndYesQuits()  {
		Program.Start(false);
		string state = Run("tap CloseIntro", "escape", "tap No");
		Assert.Contains("modal=False", state);
		Assert.Contains("open= ", state);
		Assert.NotNull(GameObject.Find("Left"));
		Assert.Contains("Quit" + Environment.NewLine, Run("escape", "tap Yes"));
		Program.Start(true);
		// After No closes the exit screen, escape opens exactly one again.
		Assert.Contains("open=ExitScreen(Clone) ", Run("click CloseIntro", "escape", "click No", "escape"));
	}

	[Fact]
	public void ShareEndReachesTheLogAndAnalytics()  {
		// The field is static and outlives a test, so it is cleared before Contains is checked.
		FbFunctions.logMessage = "";
		Program.Start(false);
		Assert.Contains("GA design event FB: Succes", Run("share ok"));
		Assert.Contains("Share Success", FbFunctions.logMessage);
		Program.Start(false);
		Assert.Contains("GA design event FB: Error", Run("share error Timeout"));
		Assert.Contains("Error on facebook call\n Timeout", FbFunctions.logMessage);
	}

	[Fact]
	public void LogoAndMoreGamesSendThePageToTheLink()  {
		Program.Start(true);
		string output = Run("page http://www.example.com/games/race.html", "click Logo", "click mg");
		Assert.Contains("ExternalEval parent.location.href='http://www.norlafen.com/?utm_source=example.com&utm_medium=logo-TitleScreen&utm_campaign=war-driving-zone'", output);
		Assert.Contains("utm_source=example.com&utm_medium=more-games-TitleScreen&", output);
	}

	[Fact]
	public void MoreGamesButtonsOpenTheirAddresses()  {
		Program.Start(true);
		string output = Run("click MoreGamesTitle", "click MoreGamesSelect", "click MoreGamesInGame", "click GooglePlay");
		// Splitting on the address gives one more piece than it has matches, so 3 means three of
		// the four clicks opened it.
		Assert.Equal(3, output.Split("OpenURL http://www.cynenor.com").Length-1);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.torlevik.A3dviperrush", output);
	}

	[Fact]
	public void CursorAndButtonEventsFollowTheMouse()  {
		Program.Start(true);
		string output = Run("hover OptionsButton");
		Assert.Contains("ButtonEvents hover OptionsButton", output);
		Assert.Contains("cursor=link@", output);
		Assert.Contains("cursor=normal@-4,596 ", Run("hover"));
		Assert.Contains("ButtonEvents click StatsButton", Run("click StatsButton"));
	}

	[Fact]
	public void SetUpgradesShowsLevelsAndNextPrices()  {
		Program.Start(false);
		string state = Run("set motorUpgrade 5", "set rotiUpgrade 2", "screen Upgrade");
		// Engine at level 5 shows no price; the others show their level and the price of the next
		// one.
		Assert.Contains("texts=Engine:5/5,Fuel:0/5 80,WheelsUp:2/5 240,Bodykit:0/5 120", state);
	}

	[Fact]
	public void UpgradeNeedsCoinsForTheNextLevelAndALevelUnder5()  {
		Program.Start(false);
		// With 99 coins, no buy dialog opens, and Intro stays the only open screen.
		Assert.Contains("open=Intro(Clone) ", Run("set totalCoinsForSpent 99", "tap Engine"));
		// A level of 5 blocks the buy even with 5000 coins.
		Assert.Contains("open=Intro(Clone) ", Run("set totalCoinsForSpent 5000", "set motorUpgrade 5", "tap Engine"));
		// NoBuy spends nothing; Fuel at level 0 costs 80, so 5000 becomes 4920.
		string state = Run("set motorUpgrade 0", "tap Engine", "tap NoBuy", "tap Fuel", "tap YesBuy");
		Assert.Contains("coins=4920 levels=0/1/0/0", state);
	}

	[Fact]
	public void CameraTurnBlocksScreenChange()  {
		Program.Start(false);
		// No wait follows the buy, so the camera is still turning when btn_CarSelect is tapped,
		// and the tap opens nothing.
		string state = Run("set totalCoinsForSpent 500", "tap Engine", "tap YesBuy", "tap btn_CarSelect");
		Assert.Contains("camera=moving", state);
		Assert.Contains("open=Intro(Clone) ", state);
		Assert.Contains("open=Intro(Clone),Loading(Clone) ", Run("wait 10", "tap btn_CarSelect"));
	}

	[Fact]
	public void DragOfThirtyPixelsIsNoTap()  {
		Program.Start(false);
		// A tap that moves 30 pixels between down and up presses nothing.
		Program.Tap("btn_CarSelect", 30);
		Assert.Contains("buttonPress= playButton=False", Program.State());
	}

	[Fact]
	public void ColliderNamedLoadingLeavesButtonPress()  {
		Program.Start(true);
		// A collider made by hand and named loading; clicking it after btn_CarSelect must leave
		// buttonPress at CarSelect.
		GameObject loading = new GameObject("loading");
		loading.layer = 12;
		loading.AddComponent<BoxCollider>();
		loading.transform.localPosition = new Vector3(0,0,10);
		Assert.Contains("buttonPress=CarSelect", Run("click btn_CarSelect", "click loading"));
	}

	[Fact]
	public void MutedEffectsStopTheClick()  {
		Program.Start(false);
		string state = Run("tap CloseIntro", "tap OptionsButton", "tap StopFx", "tap OkSound", "tap btn_CarSelect");
		// With effects off, only music plays, so the list has neither engine nor hitbutton.
		Assert.Contains("open=Loading(Clone) playing=music ", state);
	}
}
