/*
 * Runs a word game from one MonoBehaviour. Each left click is raycast into 2D colliders, a click
 * sound is chosen by the hit tag, and a chain of tag checks then toggles menu GameObjects,
 * Time.timeScale and the pauseGame, quitGame, loseGame and outOfTime flags. NewGame, RetryLevel
 * and LevelComplete create or destroy a copy of the newGameBoard template and start or cancel the
 * repeating LevelTimer invoke, which counts timer down once per second. CorrectWord, MispelledWord
 * and ScoreBoard take word results and points, but nothing in this class calls them. Every counter
 * reaches the HUD by being passed, with its digit GameObjects, to parseGUI.ParseIntGUI.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIObjects {
    public UnityEngine.GameObject score1;
    public UnityEngine.GameObject score2;
    public UnityEngine.GameObject score3;
    public UnityEngine.GameObject score4;
    public UnityEngine.GameObject score5;
    public UnityEngine.GameObject score6;
    public UnityEngine.GameObject correct1;
    public UnityEngine.GameObject correct2;
    public UnityEngine.GameObject miss1;
    public UnityEngine.GameObject miss2;
    public UnityEngine.GameObject level1;
    public UnityEngine.GameObject level2;
    public UnityEngine.GameObject time1;
    public UnityEngine.GameObject time2;
    public UnityEngine.GameObject need1;
    public UnityEngine.GameObject need2;
    public UnityEngine.GameObject comScore1;
    public UnityEngine.GameObject comScore2;
    public UnityEngine.GameObject comScore3;
    public UnityEngine.GameObject comScore4;
    public UnityEngine.GameObject comScore5;
    public UnityEngine.GameObject comScore6;
    public UnityEngine.GameObject comCorrect1;
    public UnityEngine.GameObject comCorrect2;
    public UnityEngine.GameObject comMiss1;
    public UnityEngine.GameObject comMiss2;
}

[Serializable]
public class Menus {
    public UnityEngine.Transform mainMenu;
    public UnityEngine.Transform pauseMenu;
    public UnityEngine.Transform quitMenu;
    public UnityEngine.Transform completedMenu;
    public UnityEngine.Transform loseMenu;
    public UnityEngine.Transform winMenu;
    public UnityEngine.Transform outOfTimeMenu;
    public UnityEngine.Transform instructionsMenu;
}

[Serializable]
public class NewGameManager : MonoBehaviour {
    public GUIObjects guiObject;
    /// <summary>
    /// Created in the constructor rather than assigned in the Inspector, and first used in Awake to
    /// draw the HUD.
    /// </summary>
    [HideInInspector]
    public ParseGUI parseGUI;
    public Menus menus;
    public bool showMainMenu;
    public bool showGameBoard;
    public bool showPauseMenu;
    public bool showQuitMenu;
    public bool showCompletedMenu;
    public bool showLoseMenu;
    public bool showWinMenu;
    /// <summary>
    /// freshGame and nextLevel pick NewGame's branch: a fresh start from the main menu or advancing
    /// from the completed menu. Each branch clears its own flag when it is done.
    /// </summary>
    public bool freshGame;
    public bool nextLevel;
    public int score;
    public int level;
    public int correct;
    public int mispelled;
    /// <summary>
    /// Seconds left in the level, counted down by LevelTimer. Start copies the starting value into
    /// resetTimer, which each new game, retry and completed level restores.
    /// </summary>
    public float timer;
    public float resetTimer;
    /// <summary>
    /// Seconds added per correct word by CorrectWord, subject to that method's cap.
    /// </summary>
    public float bonusTime;
    public bool enableChangeBoard;
    public int changeBoardTime;
    /// <summary>
    /// Words still to spell this level; Update completes the level when it reaches 0. Each level
    /// sets it to originalWordsNeeded + wordsNeededModifier + level, e.g. 0 + 2 + 3 = 5 on level 3.
    /// </summary>
    public int wordsNeeded;
    public int wordsNeededModifier;
    [HideInInspector]
    public int gameState;
    [HideInInspector]
    public int originalWordsNeeded;
    public float switchLetterSpeed;
    [HideInInspector]
    public bool newLevelTime;
    public UnityEngine.Camera gameCamera;
    public UnityEngine.Transform ourGameBoard;
    public UnityEngine.Transform ourGUI;
    public UnityEngine.Transform newGameBoard;
    public UnityEngine.Transform quitButton;
    public UnityEngine.Transform background;
    public UnityEngine.AudioClip buttonSound;
    public UnityEngine.AudioClip letterSound;
    /// <summary>
    /// Update reads indexes 0 through 6, so this needs at least seven entries. Tags 0 to 5 play
    /// buttonSound and tag 6 plays letterSound.
    /// </summary>
    public string[] buttonTags;
    public float buttonVolume;
    public float letterVolume;
    /// <summary>
    /// Tracks whether AudioListener.volume is 1 or 0. Update changes it together with the volume
    /// and the two sound button objects.
    /// </summary>
    public bool soundOn;
    public UnityEngine.Transform soundOnButton;
    public UnityEngine.Transform soundOffButton;
    /// <summary>
    /// pauseGame is set by the pause button and also when time runs out or lives reach 0, so the
    /// paused-state confirm and cancel branches in Update also serve those screens.
    /// </summary>
    public bool pauseGame;
    public bool quitGame;
    public bool loseGame;
    public bool outOfTime;
    public UnityEngine.Transform retry1;
    public UnityEngine.Transform retry2;
    public UnityEngine.Transform retry3;
    /// <summary>
    /// Lives from 0 to 3, shown by retry1 to retry3. CorrectWord adds one per 100 correct words,
    /// MispelledWord takes one per 10 misspellings, and RetryCount ends the game at 0.
    /// </summary>
    public int retries;

    /// <summary>
    /// Sets defaults that values serialized in the Inspector replace on load. The nested holders
    /// are created here so they exist before any Inspector data is applied.
    /// </summary>
    public NewGameManager()
    {
        this.guiObject = new GUIObjects();
        this.parseGUI = new ParseGUI();
        this.menus = new Menus();
        this.timer = 20f;
        this.bonusTime = 10f;
        this.enableChangeBoard = true;
        this.changeBoardTime = 10;
        this.switchLetterSpeed = 1.5f;
        this.buttonVolume = 0.25f;
        this.letterVolume = 0.25f;
        this.soundOn = true;
        this.retries = 3;
    }

    /// <summary>
    /// Runs before Start. It draws the starting timer value, then passes every HUD digit to
    /// parseGUI.SetSpriteAnimation; the six score digits pass 0 as the last argument and all the
    /// others pass 10.
    /// </summary>
    public virtual void Awake()
    {
        this.parseGUI.ParseIntGUI(this.guiObject.time1, this.guiObject.time2, null, null, null, null, null, null, null, null, ((int)(this.timer)));
        this.parseGUI.SetSpriteAnimation(this.guiObject.score1, 10, 1, 0, 0, 10, 0);
        this.parseGUI.SetSpriteAnimation(this.guiObject.score2, 10, 1, 0, 0, 10, 0);
        this.parseGUI.SetSpriteAnimation(this.guiObject.score3, 10, 1, 0, 0, 10, 0);
        this.parseGUI.SetSpriteAnimation(this.guiObject.score4, 10, 1, 0, 0, 10, 0);
        this.parseGUI.SetSpriteAnimation(this.guiObject.score5, 10, 1, 0, 0, 10, 0);
        this.parseGUI.SetSpriteAnimation(this.guiObject.score6, 10, 1, 0, 0, 10, 0);
        this.parseGUI.SetSpriteAnimation(this.guiObject.correct1, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.correct2, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.miss1, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.miss2, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.level1, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.level2, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.need1, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.need2, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comScore1, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comScore2, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comScore3, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comScore4, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comScore5, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comScore6, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comCorrect1, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comCorrect2, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comMiss1, 10, 1, 0, 0, 10, 10);
        this.parseGUI.SetSpriteAnimation(this.guiObject.comMiss2, 10, 1, 0, 0, 10, 10);
    }

    /// <summary>
    /// Puts the game on the main menu and saves the timer value that Awake drew as resetTimer, the
    /// value each level restarts from.
    /// </summary>
    public virtual void Start()
    {
        this.showMainMenu = true;
        this.showGameBoard = false;
        this.showPauseMenu = false;
        this.showQuitMenu = false;
        this.showCompletedMenu = false;
        this.showLoseMenu = false;
        this.showWinMenu = false;
        this.resetTimer = this.timer;
    }

    /// <summary>
    /// Each frame, this checks the level-10 exit, handles at most one left click and then tests
    /// whether the level's words are done. A click that hits no collider returns early, which also
    /// skips that frame's level-complete test.
    /// </summary>
    public virtual void Update()
    {
        this.LevelChecker();
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            // A raycast with a zero direction returns the collider at the clicked world point, so
            // menus and letters are hit-tested by their 2D colliders and tags.
            UnityEngine.RaycastHit2D raycastHit2D = UnityEngine.Physics2D.Raycast(this.gameCamera.ScreenToWorldPoint(UnityEngine.Input.mousePosition), Vector2.zero);
            if (raycastHit2D.collider == null)
            {
                return;
            }
            if (raycastHit2D.collider.tag == this.buttonTags[0] || raycastHit2D.collider.tag == this.buttonTags[1] || raycastHit2D.collider.tag == this.buttonTags[2] || raycastHit2D.collider.tag == this.buttonTags[3] || raycastHit2D.collider.tag == this.buttonTags[4] || raycastHit2D.collider.tag == this.buttonTags[5])
            {
                // Sets the AudioSource volume for this clip and passes the global listener volume
                // as the one-shot scale, so while sound is off the scale is 0.
                this.audio.volume = this.buttonVolume;
                this.audio.PlayOneShot(this.buttonSound, UnityEngine.AudioListener.volume);
            }
            else
            {
                if (raycastHit2D.collider.tag == this.buttonTags[6])
                {
                    this.audio.volume = this.letterVolume;
                    this.audio.PlayOneShot(this.letterSound, UnityEngine.AudioListener.volume);
                }
            }
            // The two sound buttons swap places. Clicking soundOff while muted restores volume 1,
            // and clicking soundOn while playing sets it to 0; the soundOn test stops a button
            // from acting in the wrong state.
            if (raycastHit2D.collider.tag == "soundOff" && !this.soundOn)
            {
                UnityEngine.AudioListener.volume = 1f;
                this.soundOnButton.gameObject.active = true;
                this.soundOffButton.gameObject.active = false;
                this.soundOn = true;
            }
            else
            {
                if (raycastHit2D.collider.tag == "soundOn" && this.soundOn)
                {
                    UnityEngine.AudioListener.volume = 0;
                    this.soundOnButton.gameObject.active = false;
                    this.soundOffButton.gameObject.active = true;
                    this.soundOn = false;
                }
            }
            // Pausing disables every collider under the board so letters can't be clicked behind
            // the menu. Setting timeScale to 0 also halts the InvokeRepeating countdown.
            if (raycastHit2D.collider.tag == "pause" && !this.pauseGame)
            {
                this.quitButton.gameObject.active = false;
                this.ourGUI.gameObject.active = false;
                this.menus.pauseMenu.gameObject.active = true;
                // GetComponentsInChildren without includeInactive returns only active colliders,
                // including the board root's own.
                foreach (UnityEngine.Collider2D collider in this.ourGameBoard.GetComponentsInChildren<UnityEngine.Collider2D>())
                {
                    collider.enabled = false;
                }
                UnityEngine.Time.timeScale = 0;
                this.pauseGame = true;
            }
            else
            {
                // Reverses the pause: it re-enables the board's colliders, restores timeScale 1
                // and clears pauseGame.
                if (raycastHit2D.collider.tag == "pauseContinue" && this.pauseGame)
                {
                    this.quitButton.gameObject.active = true;
                    this.ourGUI.gameObject.active = true;
                    this.menus.pauseMenu.gameObject.active = false;
                    foreach (UnityEngine.Collider2D collider in this.ourGameBoard.GetComponentsInChildren<UnityEngine.Collider2D>())
                    {
                        collider.enabled = true;
                    }
                    UnityEngine.Time.timeScale = 1;
                    this.pauseGame = false;
                }
                else
                {
                    // Once loseGame or outOfTime is set, any click the two branches above don't
                    // take lands here, whatever its tag. It swaps the lose or out-of-time screen
                    // for the quit menu.
                    if ((((raycastHit2D.collider.tag == "pauseQuit" && this.pauseGame) || this.loseGame) || this.outOfTime))
                    {
                        this.menus.pauseMenu.gameObject.active = false;
                        if (this.loseGame)
                        {
                            this.menus.loseMenu.gameObject.active = false;
                        }
                        if (this.outOfTime)
                        {
                            this.menus.outOfTimeMenu.gameObject.active = false;
                        }
                        this.menus.quitMenu.gameObject.active = true;
                    }
                }
            }
            // The in-game quit button freezes time, raises the quit menu and sets quitGame so a
            // following confirm click calls Application.Quit.
            if (raycastHit2D.collider.tag == "quit" && !this.quitGame)
            {
                UnityEngine.Time.timeScale = 0;
                this.menus.quitMenu.gameObject.active = true;
                this.quitGame = true;
            }
            // Closes the quit menu whichever path raised it: it clears quitGame, restores
            // timeScale 1 and brings back the lose or out-of-time screen.
            if (raycastHit2D.collider.tag == "cancel")
            {
                UnityEngine.Time.timeScale = 1;
                this.quitGame = false;
                this.menus.quitMenu.gameObject.active = false;
                if (this.loseGame)
                {
                    this.menus.loseMenu.gameObject.active = true;
                }
                if (this.outOfTime)
                {
                    this.menus.outOfTimeMenu.gameObject.active = true;
                }
            }
            // Application.Quit is ignored in the Unity editor; the print still logs the click
            // there.
            if (raycastHit2D.collider.tag == "confirm" && this.quitGame)
            {
                UnityEngine.Application.Quit();
                MonoBehaviour.print("this is working");
            }
            // The instructions overlay replaces the pause menu while paused, and infoClose puts
            // the pause menu back.
            if (raycastHit2D.collider.tag == "info")
            {
                this.menus.instructionsMenu.gameObject.active = true;
                if (this.pauseGame)
                {
                    this.menus.pauseMenu.gameObject.active = false;
                }
            }
            if (raycastHit2D.collider.tag == "infoClose")
            {
                this.menus.instructionsMenu.gameObject.active = false;
                if (this.pauseGame)
                {
                    this.menus.pauseMenu.gameObject.active = true;
                }
            }
            // Checked independently of the cancel test above. While paused it returns from the
            // quit menu to the pause menu, or to the out-of-time screen when time has run out.
            if (raycastHit2D.collider.tag == "cancel" && this.pauseGame)
            {
                this.menus.pauseMenu.gameObject.active = true;
                this.menus.quitMenu.gameObject.active = false;
                if (this.outOfTime)
                {
                    this.menus.pauseMenu.gameObject.active = false;
                    this.menus.quitMenu.gameObject.active = false;
                    this.menus.outOfTimeMenu.gameObject.active = true;
                }
            }
            // The lose path leaves LevelTimer repeating, so it is cancelled here before RetryLevel
            // starts a new one. Without this, two countdowns would each take a second off every
            // second.
            if (raycastHit2D.collider.tag == "retry" && this.loseGame)
            {
                this.CancelInvoke("LevelTimer");
                this.timer = this.resetTimer;
                this.parseGUI.ParseIntGUI(this.guiObject.time1, this.guiObject.time2, null, null, null, null, null, null, null, null, ((int)(this.timer)));
                this.RetryLevel();
            }
            else
            {
                // Confirming from a paused, lost or out-of-time state goes back to the main menu.
                // It hides every overlay, stops the countdown, destroys the board, restores
                // timeScale and resets and redraws lives at 3; the HUD counters are reset later, when
                // play is pressed.
                if (raycastHit2D.collider.tag == "confirm" && this.pauseGame)
                {
                    this.menus.pauseMenu.gameObject.active = false;
                    this.menus.quitMenu.gameObject.active = false;
                    this.menus.outOfTimeMenu.gameObject.active = false;
                    this.menus.loseMenu.gameObject.active = false;
                    this.outOfTime = false;
                    this.CancelInvoke("LevelTimer");
                    // A board already destroyed by RetryCount compares equal to null, so the
                    // Destroy call is skipped.
                    if (this.ourGameBoard != null)
                    {
                        UnityEngine.Object.Destroy(this.ourGameBoard.gameObject);
                    }
                    this.quitButton.gameObject.active = false;
                    this.ourGUI.gameObject.active = false;
                    UnityEngine.Time.timeScale = 1;
                    this.pauseGame = false;
                    this.loseGame = false;
                    this.showMainMenu = true;
                    this.retries = 3;
                    this.RetryCount();
                    this.menus.mainMenu.gameObject.active = true;
                }
            }
            // This chain is keyed by the show* flags rather than by which menu objects are active:
            // showMainMenu handles play, and showCompletedMenu handles continue and quitButton.
            if (this.showMainMenu)
            {
                if (raycastHit2D.collider != null)
                {
                    // Play zeroes all counters through ResetOurGUI and sets freshGame, so NewGame
                    // takes its fresh-start branch.
                    if (raycastHit2D.collider.tag == "play")
                    {
                        this.showMainMenu = false;
                        this.showPauseMenu = false;
                        this.showQuitMenu = false;
                        this.showCompletedMenu = false;
                        this.showLoseMenu = false;
                        this.showWinMenu = false;
                        this.freshGame = true;
                        this.showGameBoard = true;
                        this.nextLevel = false;
                        this.ResetOurGUI();
                        this.NewGame();
                    }
                }
            }
            else
            {
                if (this.showPauseMenu)
                {
                    if (raycastHit2D.collider != null)
                    {
                        if (raycastHit2D.collider.tag == "continue")
                        {
                            this.showMainMenu = false;
                            this.showGameBoard = true;
                            this.showPauseMenu = false;
                            this.showQuitMenu = false;
                            this.showCompletedMenu = false;
                            this.showLoseMenu = false;
                            this.showWinMenu = false;
                        }
                    }
                    if (raycastHit2D.collider != null)
                    {
                        if (raycastHit2D.collider.tag == "quit")
                        {
                            this.showMainMenu = false;
                            this.showGameBoard = false;
                            this.showPauseMenu = false;
                            this.showQuitMenu = true;
                            this.showCompletedMenu = false;
                            this.showLoseMenu = false;
                            this.showWinMenu = false;
                        }
                    }
                }
                else
                {
                    // Here continue sets nextLevel and clears freshGame, so NewGame takes the
                    // next-level branch, which keeps the score.
                    if (this.showCompletedMenu)
                    {
                        if (raycastHit2D.collider != null)
                        {
                            if (raycastHit2D.collider.tag == "continue")
                            {
                                this.showMainMenu = false;
                                this.showGameBoard = true;
                                this.showPauseMenu = false;
                                this.showQuitMenu = false;
                                this.showCompletedMenu = false;
                                this.showLoseMenu = false;
                                this.showWinMenu = false;
                                this.freshGame = false;
                                this.showGameBoard = true;
                                this.nextLevel = true;
                                this.NewGame();
                            }
                        }
                        if (raycastHit2D.collider != null)
                        {
                            // Performs the same teardown as the paused confirm and also hides the
                            // completed menu.
                            if (raycastHit2D.collider.tag == "quitButton")
                            {
                                this.menus.pauseMenu.gameObject.active = false;
                                this.menus.quitMenu.gameObject.active = false;
                                this.menus.outOfTimeMenu.gameObject.active = false;
                                this.menus.loseMenu.gameObject.active = false;
                                this.menus.completedMenu.gameObject.active = false;
                                this.outOfTime = false;
                                this.CancelInvoke("LevelTimer");
                                if (this.ourGameBoard != null)
                                {
                                    UnityEngine.Object.Destroy(this.ourGameBoard.gameObject);
                                }
                                this.quitButton.gameObject.active = false;
                                this.ourGUI.gameObject.active = false;
                                UnityEngine.Time.timeScale = 1;
                                this.pauseGame = false;
                                this.loseGame = false;
                                this.showMainMenu = true;
                                this.retries = 3;
                                this.RetryCount();
                                this.menus.mainMenu.gameObject.active = true;
                            }
                        }
                    }
                }
            }
        }
        // The !showCompletedMenu guard makes this fire once per level: LevelComplete sets
        // showCompletedMenu, and only the completed menu's continue clears it before NewGame sets
        // a new word count. The !showMainMenu guard keeps it off the main menu, where no level runs.
        if ((this.wordsNeeded == 0 && !this.showCompletedMenu && !this.showMainMenu))
        {
            this.newLevelTime = true;
            this.LevelComplete();
        }
    }

    /// <summary>
    /// Checked every frame. NextLevel is the only place level rises, so after the ninth level's
    /// continue it goes from 9 to 10, and the next frame loads the EndDemo scene through
    /// Application.LoadLevel.
    /// </summary>
    public virtual void LevelChecker()
    {
        if (this.level == 10)
        {
            UnityEngine.Debug.Log("EndDemo");
            UnityEngine.Application.LoadLevel("EndDemo");
        }
    }

    /// <summary>
    /// Both branches build a level the same way. Each advances the level through NextLevel, sets
    /// wordsNeeded, instantiates a copy of the newGameBoard template at its x and y with z set to
    /// 0, and starts LevelTimer after one second, then every second. Only the fresh branch zeroes
    /// the score and restores the timer; the next-level branch relies on LevelComplete having reset
    /// the timer already. Each branch clears its own flag, so a repeated call does nothing.
    /// </summary>
    public virtual void NewGame()
    {
        if (((this.freshGame && this.showGameBoard) && !this.nextLevel))
        {
            this.NextLevel();
            this.score = 0;
            // Example: with originalWordsNeeded 0 and wordsNeededModifier 4, level 1 needs 5
            // words, and each later level needs one more.
            this.wordsNeeded = (this.originalWordsNeeded + this.wordsNeededModifier) + this.level;
            this.WordsNeeded();
            this.background.gameObject.active = true;
            // The template stays in the scene. ourGameBoard tracks only the copy, which is what
            // pausing, quitting and LevelComplete disable or destroy.
            this.ourGameBoard = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.newGameBoard, new UnityEngine.Vector3(this.newGameBoard.position.x, this.newGameBoard.position.y, 0), UnityEngine.Quaternion.identity)));
            this.ourGUI.gameObject.active = true;
            this.timer = this.resetTimer;
            this.quitButton.gameObject.active = true;
            this.menus.mainMenu.gameObject.active = false;
            this.InvokeRepeating("LevelTimer", 1f, 1f);
            this.freshGame = false;
        }
        else
        {
            if (((this.nextLevel && this.showGameBoard) && !this.freshGame))
            {
                this.menus.completedMenu.gameObject.active = false;
                this.ourGUI.gameObject.active = true;
                this.NextLevel();
                this.wordsNeeded = (this.originalWordsNeeded + this.wordsNeededModifier) + this.level;
                this.WordsNeeded();
                this.background.gameObject.active = true;
                this.ourGameBoard = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.newGameBoard, new UnityEngine.Vector3(this.newGameBoard.position.x, this.newGameBoard.position.y, 0), UnityEngine.Quaternion.identity)));
                this.quitButton.gameObject.active = true;
                this.menus.mainMenu.gameObject.active = false;
                this.InvokeRepeating("LevelTimer", 1f, 1f);
                this.nextLevel = false;
            }
        }
    }

    /// <summary>
    /// Empty here. Losing is handled in RetryCount, and the end of the demo in LevelChecker.
    /// </summary>
    public virtual void LoseGame(string reason)
    {
    }

    public virtual void WinGame()
    {
    }

    /// <summary>
    /// Stops the countdown and destroys the board only while newLevelTime is set. It then shows the
    /// completed menu with the score, correct and misspelled counts, and redraws the HUD timer at
    /// the reset value for the next level.
    /// </summary>
    public virtual void LevelComplete()
    {
        if (this.newLevelTime)
        {
            this.CancelInvoke("LevelTimer");
            UnityEngine.Object.Destroy(this.ourGameBoard.gameObject);
            this.quitButton.gameObject.active = false;
            this.ourGUI.gameObject.active = false;
            this.newLevelTime = false;
        }
        this.showCompletedMenu = true;
        this.menus.completedMenu.gameObject.active = true;
        this.parseGUI.ParseIntGUI(this.guiObject.comScore1, this.guiObject.comScore2, this.guiObject.comScore3, this.guiObject.comScore4, this.guiObject.comScore5, this.guiObject.comScore6, null, null, null, null, this.score);
        this.parseGUI.ParseIntGUI(this.guiObject.comCorrect1, this.guiObject.comCorrect2, null, null, null, null, null, null, null, null, this.correct);
        this.parseGUI.ParseIntGUI(this.guiObject.comMiss1, this.guiObject.comMiss2, null, null, null, null, null, null, null, null, this.mispelled);
        this.timer = this.resetTimer;
        this.parseGUI.ParseIntGUI(this.guiObject.time1, this.guiObject.time2, null, null, null, null, null, null, null, null, ((int)(this.timer)));
    }

    /// <summary>
    /// Redraws the HUD time only while the main menu is up and gameState is 0. No method in this
    /// class calls it.
    /// </summary>
    public virtual void MainMenu()
    {
        if ((this.showMainMenu && this.gameState == 0))
        {
            this.parseGUI.ParseIntGUI(this.guiObject.time1, this.guiObject.time2, null, null, null, null, null, null, null, null, ((int)(this.timer)));
        }
    }

    /// <summary>
    /// Called every second by InvokeRepeating. It decrements timer first and, at 0, shows the
    /// out-of-time screen, sets pauseGame and outOfTime so Update's paused branches serve that
    /// screen, and cancels itself. Example: starting from 20, the calls show 19, 18 and so on, and
    /// the twentieth call reaches 0.
    /// </summary>
    public virtual void LevelTimer()
    {
        if ((--this.timer) == 0)
        {
            this.parseGUI.ParseIntGUI(this.guiObject.time1, this.guiObject.time2, null, null, null, null, null, null, null, null, ((int)(this.timer)));
            this.menus.outOfTimeMenu.gameObject.active = true;
            this.quitButton.gameObject.active = false;
            this.pauseGame = true;
            this.outOfTime = true;
            this.CancelInvoke("LevelTimer");
        }
        this.parseGUI.ParseIntGUI(this.guiObject.time1, this.guiObject.time2, null, null, null, null, null, null, null, null, ((int)(this.timer)));
    }

    /// <summary>
    /// Adds bonusTime unless the timer is above 80, in which case it sets the timer to 90. With a
    /// 10-second bonus, 72 becomes 82 and 85 becomes 90.
    /// </summary>
    public virtual void CorrectWord()
    {
        if (!(this.timer > 80))
        {
            this.timer += this.bonusTime;
        }
        else
        {
            this.timer = 90;
        }
        this.wordsNeeded--;
        this.parseGUI.ParseIntGUI(this.guiObject.need1, this.guiObject.need2, null, null, null, null, null, null, null, null, this.wordsNeeded);
        this.correct++;
        // Every 100 correct words the counter wraps to 0 and restores one life if fewer than 3
        // remain. The wrap also keeps the count within the two display digits.
        if (this.correct == 100)
        {
            this.correct = 0;
            if (this.retries < 3)
            {
                this.retries++;
                this.RetryCount();
            }
        }
        this.parseGUI.ParseIntGUI(this.guiObject.correct1, this.guiObject.correct2, null, null, null, null, null, null, null, null, this.correct);
    }

    public virtual void MispelledWord()
    {
        this.mispelled++;
        // The tenth misspelling wraps the counter to 0 and costs a life, e.g. from 3 to 2.
        // RetryCount then redraws the lives or ends the game at 0.
        if (this.mispelled == 10)
        {
            this.mispelled = 0;
            if (this.retries > 0)
            {
                this.retries--;
                this.RetryCount();
            }
        }
        this.parseGUI.ParseIntGUI(this.guiObject.miss1, this.guiObject.miss2, null, null, null, null, null, null, null, null, this.mispelled);
    }

    /// <summary>
    /// Shows one retry object per remaining life. At 0 it destroys the board, shows the lose menu
    /// and sets pauseGame and loseGame so Update routes the next clicks to the retry and quit
    /// branches. Values outside 0 to 3 change nothing.
    /// </summary>
    public virtual void RetryCount()
    {
        if (this.retries == 3)
        {
            this.retry1.gameObject.active = true;
            this.retry2.gameObject.active = true;
            this.retry3.gameObject.active = true;
        }
        else
        {
            if (this.retries == 2)
            {
                this.retry1.gameObject.active = true;
                this.retry2.gameObject.active = true;
                this.retry3.gameObject.active = false;
            }
            else
            {
                if (this.retries == 1)
                {
                    this.retry1.gameObject.active = true;
                    this.retry2.gameObject.active = false;
                    this.retry3.gameObject.active = false;
                }
                else
                {
                    if (this.retries == 0)
                    {
                        this.pauseGame = true;
                        this.loseGame = true;
                        UnityEngine.Object.Destroy(this.ourGameBoard.gameObject);
                        this.menus.loseMenu.gameObject.active = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the current level without advancing it. Lives go back to 3, wordsNeeded is
    /// recomputed from the same level, and a new board and countdown start, while the score and
    /// word counters are kept. RetryCount runs last to redraw all three life icons.
    /// </summary>
    public virtual void RetryLevel()
    {
        this.retries = 3;
        this.menus.quitMenu.gameObject.active = false;
        this.menus.outOfTimeMenu.gameObject.active = false;
        this.menus.completedMenu.gameObject.active = false;
        this.ourGUI.gameObject.active = true;
        this.wordsNeeded = (this.originalWordsNeeded + this.wordsNeededModifier) + this.level;
        this.WordsNeeded();
        this.background.gameObject.active = true;
        this.ourGameBoard = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.newGameBoard, new UnityEngine.Vector3(this.newGameBoard.position.x, this.newGameBoard.position.y, 0), UnityEngine.Quaternion.identity)));
        this.quitButton.gameObject.active = true;
        this.menus.mainMenu.gameObject.active = false;
        this.InvokeRepeating("LevelTimer", 1f, 1f);
        this.nextLevel = false;
        this.loseGame = false;
        this.pauseGame = false;
        this.RetryCount();
    }

    /// <summary>
    /// Redraws the words-left digits after wordsNeeded is set.
    /// </summary>
    public virtual void WordsNeeded()
    {
        this.parseGUI.ParseIntGUI(this.guiObject.need1, this.guiObject.need2, null, null, null, null, null, null, null, null, this.wordsNeeded);
    }

    /// <summary>
    /// NewGame calls this before computing wordsNeeded, so a fresh game after ResetOurGUI starts at
    /// level 1.
    /// </summary>
    public virtual void NextLevel()
    {
        this.level++;
        this.parseGUI.ParseIntGUI(this.guiObject.level1, this.guiObject.level2, null, null, null, null, null, null, null, null, this.level);
    }

    /// <summary>
    /// Adds amount to the running score (a negative amount subtracts) and redraws the six score
    /// digits. The score carries across levels and is zeroed only by a fresh game.
    /// </summary>
    public virtual void ScoreBoard(int amount)
    {
        this.score = this.score + amount;
        this.parseGUI.ParseIntGUI(this.guiObject.score1, this.guiObject.score2, this.guiObject.score3, this.guiObject.score4, this.guiObject.score5, this.guiObject.score6, null, null, null, null, this.score);
    }

    /// <summary>
    /// Zeroes the level, score, words-needed and word counters and redraws their digits. Lives and
    /// the timer are left to the quit paths and NewGame.
    /// </summary>
    public virtual void ResetOurGUI()
    {
        this.level = 0;
        this.score = 0;
        this.wordsNeeded = 0;
        this.correct = 0;
        this.mispelled = 0;
        this.parseGUI.ParseIntGUI(this.guiObject.level1, this.guiObject.level2, null, null, null, null, null, null, null, null, this.level);
        this.parseGUI.ParseIntGUI(this.guiObject.score1, this.guiObject.score2, this.guiObject.score3, this.guiObject.score4, this.guiObject.score5, this.guiObject.score6, null, null, null, null, this.score);
        this.parseGUI.ParseIntGUI(this.guiObject.need1, this.guiObject.need2, null, null, null, null, null, null, null, null, this.wordsNeeded);
        this.parseGUI.ParseIntGUI(this.guiObject.correct1, this.guiObject.correct2, null, null, null, null, null, null, null, null, this.correct);
        this.parseGUI.ParseIntGUI(this.guiObject.miss1, this.guiObject.miss2, null, null, null, null, null, null, null, null, this.mispelled);
    }

}

[Serializable]
public enum MovementTransferOnJump : int {
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3,
}
