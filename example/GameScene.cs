// The engine's part for the game's one scene: builds it in code as the Inspector would have wired
// it, drives it with clicks, keys and frames, and reads back what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class GameScene
{
	const float GridLeft = 1.35f, Spacing = 1.15f, WordRow = -1.6f;
	static readonly string[] MenuNames = { "mainMenu", "pauseMenu", "quitMenu", "completedMenu", "loseMenu", "outOfTimeMenu", "instructionsMenu" };
	// Buttons by the object that holds them: tag and world position. None overlaps the letter
	// grid (x 0.8 to 10, y -0.6 to 8.6), the word row or another button up at the same time.
	static readonly (string holder, string tag, float x, float y)[] Buttons = {
		("mainMenu", "play", 12, 5), ("mainMenu", "info", 12, 3.5f),
		("pauseMenu", "pauseContinue", 12, 5), ("pauseMenu", "pauseQuit", 12, 3.5f), ("pauseMenu", "info", 12, 2),
		("quitMenu", "confirm", 12, 5), ("quitMenu", "cancel", 12, 3.5f),
		("completedMenu", "continue", 12, 5), ("completedMenu", "quitButton", 12, 3.5f),
		("loseMenu", "retry", 12, 5), ("loseMenu", "panel", -2, 6), ("outOfTimeMenu", "panel", -2, 7.2f),
		("instructionsMenu", "infoClose", 12, 0.5f), ("ourGUI", "pause", 12, 7.5f),
		("board", "submit", -2, 3), ("board", "clear", -2, 1.5f),
	};

	public Camera camera;
	public NewGameManager manager;
	public GameTimer gameTimer;
	public GameBoard boardTemplate;
	public Transform changeEffect;

	/// <summary>Builds the scene and starts it: every behaviour in it is woken.</summary>
	public static GameScene Build()
	{
		Engine.Reset();
		var scene = new GameScene();
		var holders = new Dictionary<string, Transform>();
		GameObject cameraObject = Make("Main Camera", null, 5.4f, 3.5f, "MainCamera");
		scene.camera = cameraObject.AddComponent<Camera>();
		scene.camera.orthographicSize = 7;

		GameObject levelManager = Make("LevelManager", null, 0, 0, "levelmanager");
		levelManager.AddComponent<MyChecker>();
		levelManager.AddComponent<AudioSource>();
		scene.gameTimer = levelManager.AddComponent<GameTimer>();
		scene.gameTimer.countDownAmount = 60;
		NewGameManager manager = scene.manager = levelManager.AddComponent<NewGameManager>();
		manager.gameCamera = scene.camera;
		foreach (string menu in MenuNames)
		{
			holders[menu] = Make(menu, null, 0, 0, null, false, menu == "mainMenu").transform;
			typeof(Menus).GetField(menu).SetValue(manager.menus, holders[menu]);
		}
		manager.ourGUI = holders["ourGUI"] = Make("ourGUI", null, 0, 0, null, false, false).transform;
		foreach (FieldInfo digit in typeof(GUIObjects).GetFields())
			digit.SetValue(manager.guiObject, Make(digit.Name, digit.Name.StartsWith("com") ? holders["completedMenu"] : manager.ourGUI, 0, 0));
		manager.retry1 = Make("retry1", manager.ourGUI, 0, 0).transform;
		manager.retry2 = Make("retry2", manager.ourGUI, 0, 0).transform;
		manager.retry3 = Make("retry3", manager.ourGUI, 0, 0).transform;
		manager.quitButton = Make("quitButton", null, 12, 9, "quit", true, false).transform;
		manager.background = Make("background", null, 0, 0, null, false, false).transform;
		manager.soundOnButton = Make("soundOnButton", null, -2, 9, "soundOn", true).transform;
		manager.soundOffButton = Make("soundOffButton", null, -2, 9, "soundOff", true, false).transform;
		manager.buttonTags = new[] { "play", "pause", "quit", "confirm", "cancel", "continue", "letter" };
		manager.buttonSound = Clip("button", 0.2f);
		manager.letterSound = Clip("letter", 0.2f);
		manager.wordsNeededModifier = 2;

		GameObject template = Make("GameBoard", null, 0, 0);
		Engine.MakePrefab(template);
		template.AddComponent<AudioSource>();
		GameBoard board = scene.boardTemplate = template.AddComponent<GameBoard>();
		manager.newGameBoard = holders["board"] = template.transform;
		foreach (var button in Buttons)
			Make(button.tag, holders[button.holder], button.x, button.y, button.tag, true);
		board.letters = Enumerable.Range('A', 26).Select(c => Letter(((char)c).ToString())).ToArray();
		board.blankLetter = Prefab("Blank");
		board.changeLetterEffect = scene.changeEffect = Make("changeLetterEffect", null, -5, -5).transform;
		for (int i = 1; i <= 15; i++)
		{
			Transform place = Make("selplace" + i.ToString("00"), null, GridLeft + (i - 1) * 0.6f, WordRow).transform;
			place.localScale = new Vector3(0.5f, 0.5f, 1);
			typeof(GameBoard).GetField(place.name).SetValue(board, place);
		}
		board.correctSound = Clip("correct", 0.5f);
		board.misspelledSound = Clip("misspelled", 0.5f);

		GameObject music = Make("Music", null, 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicManager>().music = new[] { Clip("music1", 10), Clip("music2", 12) };
		Engine.StartScene();
		return scene;
	}

	static GameObject Make(string name, Transform parent, float x, float y, string tag = null, bool collider = false, bool active = true)
	{
		var o = new GameObject(name);
		o.AddComponent<SpriteRenderer>();
		o.transform.parent = parent;
		o.transform.position = new Vector3(x, y, 0);
		o.tag = tag ?? o.tag;
		o.active = active;
		if (collider)
			o.AddComponent<BoxCollider2D>();
		return o;
	}

	static Transform Prefab(string name)
	{
		GameObject o = Make(name, null, 0, 0);
		Engine.MakePrefab(o);
		return o.transform;
	}

	static Transform Letter(string letter)
	{
		Transform t = Prefab(letter);
		t.tag = "letter";
		t.gameObject.AddComponent<BoxCollider2D>();
		t.gameObject.AddComponent<LetterSelector>().letter = letter;
		return t;
	}

	static AudioClip Clip(string name, float seconds)
	{
		return AudioClip.Create(name, (int)(seconds * 1000), 1, 1000, false);
	}

	/// <summary>True once the game has quit or asked for another scene.</summary>
	public bool Ended { get { return Application.hasQuit || Application.loadedLevelName != null; } }

	public IEnumerable<GameObject> Clickable()
	{
		return UnityEngine.Object.FindObjectsOfType<BoxCollider2D>().Where(c => c.enabled).Select(c => c.gameObject);
	}

	public void ClickAt(Vector3 world)
	{
		Engine.Click(camera.WorldToScreenPoint(world));
		Engine.Frame();
	}

	/// <summary>Clicks the first active object with the tag and an enabled collider; false if none is up.</summary>
	public bool Click(string tag)
	{
		GameObject target = Clickable().FirstOrDefault(o => o.tag == tag);
		if (target == null)
			return false;
		ClickAt(target.transform.position);
		return true;
	}

	/// <summary>Clicks the letter at a row (1 = top, 9 = the word row) and column (1 = left) of the board; false if none is there.</summary>
	public bool Tap(int row, int col)
	{
		Transform letter = row == 9 ? WordTiles().ElementAtOrDefault(col - 1) : Tiles().FirstOrDefault(t => Row(t) == row && Col(t) == col && t.tag == "letter");
		if (letter == null)
			return false;
		ClickAt(letter.position);
		return true;
	}

	public void Key(string key)
	{
		Engine.Key(key);
		Engine.Frame();
	}

	/// <summary>Runs frames for that many seconds, until the game ends; frozen game time stays frozen.</summary>
	public void Wait(float seconds)
	{
		for (double passed = 0; passed < seconds - 1e-4 && !Ended; passed += Time.unscaledDeltaTime)
			Engine.Frame();
	}

	IEnumerable<Transform> Tiles()
	{
		Transform board = manager.ourGameBoard;
		return board == null || !board.gameObject.active ? new Transform[0] : board.GetComponentsInChildren<Transform>().Where(t => t.tag == "letter" || t.name.StartsWith("Blank"));
	}

	static int Row(Transform t)
	{
		return 8 - (int)Math.Round(t.position.y / Spacing);
	}

	static int Col(Transform t)
	{
		return 1 + (int)Math.Round((t.position.x - GridLeft) / Spacing);
	}

	static string Face(Transform t)
	{
		return t.tag == "letter" ? t.name : "_";
	}

	/// <summary>The board as rows of letters from the top, a blank as _; empty when no board is up.</summary>
	public string[] Board()
	{
		var tiles = Tiles().Where(t => t.position.y > WordRow + 0.5f).ToList();
		if (tiles.Count == 0)
			return new string[0];
		return Enumerable.Range(1, 8).Select(row => string.Concat(Enumerable.Range(1, 8).Select(col => tiles.Where(t => Row(t) == row && Col(t) == col).Select(Face).FirstOrDefault() ?? " "))).ToArray();
	}

	IEnumerable<Transform> WordTiles()
	{
		return Tiles().Where(t => Math.Abs(t.position.y - WordRow) < 0.1f).OrderBy(t => t.position.x);
	}

	/// <summary>The letters in the word row, left to right.</summary>
	public string Word()
	{
		return string.Concat(WordTiles().Select(Face));
	}

	/// <summary>The number the digit objects show, most significant first, read from their texture offsets.</summary>
	public string Digits(string counter, int places)
	{
		return string.Concat(Enumerable.Range(1, places).Reverse().Select(i => {
			var digit = (GameObject)typeof(GUIObjects).GetField(counter + i).GetValue(manager.guiObject);
			return (int)Math.Round(digit.renderer.material.GetTextureOffset("_MainTex").x * 10);
		}));
	}

	public string[] MenusUp()
	{
		return MenuNames.Where(m => ((Transform)typeof(Menus).GetField(m).GetValue(manager.menus)).gameObject.active).ToArray();
	}

	public int Lives()
	{
		return new[] { manager.retry1, manager.retry2, manager.retry3 }.Count(r => r.gameObject.activeSelf);
	}

	/// <summary>The letter the change effect sits under, as "row col", or null when it is under none.</summary>
	public string ChangeEffect()
	{
		Vector3 p = changeEffect.position + new Vector3(0, 0.35f, 0);
		Transform under = Tiles().FirstOrDefault(t => Math.Abs(t.position.x - p.x) < 0.01f && Math.Abs(t.position.y - p.y) < 0.01f);
		return under == null ? null : Row(under) + " " + Col(under);
	}

	/// <summary>What the screen shows, and the sounds heard since the last call.</summary>
	public string Screen()
	{
		string[] menus = MenusUp();
		var lines = new List<string> { "up: " + string.Join(" ", menus.Concat(manager.ourGUI.gameObject.active ? new[] { "HUD" } : new string[0])) };
		lines.Add(string.Format("score {0}  level {1}  time {2}  need {3}  correct {4}  miss {5}  lives {6}",
			Digits("score", 6), Digits("level", 2), Digits("time", 2), Digits("need", 2), Digits("correct", 2), Digits("miss", 2), Lives()));
		if (menus.Contains("completedMenu"))
			lines.Add(string.Format("completed: score {0}  correct {1}  miss {2}", Digits("comScore", 6), Digits("comCorrect", 2), Digits("comMiss", 2)));
		string[] board = Board();
		if (board.Length > 0)
		{
			lines.Add("   12345678");
			lines.AddRange(board.Select((row, i) => " " + (i + 1) + " " + row));
			lines.Add(" 9 " + Word() + "  (the word row)");
			string effect = ChangeEffect();
			if (effect != null)
				lines.Add("change effect under row/col " + effect);
		}
		lines.Add("buttons: " + string.Join(" ", Clickable().Select(o => o.tag).Where(t => t != "letter").Distinct()));
		if (AudioSource.heard.Count > 0)
			lines.Add("heard: " + string.Join(" ", AudioSource.heard.Select(c => c.name)));
		AudioSource.heard.Clear();
		if (gameTimer.timeActive)
			lines.Add("countdown: " + gameTimer.playTime.ToString("0.0"));
		return string.Join(Environment.NewLine, lines);
	}
}
