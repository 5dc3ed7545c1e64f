/*
 * Tests the scoring, timing, life and display rules, often by setting the manager's fields and
 * calling its methods directly instead of playing. Results are read through the scene's digit
 * displays and lives.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, and the mended faults.</summary>
public class RuleTests
{
	[Fact]
	public void PointsGoByWordLengthUpToFifteenLetters()
	{
		GameScene scene = Play.Start();
		GameBoard board = Play.Board(scene);
		// Lengths 1, 15 and 16 are each forced through as words.
		foreach (int length in new[] { 1, 15, 16 })
		{
			board.isWord = true;
			board.playersWord = new string('A', length);
			board.IsOrNotWord();
		}
		// The 1- and 15-letter words give 351 points and two correct words together. The 16-letter
		// word adds neither.
		Assert.Equal("000351 02", scene.Digits("score", 6) + " " + scene.Digits("correct", 2));
	}

	[Fact]
	public void TwoWordsScoreOnlyTheirOwnPoints()
	{
		GameScene scene = Play.Start("C", "A", "T");
		Play.Submit(scene, "CAT");
		Play.Submit(scene, "ACT");
		// CAT and ACT give 10 each, so the second word adds only its own 10, not a running total.
		Assert.Equal("000020", scene.Digits("score", 6));
	}

	[Fact]
	public void TheTimeBonusStopsAtNinety()
	{
		GameScene scene = Play.Start();
		// A correct word adds 10 seconds, capped at 90: 80 becomes 90, and 85 stays at 90.
		scene.manager.timer = 80;
		scene.manager.CorrectWord();
		Assert.Equal(90, scene.manager.timer);
		scene.manager.timer = 85;
		scene.manager.CorrectWord();
		Assert.Equal(90, scene.manager.timer);
	}

	[Fact]
	public void EveryHundredthCorrectWordGivesALifeBack()
	{
		GameScene scene = Play.Start();
		scene.manager.retries = 2;
		// Correct word 99 gives nothing. The 100th raises retries from 2 to 3 and resets the
		// correct count to 00.
		scene.manager.correct = 98;
		scene.manager.CorrectWord();
		Assert.Equal(2, scene.manager.retries);
		scene.manager.CorrectWord();
		Assert.Equal(3, scene.Lives());
		Assert.Equal("00", scene.Digits("correct", 2));
	}

	[Fact]
	public void TheNeedAddsTheOriginalCountTheModifierAndTheLevel()
	{
		GameScene scene = GameScene.Build();
		// The count is set before the first frame. Level one then needs 10 + 3 = 13, so the
		// modifier and the level add three together.
		scene.manager.originalWordsNeeded = 10;
		Engine.Frame();
		scene.Click("play");
		Assert.Equal("13", scene.Digits("need", 2));
	}

	[Fact]
	public void DigitsLineUpFromTheRightAndUnusedPlacesShowZero()
	{
		var places = Enumerable.Range(0, 6).Select(i => { var o = new GameObject("digit"); o.AddComponent<SpriteRenderer>(); return o; }).ToArray();
		var parse = new ParseGUI();
		// places[0] holds the ones digit, and each place shows its digit as a texture offset of
		// digit / 10. The four unused places are null.
		parse.ParseIntGUI(places[0], places[1], places[2], places[3], places[4], places[5], null, null, null, null, 987654);
		parse.ParseIntGUI(places[0], places[1], places[2], places[3], places[4], places[5], null, null, null, null, 420);
		// After 987654 and then 420, the three high places fall back to 0 instead of keeping 9, 8
		// and 7.
		Assert.Equal("000420", string.Concat(places.Reverse().Select(o => (int)System.Math.Round(o.renderer.material.GetTextureOffset("_MainTex").x * 10))));
	}

	[Fact]
	public void ANewGameAfterLosingShowsAllLives()
	{
		GameScene scene = Play.Start("Q");
		for (int miss = 0; miss < 30; miss++)
			Play.Submit(scene, "Q");
		// After losing, panel and confirm lead to the main menu, and a new game must start with
		// all three lives showing.
		scene.Click("panel");
		scene.Click("confirm");
		Assert.Equal(new[] { "mainMenu" }, scene.MenusUp());
		scene.Click("play");
		Assert.Equal(3, scene.Lives());
	}
}
