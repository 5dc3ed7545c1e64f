/*
 * Runs the level loop and every numeric readout, driven by gameState: 0 shows the main menu, 1 is
 * play, 2 and 3 show the completed menu, 6 sets showPause, and 7 recomputes the quota. Left clicks
 * raycast for tagged buttons (play, continue, quit, cancel, confirm) that swap menus, spawn a
 * board from newGameBoard, and start or stop a once-per-second LevelTime invoke. Counters are
 * drawn by splitting their decimal text into digits and pointing each digit object's texture at
 * one cell of a ten-column strip through SetSpriteAnimation.
 */
using UnityEngine;

[System.Serializable]
public class LevelManager : MonoBehaviour {

	public int score;
	public int level;
	public int correct;
	public int mispelled;
	/// <summary>
	/// Seconds left in the level: LevelTime subtracts 1 per tick, and CorrectWord adds 10 with a
	/// ceiling of 90.
	/// </summary>
	public float timer = 20f;
	/// <summary>
	/// Value timer is restored to while the main menu shows and each frame a level-end screen is
	/// up.
	/// </summary>
	public float resetTimer;
	public int wordsNeeded;
	/// <summary>
	/// Quota for each level is originalWordsNeeded + wordsNeededModifier + level.
	/// </summary>
	public int wordsNeededModifier;
	
	public Camera gameCamera;
	
	public Transform ourMainMenu;
	public Transform ourPauseMenu;
	public Transform ourQuitMenu;
	public Transform ourQuitButton;
	public Transform ourCompletedMenu;
	public Transform ourLoseMenu;
	
	public Transform ourGameBoard;
	public Transform ourGUI;
	public Transform newGameBoard;
	
	public GameObject aniFont1;
	public GameObject aniFont2;
	public GameObject aniFont3;
	public GameObject aniFont4;
	public GameObject aniFont5;
	public GameObject aniFont6;
	
	public GameObject correct1;
	public GameObject correct2;
	
	public GameObject miss1;
	public GameObject miss2;
	
	public GameObject level1;
	public GameObject level2;
	
	public GameObject time1;
	public GameObject time2;
	
	public GameObject need1;
	public GameObject need2;
	
	
	
	public GameObject comScore1;
	public GameObject comScore2;
	public GameObject comScore3;
	public GameObject comScore4;
	public GameObject comScore5;
	public GameObject comScore6;
	
	public GameObject comCorrect1;
	public GameObject comCorrect2;
	
	public GameObject comMiss1;
	public GameObject comMiss2;
	
	public int colCount = 4;
	public int rowCount = 4;
	public int rowNumber;             //Zero Indexed
	/// <summary>
	/// Scratch slot: each digit routine stores the parsed digit here just before passing it to
	/// SetSpriteAnimation as the column.
	/// </summary>
	public int colNumber;             //Zero Indexed
	
	public int totalCells = 4;        //Total useable cells in our SpriteSheet.  Max is rowCount*colCount
	public int fps = 10;
	
	/// <summary>
	/// Last texture offset computed by SetSpriteAnimation.
	/// </summary>
	public Vector2 offset;
	
	public int gameState;
	
	public bool showMainMenu;
	public bool showPause;
	/// <summary>
	/// Captured once in Start from the inspector value so that each level's quota is built from it
	/// rather than from the previous level's quota.
	/// </summary>
	public int originalWordsNeeded;
	
	public float switchLetterSpeed = 1.5f;
	
	/// <summary>
	/// Guard pairing completion with continue: GameState clears it when the quota is met, so
	/// completion runs once, and LevelTime when the time runs out; continue is accepted only while
	/// it is false, then sets it again.
	/// </summary>
	public bool newLevelTime = true;
	
	public bool gameOver;

	public virtual void Start () {
		gameState = 0;
		// Must be saved before the quota is recomputed below, which overwrites wordsNeeded.
		originalWordsNeeded = wordsNeeded;
		
		//SCORE
		SetSpriteAnimation(aniFont1,10,1,0,0,10,10,"font1");
		// Every readout starts at column 0 of its 10-by-1 strip, the cell the digit routines use
		// for the digit 0.
		SetSpriteAnimation(aniFont2,10,1,0,0,10,10,"font2");
		SetSpriteAnimation(aniFont3,10,1,0,0,10,10,"font3");
		SetSpriteAnimation(aniFont4,10,1,0,0,10,10,"font4");
		SetSpriteAnimation(aniFont5,10,1,0,0,10,10,"font5");
		SetSpriteAnimation(aniFont6,10,1,0,0,10,10,"font6");
		
		//CORRECT
		SetSpriteAnimation(correct1,10,1,0,0,10,10,"correct1");
		SetSpriteAnimation(correct2,10,1,0,0,10,10,"correct2");
		
		//MISS
		SetSpriteAnimation(miss1,10,1,0,0,10,10,"miss1");
		SetSpriteAnimation(miss2,10,1,0,0,10,10,"miss2");
		
		//LEVEL
		SetSpriteAnimation(level1,10,1,0,0,10,10,"level1");	
		SetSpriteAnimation(level2,10,1,0,0,10,10,"level2");	
		
		//TIME
		SetSpriteAnimation(time1,10,1,0,0,10,10,"time1");
		SetSpriteAnimation(time2,10,1,0,0,10,10,"time2");
		
		//NEED
		SetSpriteAnimation(need1,10,1,0,0,10,10,"need1");
		SetSpriteAnimation(need2,10,1,0,0,10,10,"need2");
		
		
		
		//COMP SCORE
		SetSpriteAnimation(comScore1,10,1,0,0,10,10,"comScore1");
		SetSpriteAnimation(comScore2,10,1,0,0,10,10,"comScore2");
		SetSpriteAnimation(comScore3,10,1,0,0,10,10,"comScore3");
		SetSpriteAnimation(comScore4,10,1,0,0,10,10,"comScore4");
		SetSpriteAnimation(comScore5,10,1,0,0,10,10,"comScore5");
		SetSpriteAnimation(comScore6,10,1,0,0,10,10,"comScore6");
		
		//COMP CORRECT
		SetSpriteAnimation(comCorrect1,10,1,0,0,10,10,"comCorrect1");
		SetSpriteAnimation(comCorrect2,10,1,0,0,10,10,"comCorrect2");
		
		//COMP MISS
		SetSpriteAnimation(comMiss1,10,1,0,0,10,10,"comMiss1");
		SetSpriteAnimation(comMiss2,10,1,0,0,10,10,"comMiss2");
		
		// NewLevel raises level from 0 to 1 first, so with originalWordsNeeded 5 and modifier 0
		// the first quota is 5 + 0 + 1 = 6.
		NewLevel();
		wordsNeeded = originalWordsNeeded + wordsNeededModifier + level;
		WordsNeeded();
		
		newLevelTime = true;
	}

	public virtual void Update () {
		// Runs before click handling, so a quota reaching zero is processed before this frame's
		// clicks.
		GameState();
		
		if (Input.GetMouseButtonDown(0)) {
			
			RaycastHit2D hit = Physics2D.Raycast(gameCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
				// Checked regardless of gameState, but only accepted after a completed level has
				// cleared newLevelTime.
				if (hit.collider != null && hit.collider.tag == "continue" && !newLevelTime) {
					
					switchLetterSpeed -= 0.015151516f;
					
					
					// Level is raised before the quota is rebuilt, so the new quota is one word
					// larger than the last (with the modifier unchanged).
					NewLevel();
					wordsNeeded = originalWordsNeeded + wordsNeededModifier + level;
					WordsNeeded();
					showMainMenu = false;
					ourMainMenu.active = false;
					ourGUI.active = true;
					ourQuitButton.active = true;
					
					// Spawns a fresh board at the prefab's x and y with z 0; ourGameBoard now
					// refers to this instance, so quit-confirm and completion destroy it.
					ourGameBoard = (Transform)Instantiate(newGameBoard, new Vector3(newGameBoard.position.x, newGameBoard.position.y,0) , Quaternion.identity);
			
					// First tick comes after one second; timer was already restored to resetTimer
					// while the level-end screen showed.
					InvokeRepeating("LevelTime", 1, 1);
					gameState = 1;
					newLevelTime = true;
					ourCompletedMenu.active = false;
				}//continue
			
				
				if (gameState == 0) {
				
					if (hit.collider != null && hit.collider.tag == "play"){
						gameState = 1;
						
						showMainMenu = false;
						ourMainMenu.active = false;
						ourCompletedMenu.active = false;
						ourGUI.active = true;
						ourQuitButton.active = true;
					
						// While in state 0, MainMenu keeps timer at resetTimer, so play starts the
						// countdown from that value.
						InvokeRepeating("LevelTime", 1, 1);
						wordsNeeded = originalWordsNeeded + wordsNeededModifier + level;
						WordsNeeded();
						
						ourGameBoard = (Transform)Instantiate(newGameBoard, new Vector3(newGameBoard.position.x, newGameBoard.position.y, 0) , Quaternion.identity);
					}
				}//GameState0
				else if (gameState == 1) {
					
					// Pausing for the quit prompt hides the board and stops the tick but leaves
					// gameState at 1, so quota completion can still fire.
					if(hit.collider != null && hit.collider.tag == "quit") {
						
						ourQuitButton.active = false;
						ourQuitMenu.active = true;
						ourGameBoard.active = false;
						CancelInvoke("LevelTime");
					
					}
					
					// Cancel undoes the quit prompt: the board reappears and the one-second tick
					// restarts.
					if(hit.collider != null && hit.collider.tag == "cancel") {
						
						ourQuitButton.active = true;
						ourQuitMenu.active = false;
						ourGameBoard.active = true;
						InvokeRepeating("LevelTime", 1, 1);
					}
					else if(hit.collider != null && hit.collider.tag == "confirm") {
						Destroy(ourGameBoard.gameObject);
						ourQuitButton.active = false;
						ourQuitMenu.active = false;
						ourGUI.active = false;
						
						
						showMainMenu = true;
						gameState = 0;
					}
				}//GameState1
				
				
		}
		else if (gameState == 2){
			// LevelTime subtracts 1 before drawing, so each frame leaves timer one below
			// resetTimer: with resetTimer 20 the readout shows 19.
			timer = resetTimer;
			LevelTime();
			
			ourQuitButton.active = false;
			
			showMainMenu = false;
			ourMainMenu.active = false;
			ourGUI.active = false;
			CancelInvoke("LevelTime");
			
			ourCompletedMenu.active = true;
		}
		else if (gameState == 3){
			timer = resetTimer;
			LevelTime();

			ourQuitButton.active = false;
			
			showMainMenu = false;
			ourMainMenu.active = false;
			ourGUI.active = false;
			CancelInvoke("LevelTime");
			
			ourCompletedMenu.active = true;
		}
	}//Update()

	public virtual void GameState () {
		if(gameState == 0) {
			showMainMenu = true;
			MainMenu();
		}
		else if(gameState == 1) {
			// Completion: ScoreBoard adds score to itself, so 30 becomes 60, then NextLevel
			// receives 60 and draws it on the completion screen.
			if(wordsNeeded == 0 && newLevelTime) {
				Destroy(ourGameBoard.gameObject);
				ScoreBoard(score);
				gameState = 2;
				NextLevel(score);
				newLevelTime = false;
			}
		}
		else if(gameState == 2) {
		}
		else if(gameState == 3) {
		}
		else if(gameState == 4) {
		}
		else if(gameState == 5) {
		}
		else if(gameState == 6) {
			showPause = true;
		}
		else if(gameState == 7){
			// Same quota rebuild as continue, but without raising level and with a larger drop in
			// switchLetterSpeed.
			wordsNeeded = originalWordsNeeded + wordsNeededModifier + level;
			WordsNeeded();
			switchLetterSpeed -= 0.19444445f;
			gameState = 1;
		}//next level
		
	}//GameState

	/// <summary>
	/// Called every frame in state 0: shows the menu, holds timer at resetTimer and draws its
	/// digits.
	/// </summary>
	public virtual void MainMenu () {
		if(showMainMenu == true && gameState == 0) {
			ourMainMenu.active = true;
		
			timer = resetTimer;
			// A whole-valued float prints without a decimal point, so 20 gives "20"; a value with
			// a fraction or three digits matches neither length and leaves the digits unchanged.
			string timeString = timer.ToString();
			string mString = null;
			string m2String = null;
			int timerString = 0;
				
			if (timeString.Length == 1){
				// One digit goes to time1 and time2 is set to column 0: 7 draws as 0 and 7.
				mString = timeString[0].ToString();
				timerString = int.Parse(mString);
				colNumber = timerString;
				SetSpriteAnimation(time1,10,1,0,colNumber,10,0,"timer1");
				SetSpriteAnimation(time2,10,1,0,0,10,0,"timer2");				
			}
			if (timeString.Length == 2){
				// Index 1 is the ones digit for time1, index 0 the tens digit for time2: "45" sets
				// time1 to 5 and time2 to 4.
				mString = timeString[1].ToString();
				timerString = int.Parse(mString);
				colNumber = timerString;
				SetSpriteAnimation(time1,10,1,0,colNumber,10,0,"timer1");
				
				m2String = timeString[0].ToString();
				timerString = int.Parse(m2String);
				colNumber = timerString;
				SetSpriteAnimation(time2,10,1,0,colNumber,10,0,"timer2");				
			}
		}
	}
	public virtual void CorrectWord () {
		// Adds 10 seconds up to 90: 75 becomes 85, while 85 jumps straight to 90.
		if (timer <= 80){
			timer += 10f;
		}
		else if(timer > 80){
			timer = 90f;
		}
		
		// GameState sees the quota reach zero on the next frame and ends the level.
		wordsNeeded--;
		string neededString = wordsNeeded.ToString();
		
		string nString = null;
		string n2String = null;
		int neString = 0;
			
		if (neededString.Length == 1){
			nString = neededString[0].ToString();
			neString = int.Parse(nString);
			colNumber = neString;
			SetSpriteAnimation(need1,10,1,0,colNumber,10,0,"need1");
			SetSpriteAnimation(need2,10,1,0,0,10,0,"need2");				
		}
		if (neededString.Length == 2){
			nString = neededString[1].ToString();
			neString = int.Parse(nString);
			colNumber = neString;
			SetSpriteAnimation(need1,10,1,0,colNumber,10,0,"need1");
			
			n2String = neededString[0].ToString();
			neString = int.Parse(n2String);
			colNumber = neString;
			SetSpriteAnimation(need2,10,1,0,colNumber,10,0,"need2");				
		}
		
		
		
		
		// Counts correct words across levels; nothing shown here resets it.
		correct++;
		string correctString = correct.ToString();
		
		string cString = null;
		string c2String = null;
		int ccString = 0;
			
		if (correctString.Length == 1){
			cString = correctString[0].ToString();
			ccString = int.Parse(cString);
			colNumber = ccString;
			SetSpriteAnimation(correct1,10,1,0,colNumber,10,0,"correct1");
			SetSpriteAnimation(correct2,10,1,0,0,10,0,"level2");				
		}
		if (correctString.Length == 2){
			cString = correctString[1].ToString();
			ccString = int.Parse(cString);
			colNumber = ccString;
			SetSpriteAnimation(correct1,10,1,0,colNumber,10,0,"correct1");
			
			c2String = correctString[0].ToString();
			ccString = int.Parse(c2String);
			colNumber = ccString;
			SetSpriteAnimation(correct2,10,1,0,colNumber,10,0,"correct2");				
		}
	}
	/// <summary>
	/// Redraws the quota digits without changing the value; called after every quota rebuild.
	/// </summary>
	public virtual void WordsNeeded (){
		string neededString = wordsNeeded.ToString();
		
		string nString = null;
		string n2String = null;
		int neString = 0;
			
		if (neededString.Length == 1){
			nString = neededString[0].ToString();
			neString = int.Parse(nString);
			colNumber = neString;
			SetSpriteAnimation(need1,10,1,0,colNumber,10,0,"need1");
			SetSpriteAnimation(need2,10,1,0,0,10,0,"need2");				
		}
		if (neededString.Length == 2){
			nString = neededString[1].ToString();
			neString = int.Parse(nString);
			colNumber = neString;
			SetSpriteAnimation(need1,10,1,0,colNumber,10,0,"need1");
			
			n2String = neededString[0].ToString();
			neString = int.Parse(n2String);
			colNumber = neString;
			SetSpriteAnimation(need2,10,1,0,colNumber,10,0,"need2");				
		}
	}
	/// <summary>
	/// Fills the completion-screen readouts: score on up to four digits, plus the correct and
	/// misspelled counts.
	/// </summary>
	public virtual void NextLevel (int amount) {
		
		score = amount;
		
		string cScoreString = score.ToString();
		int c1ScoreString = 0;
		
		string c1String = null;
		string c2String = null;
		string c3String = null;
		string c4String = null;
		
		// Only the digits the number has are redrawn; higher digit objects keep the column they
		// last showed, and a score of five or more digits redraws none.
		if (cScoreString.Length == 1){
			c1String = cScoreString[0].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore1,10,1,0,colNumber,10,0,"comScore1");
		}
		if (cScoreString.Length == 2){
			c1String = cScoreString[1].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore1,10,1,0,colNumber,10,0,"comScore1");
			
			c2String = cScoreString[0].ToString();
			c1ScoreString = int.Parse(c2String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore2,10,1,0,colNumber,10,0,"comScore2");
		}
		else if (cScoreString.Length == 3){
			c1String = cScoreString[2].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore1,10,1,0,colNumber,10,0,"comScore1");
			
			c2String = cScoreString[1].ToString();
			c1ScoreString = int.Parse(c2String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore2,10,1,0,colNumber,10,0,"comScore2");
				
			c3String = cScoreString[0].ToString();
			c1ScoreString = int.Parse(c3String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore3,10,1,0,colNumber,10,0,"comScore3");
		}
		else if (cScoreString.Length == 4){
			c1String = cScoreString[3].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore1,10,1,0,colNumber,10,0,"comScore1");
			
			c2String = cScoreString[2].ToString();
			c1ScoreString = int.Parse(c2String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore2,10,1,0,colNumber,10,0,"comScore2");
				
			c3String = cScoreString[1].ToString();
			c1ScoreString = int.Parse(c3String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore3,10,1,0,colNumber,10,0,"comScore3");
				
			c4String = cScoreString[0].ToString();
			c1ScoreString = int.Parse(c4String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(comScore4,10,1,0,colNumber,10,0,"comScore4");
		}
		
		
		
		
		
		// Correct and misspelled totals are drawn the same way as their in-game readouts, onto the
		// completion-screen objects.
		string correctString = correct.ToString();
		
		string cString = null;
		string c2String2 = null;
		int ccString = 0;
			
		if (correctString.Length == 1){
			cString = correctString[0].ToString();
			ccString = int.Parse(cString);
			colNumber = ccString;
			SetSpriteAnimation(comCorrect1,10,1,0,colNumber,10,0,"correct1");
			SetSpriteAnimation(comCorrect2,10,1,0,0,10,0,"level2");				
		}
		if (correctString.Length == 2){
			cString = correctString[1].ToString();
			ccString = int.Parse(cString);
			colNumber = ccString;
			SetSpriteAnimation(comCorrect1,10,1,0,colNumber,10,0,"correct1");
			
			c2String2 = correctString[0].ToString();
			ccString = int.Parse(c2String2);
			colNumber = ccString;
			SetSpriteAnimation(comCorrect2,10,1,0,colNumber,10,0,"correct2");				
		}
		
		
		string mispelledString = mispelled.ToString();
		
		string mString = null;
		string m2String = null;
		int mmString = 0;
			
		if (mispelledString.Length == 1){
			mString = mispelledString[0].ToString();
			mmString = int.Parse(mString);
			colNumber = mmString;
			SetSpriteAnimation(comMiss1,10,1,0,colNumber,10,0,"miss1");
			SetSpriteAnimation(comMiss2,10,1,0,0,10,0,"miss2");				
		}
		if (mispelledString.Length == 2){
			mString = mispelledString[1].ToString();
			mmString = int.Parse(mString);
			colNumber = mmString;
			SetSpriteAnimation(comMiss1,10,1,0,colNumber,10,0,"miss1");
			
			m2String = mispelledString[0].ToString();
			mmString = int.Parse(m2String);
			colNumber = mmString;
			SetSpriteAnimation(comMiss2,10,1,0,colNumber,10,0,"miss2");				
		}
	}
	/// <summary>
	/// Adds one misspelling and redraws its two-digit readout; values of three or more digits leave
	/// it unchanged.
	/// </summary>
	public virtual void MispelledWord () {
		
		mispelled++;
		string mispelledString = mispelled.ToString();
		
		string mString = null;
		string m2String = null;
		int mmString = 0;
			
		if (mispelledString.Length == 1){
			mString = mispelledString[0].ToString();
			mmString = int.Parse(mString);
			colNumber = mmString;
			SetSpriteAnimation(miss1,10,1,0,colNumber,10,0,"miss1");
			SetSpriteAnimation(miss2,10,1,0,0,10,0,"miss2");				
		}
		if (mispelledString.Length == 2){
			mString = mispelledString[1].ToString();
			mmString = int.Parse(mString);
			colNumber = mmString;
			SetSpriteAnimation(miss1,10,1,0,colNumber,10,0,"miss1");
			
			m2String = mispelledString[0].ToString();
			mmString = int.Parse(m2String);
			colNumber = mmString;
			SetSpriteAnimation(miss2,10,1,0,colNumber,10,0,"miss2");				
		}
	}//MispelledWords

	public virtual void NewLevel () {
		
		// Raised before drawing: going from 9 to 10 draws level1 as 0 and level2 as 1.
		level++;
		string levelString = level.ToString();
		
		string lString = null;
		string m2String = null;
		int mmString = 0;
			
		if (levelString.Length == 1){
			lString = levelString[0].ToString();
			mmString = int.Parse(lString);
			colNumber = mmString;
			SetSpriteAnimation(level1,10,1,0,colNumber,10,0,"level1");
			SetSpriteAnimation(level2,10,1,0,0,10,0,"level2");				
		}
		if (levelString.Length == 2){
			lString = levelString[1].ToString();
			mmString = int.Parse(lString);
			colNumber = mmString;
			SetSpriteAnimation(level1,10,1,0,colNumber,10,0,"level1");
			
			m2String = levelString[0].ToString();
			mmString = int.Parse(m2String);
			colNumber = mmString;
			SetSpriteAnimation(level2,10,1,0,colNumber,10,0,"level2");				
		}
	}//NewLevel

	/// <summary>
	/// Invoked once per second while a level runs, and directly from the level-end branches of
	/// Update.
	/// </summary>
	public virtual void LevelTime () {
		
		// Decrement and test in one step; stepping a whole-valued timer by 1 reaches exactly 0,
		// which zeroes both digits, sets state 3, removes the board, lets continue through and
		// stops the tick before "0" is drawn below.
		if((timer -= 1) == 0){
			//move anim sprite timer to 0
			SetSpriteAnimation(time1,10,1,0,0,10,0,"font1");
			SetSpriteAnimation(time2,10,1,0,0,10,0,"font2");
			gameState = 3;
			Destroy(ourGameBoard.gameObject);
			newLevelTime = false;
			CancelInvoke("LevelTime");
		}
		
		string timeString = timer.ToString();
		
		string mString = null;
		string m2String = null;
		int timerString = 0;
			
		if (timeString.Length == 1){
			mString = timeString[0].ToString();
			timerString = int.Parse(mString);
			colNumber = timerString;
			SetSpriteAnimation(time1,10,1,0,colNumber,10,0,"timer1");
			SetSpriteAnimation(time2,10,1,0,0,10,0,"timer2");				
		}
		if (timeString.Length == 2){
			mString = timeString[1].ToString();
			timerString = int.Parse(mString);
			colNumber = timerString;
			SetSpriteAnimation(time1,10,1,0,colNumber,10,0,"timer1");
			
			m2String = timeString[0].ToString();
			timerString = int.Parse(m2String);
			colNumber = timerString;
			SetSpriteAnimation(time2,10,1,0,colNumber,10,0,"timer2");				
		}
	}

	/// <summary>
	/// Adds amount to score and redraws the in-game score on up to four digit objects, ones digit
	/// on aniFont1.
	/// </summary>
	public virtual void ScoreBoard (int amount) {
		score += amount;
		
		string scoreString = score.ToString();
		
		int c1ScoreString = 0;
		
		string c1String = null;
		string c2String = null;
		string c3String = null;
		string c4String = null;
		
		
		
		// Digit objects above the current length keep their last column; a score of five or more
		// digits redraws none.
		if (scoreString.Length == 1){
			c1String = scoreString[0].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont1,10,1,0,colNumber,10,0,"font1");
				
		}
		if (scoreString.Length == 2){
			c1String = scoreString[1].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont1,10,1,0,colNumber,10,0,"font1");
			
			c2String = scoreString[0].ToString();
			c1ScoreString = int.Parse(c2String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont2,10,1,0,colNumber,10,0,"font2");
		}
		else if (scoreString.Length == 3){
			c1String = scoreString[2].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont1,10,1,0,colNumber,10,0,"font1");
			
			c2String = scoreString[1].ToString();
			c1ScoreString = int.Parse(c2String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont2,10,1,0,colNumber,10,0,"font2");
				
			c3String = scoreString[0].ToString();
			c1ScoreString = int.Parse(c3String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont3,10,1,0,colNumber,10,0,"font3");
		}
		else if (scoreString.Length == 4){
			c1String = scoreString[3].ToString();
			c1ScoreString = int.Parse(c1String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont1,10,1,0,colNumber,10,0,"font1");
			
			c2String = scoreString[2].ToString();
			c1ScoreString = int.Parse(c2String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont2,10,1,0,colNumber,10,0,"font2");
				
			c3String = scoreString[1].ToString();
			c1ScoreString = int.Parse(c3String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont3,10,1,0,colNumber,10,0,"font3");
	
			c4String = scoreString[0].ToString();
			c1ScoreString = int.Parse(c4String);
			colNumber = c1ScoreString;
			SetSpriteAnimation(aniFont4,10,1,0,colNumber,10,0,"font4");
		}
		
	}//ScoreBoard

	/// <summary>
	/// Shows one cell of a colCount-by-rowCount sheet; the result depends only on colCount,
	/// rowCount, rowNumber and colNumber, and these parameters hide the same-named fields.
	/// </summary>
	public virtual void SetSpriteAnimation (GameObject spriteObject, int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps, string type) {
		
		int index = 0;
		
		// With 10 columns and 1 row each cell is 0.1 wide and the full height.
		Vector2 size = new Vector2(1.0f/colCount, 1.0f/rowCount);
		
		int u = index % colCount; //Our column from what Number it is.
		int v = index / colCount; //Our row from what number it is.
		
		// index is 0, so u and v are 0 and offset is (colNumber/colCount, 1 - (rowNumber +
		// 1)/rowCount); digit 7 on a 10-by-1 strip gives (0.7, 0).
		offset = new Vector2((u + colNumber)*size.x, 1.0f - size.y - (v + rowNumber)*size.y);
		
		// Offset and scale on the object's material move the visible window over the sheet to that
		// one cell.
		spriteObject.renderer.material.SetTextureOffset("_MainTex", offset);
		spriteObject.renderer.material.SetTextureScale("_MainTex", size);
		
	}//SpriteAnimation

}//eof
