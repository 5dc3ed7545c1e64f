using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the scope, played through the example's scene.</summary>
public class JobTests
{
	/// <summary>
	/// Joins the names of the clips played so far and empties the list, so each call reports only
	/// what played since the previous call, and gives "" when nothing did.
	/// </summary>
	static string Heard()
	{
		string heard = string.Join(" ", AudioSource.heard.Select(c => c.name));
		AudioSource.heard.Clear();
		return heard;
	}

	[Fact]
	public void J1_StartShowsTheMainMenuAndPlaysTheMusicInTurn()
	{
		GameScene scene = GameScene.Build();
		// The first frame wakes the scene with Console.Error captured, so an empty string means
		// nothing was logged as an error on start.
		Assert.Equal("", Play.Errors(() => Engine.Frame()));
		Assert.Equal(new[] { "mainMenu" }, scene.MenusUp());
		Assert.Equal("20", scene.Digits("time", 2));
		// Each display is read as a zero-padded string of the given number of places.
		Assert.Equal("000000 00 00 00 00", string.Join(" ", scene.Digits("score", 6), scene.Digits("level", 2), scene.Digits("need", 2), scene.Digits("correct", 2), scene.Digits("miss", 2)));
		Assert.Equal("music1", Heard());
		// The second track starts after 10.4 seconds but by 10.6 seconds.
		scene.Wait(10.4f);
		Assert.Equal("", Heard());
		scene.Wait(0.2f);
		Assert.Equal("music2", Heard());
	}

	[Fact]
	public void J2_PlayStartsLevelOneOnARandomBoard()
	{
		GameScene scene = Play.Start();
		Assert.Empty(scene.MenusUp());
		// Level one starts needing three words, with 20 seconds on the clock.
		Assert.Equal("01 000000 03 20", string.Join(" ", scene.Digits("level", 2), scene.Digits("score", 6), scene.Digits("need", 2), scene.Digits("time", 2)));
		Assert.Equal(8, scene.Board().Length);
		// The board is eight rows of eight capital letters.
		Assert.All(scene.Board(), row => Assert.Matches("^[A-Z]{8}$", row));
		Assert.Contains(scene.Clickable(), o => o.tag == "pause");
		Assert.Contains(scene.Clickable(), o => o.tag == "quit");
		scene.Wait(1);
		Assert.Equal("19", scene.Digits("time", 2));
	}

	[Fact]
	public void J3_TappedLettersMoveToTheWordRowAndTheirSpotsRefill()
	{
		// Only the C, A and T prefabs are kept, so these letters can always be tapped.
		GameScene scene = Play.Start("C", "A", "T");
		Play.Spell(scene, "TAC");
		Assert.Equal("TAC", scene.Word());
		// Each tapped letter leaves a '_' in its spot until that spot refills.
		Assert.Equal(3, string.Concat(scene.Board()).Count(c => c == '_'));
		// (9, 1) lies outside the 8 by 8 grid, so the word row stays as it was.
		scene.Tap(9, 1);
		Assert.Equal("TAC", scene.Word());
		scene.Wait(3);
		Assert.DoesNotContain('_', string.Concat(scene.Board()));
	}

	[Fact]
	public void J4_ACorrectWordScoresAndAddsTime()
	{
		GameScene scene = Play.Start("C", "A", "T");
		// Submitting an empty word row must not log an error.
		Assert.Equal("", Play.Errors(() => scene.Click("submit")));
		// Drains the music so that the sound check below sees only what the submit played.
		Heard();
		Play.Submit(scene, "CAT");
		// CAT scores 10, counts one correct word, and the need drops from 3 to 2.
		Assert.Equal("000010 01 02", string.Join(" ", scene.Digits("score", 6), scene.Digits("correct", 2), scene.Digits("need", 2)));
		Assert.EndsWith("correct", Heard());
		Assert.Equal("", scene.Word());
		scene.Wait(1);
		// A correct word adds 10 seconds: 20 + 10 = 30, then one second later 29.
		Assert.Equal("29", scene.Digits("time", 2));
	}

	[Fact]
	public void J5_AMisspelledWordCountsAMissAndEachTenthCostsALife()
	{
		// With only Q on the board, every word spelled is a misspelling.
		GameScene scene = Play.Start("Q");
		Heard();
		Play.Submit(scene, "QQ");
		Assert.Equal("01 000000", scene.Digits("miss", 2) + " " + scene.Digits("score", 6));
		Assert.EndsWith("misspelled", Heard());
		Assert.Equal("", scene.Word());
		// Misses two to nine keep all three lives. The tenth takes one and resets the miss count.
		for (int miss = 2; miss <= 9; miss++)
			Play.Submit(scene, "Q");
		Assert.Equal(3, scene.Lives());
		Play.Submit(scene, "Q");
		Assert.Equal(2, scene.Lives());
		Assert.Equal("00", scene.Digits("miss", 2));
	}

	[Fact]
	public void J6_ClearEmptiesTheWordRow()
	{
		GameScene scene = Play.Start("C", "A", "T");
		Play.Spell(scene, "CA");
		scene.Click("clear");
		Assert.Equal("", scene.Word());
		Play.Spell(scene, "T");
		Assert.Equal("T", scene.Word());
	}

	[Fact]
	public void J7_TheLetterChangerSwapsALetterUnderTheEffect()
	{
		GameScene scene = Play.Start();
		// The spot is "row column", counted from 1, as indexed below.
		string spot = scene.ChangeEffect();
		Assert.NotNull(spot);
		// The letter the changer has taken is the only tile marked selected.
		Transform chosen = Play.Board(scene).letterList.Single(t => ((LetterSelector)t.GetComponent(typeof(LetterSelector))).selected);
		// Tiles compare equal to null once destroyed. The swap happens exactly at
		// switchLetterSpeed, not 0.1 s before.
		scene.Wait(scene.manager.switchLetterSpeed - 0.1f);
		Assert.True(chosen != null);
		scene.Wait(0.1f);
		Assert.True(chosen == null);
		Assert.Matches("^[A-Z]$", scene.Board()[int.Parse(spot.Split(' ')[0]) - 1][int.Parse(spot.Split(' ')[1]) - 1].ToString());
	}

	[Fact]
	public void J8_TheCountdownEndsInTheOutOfTimeScreen()
	{
		GameScene scene = Play.Start();
		// 1 + 19 seconds run the clock from 20 down to 00.
		scene.Wait(1);
		Assert.Equal("19", scene.Digits("time", 2));
		scene.Wait(19);
		Assert.Equal("00", scene.Digits("time", 2));
		Assert.Equal(new[] { "outOfTimeMenu" }, scene.MenusUp());
		// On the out-of-time screen, panel asks whether to quit. Cancel returns to that screen,
		// and confirm goes to the main menu.
		scene.Click("panel");
		Assert.Equal(new[] { "quitMenu" }, scene.MenusUp());
		scene.Click("cancel");
		Assert.Equal(new[] { "outOfTimeMenu" }, scene.MenusUp());
		scene.Click("panel");
		scene.Click("confirm");
		Assert.Equal(new[] { "mainMenu" }, scene.MenusUp());
	}

	[Fact]
	public void J9_ReachingTheNeedCompletesTheLevel()
	{
		// With only A tiles, the single letter "A" is taken as a correct word worth one point.
		GameScene scene = Play.Start("A");
		Play.Submit(scene, "A");
		Play.Submit(scene, "A");
		Play.Submit(scene, "A");
		// Meeting level one's need of three clears the board. The completed screen then shows 3
		// points, 3 correct and no misses.
		Assert.Empty(scene.Board());
		Assert.Equal(new[] { "completedMenu" }, scene.MenusUp());
		Assert.Equal("000003 03 00", string.Join(" ", scene.Digits("comScore", 6), scene.Digits("comCorrect", 2), scene.Digits("comMiss", 2)));
		scene.Click("continue");
		// Level two needs four words and resets the clock to 20.
		Assert.Equal("02 04 20", string.Join(" ", scene.Digits("level", 2), scene.Digits("need", 2), scene.Digits("time", 2)));
		Assert.Equal(8, scene.Board().Length);
		for (int word = 0; word < 4; word++)
			Play.Submit(scene, "A");
		scene.Click("quitButton");
		Assert.Equal(new[] { "mainMenu" }, scene.MenusUp());
	}

	[Fact]
	public void J10_PauseFreezesTimeAndBoard()
	{
		GameScene scene = Play.Start();
		scene.Click("pause");
		Assert.Equal(new[] { "pauseMenu" }, scene.MenusUp());
		string[] board = scene.Board();
		// Three seconds paused leave the clock at 20 and the board unchanged, and letters cannot
		// be tapped.
		scene.Wait(3);
		Assert.Equal("20", scene.Digits("time", 2));
		Assert.Equal(board, scene.Board());
		Assert.DoesNotContain(scene.Clickable(), o => o.tag == "letter");
		scene.Click("pauseContinue");
		scene.Wait(1);
		Assert.Equal("19", scene.Digits("time", 2));
		scene.Click("pause");
		// From pause, quit opens the quit menu, and cancel there returns to the pause menu, not to
		// play.
		scene.Click("pauseQuit");
		Assert.Equal(new[] { "quitMenu" }, scene.MenusUp());
		scene.Click("cancel");
		Assert.Equal(new[] { "pauseMenu" }, scene.MenusUp());
		scene.Click("pauseQuit");
		scene.Click("confirm");
		Assert.Equal(new[] { "mainMenu" }, scene.MenusUp());
	}

	[Fact]
	public void J11_QuitFreezesTimeAndCancelGoesBackToPlay()
	{
		GameScene scene = Play.Start();
		scene.Click("quit");
		Assert.Equal(new[] { "quitMenu" }, scene.MenusUp());
		// The quit menu also stops the clock. After cancel, play and the countdown resume.
		scene.Wait(2);
		Assert.Equal("20", scene.Digits("time", 2));
		scene.Click("cancel");
		Assert.Empty(scene.MenusUp());
		scene.Wait(1);
		Assert.Equal("19", scene.Digits("time", 2));
		scene.Click("quit");
		scene.Click("confirm");
		// Confirming quit from play ends the application.
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void J12_TheSoundButtonsMuteAndRestore()
	{
		GameScene scene = GameScene.Build();
		Engine.Frame();
		// soundOn mutes to volume 0 and swaps itself for soundOff. While muted, no clip is heard,
		// even on play.
		scene.Click("soundOn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(new[] { "soundOff" }, scene.Clickable().Select(o => o.tag).Where(t => t.StartsWith("sound")));
		Heard();
		scene.Click("play");
		Assert.Equal("", Heard());
		scene.Click("soundOff");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(new[] { "soundOn" }, scene.Clickable().Select(o => o.tag).Where(t => t.StartsWith("sound")));
	}

	[Fact]
	public void J13_InfoShowsAndHidesTheInstructions()
	{
		GameScene scene = GameScene.Build();
		Engine.Frame();
		// From the main menu the instructions open alongside it. From pause they replace the pause
		// menu, which closing brings back.
		scene.Click("info");
		Assert.Contains("instructionsMenu", scene.MenusUp());
		scene.Click("infoClose");
		Assert.DoesNotContain("instructionsMenu", scene.MenusUp());
		scene.Click("play");
		scene.Click("pause");
		scene.Click("info");
		Assert.Equal(new[] { "instructionsMenu" }, scene.MenusUp());
		scene.Click("infoClose");
		Assert.Equal(new[] { "pauseMenu" }, scene.MenusUp());
	}

	[Fact]
	public void J14_NoLivesLosesAndRetryRebuildsTheLevel()
	{
		GameScene scene = Play.Start("Q");
		// Every tenth miss costs a life, so 30 misses use up all three and bring the lose screen
		// with an empty board.
		for (int miss = 0; miss < 30; miss++)
			Play.Submit(scene, "Q");
		Assert.Empty(scene.Board());
		Assert.Equal(new[] { "loseMenu" }, scene.MenusUp());
		// Retry restarts level one with 20 seconds and three lives, and pause works again.
		scene.Click("retry");
		Assert.Empty(scene.MenusUp());
		Assert.Equal("01 20 3", scene.Digits("level", 2) + " " + scene.Digits("time", 2) + " " + scene.Lives());
		Assert.Equal(8, scene.Board().Length);
		scene.Click("pause");
		Assert.Equal(new[] { "pauseMenu" }, scene.MenusUp());
	}

	[Fact]
	public void J15_ContinuingIntoLevelTenAsksForTheEndDemoScene()
	{
		GameScene scene = Play.Start("A");
		// Click returns whether something with that tag could be pressed. Each step continues a
		// completed level or else submits a word, until the scene ends or 200 steps pass.
		for (int step = 0; step < 200 && !scene.Ended; step++)
		{
			if (!scene.Click("continue"))
				Play.Submit(scene, "A");
		}
		Assert.Equal("EndDemo", Application.loadedLevelName);
		Assert.Equal(10, scene.manager.level);
	}

	[Fact]
	public void J16_KeyOneStartsTheGameTimerCountdown()
	{
		GameScene scene = GameScene.Build();
		Engine.Frame();
		// Key 1 starts the game timer, which reads about 55 after five seconds.
		scene.Key("1");
		scene.Wait(5);
		Assert.InRange(scene.gameTimer.playTime, 54.9f, 55.01f);
	}
}
