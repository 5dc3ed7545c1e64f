using System.Linq;
using UnityEngine;

/// <summary>Drives the example's scene as a player would.</summary>
static class Play
{
	/// <summary>Builds the scene, keeps only the given letter prefabs (all when none) and clicks play.</summary>
	public static GameScene Start(params string[] letters)
	{
		GameScene scene = GameScene.Build();
		if (letters.Length > 0)
			scene.boardTemplate.letters = scene.boardTemplate.letters.Where(l => letters.Contains(l.name)).ToArray();
		Random.InitState(7);
		Engine.Frame();
		scene.Click("play");
		return scene;
	}

	/// <summary>Runs the steps and returns the errors the engine logged meanwhile.</summary>
	public static string Errors(System.Action steps)
	{
		System.IO.TextWriter before = System.Console.Error;
		var errors = new System.IO.StringWriter();
		System.Console.SetError(errors);
		try
		{
			steps();
		}
		finally
		{
			System.Console.SetError(before);
		}
		return errors.ToString();
	}

	public static GameBoard Board(GameScene scene)
	{
		return (GameBoard)scene.manager.ourGameBoard.GetComponent(typeof(GameBoard));
	}

	/// <summary>Taps, for each letter, a grid tile showing it that the letter changer has not taken.</summary>
	public static void Spell(GameScene scene, string word)
	{
		foreach (char c in word)
			scene.ClickAt(Board(scene).letterList.First(t => t.name == c.ToString() && !((LetterSelector)t.GetComponent(typeof(LetterSelector))).selected).position);
	}

	public static void Submit(GameScene scene, string word)
	{
		Spell(scene, word);
		scene.Click("submit");
	}
}
