/*
 * Runs a tap-to-spell letter grid: it fills a board with random letter prefabs, moves each tapped
 * letter into the next of fifteen word slots, and sends the spelled word to a dictionary component
 * when the submit object is tapped. Update turns each click into a 2D point hit test on objects
 * tagged letter, submit or clear. It also starts RandomLetterChanger every frame, and that
 * coroutine swaps a random grid letter once its countdown runs out. A tapped letter leaves a blank
 * placeholder behind, and NewLetter replaces that blank with a fresh random letter three seconds
 * later. The slot fields, playersWord and letterList are shared by all of these paths.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GameBoard : MonoBehaviour
{	
	/// <summary>
	/// Grid size in cells; SetupLevel floors both parts, so 8.7 by 8 becomes 8 by 8, giving 64
	/// letters.
	/// </summary>
	public Vector2 levelSize = new  Vector2(8,8);

	/// <summary>
	/// Sized from levelSize in SetupLevel with one cell per grid position, and every cell is set to
	/// 2 there.
	/// </summary>
	public int[,] levelArray;
	/// <summary>
	/// Letter prefabs to pick from at random; each prefab's name is the text it adds to
	/// playersWord.
	/// </summary>
	public Transform[] letters;
	/// <summary>
	/// Distance between neighbouring grid letters in world units, used on both axes.
	/// </summary>
	public float spaceLetters = 1.15f;
	
	/// <summary>
	/// Letters currently standing on the grid; tapped letters are removed from it, and replacements
	/// and refills are added.
	/// </summary>
	public List<Transform> letterList;

	/// <summary>
	/// Countdown for RandomLetterChanger; it starts at zero, so a letter swap begins on the first
	/// frame.
	/// </summary>
	private float timeLeft;
	
	/// <summary>
	/// The prefab most recently picked by SetupLevel, RandomLetterChanger or NewLetter; it is
	/// shared between them and overwritten on each pick.
	/// </summary>
	private Transform ourTempLetter;

	/// <summary>
	/// Effect object that is moved under a letter while that letter waits to be swapped.
	/// </summary>
	public Transform changeLetterEffect;
	
	public Camera gameCamera;	

	public int score;
	public GUIText scoreBoard;
	
	public int wordsNeeded;
	
	public int currentWordPointValue;	
	
	public LetterSelector letterSelector;
	
	/// <summary>
	/// Word slots in spelling order; MakeAWord fills the first empty one, so the filled slots
	/// always form a run starting at sel01.
	/// </summary>
	public Transform sel01;
	public Transform sel02;
	public Transform sel03;
	public Transform sel04;
	public Transform sel05;
	public Transform sel06;
	public Transform sel07;
	public Transform sel08;
	public Transform sel09;
	public Transform sel10;
	public Transform sel11;
	public Transform sel12;
	public Transform sel13;
	public Transform sel14;
	public Transform sel15;

	/// <summary>
	/// Target spots for the word slots; a tapped letter copies both the position and the scale of
	/// its matching spot.
	/// </summary>
	public Transform selplace01;
	public Transform selplace02;
	public Transform selplace03;
	public Transform selplace04;
	public Transform selplace05;
	public Transform selplace06;
	public Transform selplace07;
	public Transform selplace08;
	public Transform selplace09;
	public Transform selplace10;
	public Transform selplace11;
	public Transform selplace12;
	public Transform selplace13;
	public Transform selplace14;
	public Transform selplace15;	
	
	/// <summary>
	/// Word built by joining slot letter names in tap order; it is null when no letter is slotted.
	/// </summary>
	public string playersWord;
	
	/// <summary>
	/// Object tagged levelmanager, which carries both the dictionary checker and the level manager
	/// components.
	/// </summary>
	public GameObject td;
	public MyChecker testDict;
 	public bool isWord;

	
	/// <summary>
	/// Points by word length: the word's character count picks one field, so a 3-character word
	/// scores three, which is 10 by default.
	/// </summary>
	public int one = 1;
	public int two = 6;
	public int three = 10;
	public int four = 15;
	public int five = 20;
	public int six = 25;
	public int seven = 30;
	public int eight = 40;
	public int nine = 50;
	public int ten = 75;
	public int eleven = 125;
	public int twelve = 150;
	public int thirteen = 200;
	public int fourteen = 275;
	public int fifteen = 350;

	public NewGameManager levelManager;
	
	/// <summary>
	/// Placeholder spawned where a tapped letter stood until NewLetter fills the spot.
	/// </summary>
	public Transform blankLetter;

	public AudioClip correctSound;
	public AudioClip misspelledSound;
	
	/// <summary>
	/// Applied to the AudioSource in Start; each sound is then played with AudioListener.volume as
	/// its scale.
	/// </summary>
	public float soundVolume = 0.25f;
	
	public bool isSelectable = true;

	public Transform blankTile;

	

public void  Awake (){

// Asks the engine to run at 30 frames per second; the swap timer uses Time.deltaTime, so its
// timing does not depend on this rate.
Application.targetFrameRate = 30;

}
	
	/// <summary>
	/// Builds the board first, then looks up the shared components; Update runs only after Start,
	/// so the level manager is set before the first timer read.
	/// </summary>
	public void  Start (){
		
		gameCamera = Camera.main;
		
		SetupLevel();
		
		td = GameObject.FindWithTag("levelmanager");
		testDict = (MyChecker)td.GetComponent(typeof(MyChecker));
		
		// Uses the AudioSource on this object through the audio shortcut, so the object needs one.
		audio.volume = soundVolume;
		
		levelManager = (NewGameManager)td.GetComponent(typeof(NewGameManager));
		
	}
	
	/// <summary>
	/// Handles clicks and drives the letter-swap timer once per frame.
	/// </summary>
	public void  Update (){
	
		if(Input.GetMouseButtonDown(0)){
			
			// A zero-length direction turns the raycast into a point test at the mouse's world
			// position, so hit.collider is null when nothing is under it.
			RaycastHit2D hit = Physics2D.Raycast(gameCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			// if the raycast hits a collider that exists
			if(hit.collider != null && hit.collider.tag == "letter"){
				
				SpriteRenderer selectedLetter = (SpriteRenderer)hit.transform.GetComponent(typeof(SpriteRenderer));
				
				letterSelector = (LetterSelector)hit.transform.GetComponent(typeof(LetterSelector));
				
				// The selected flag stops a letter from being slotted twice; RandomLetterChanger
				// also sets it on a letter it is about to replace, which blocks taps on that
				// letter during the wait.
				if(!letterSelector.selected){
				letterSelector.selected = true;
				
				MakeAWord(hit.transform);
				
				}
				
			}
			
			// Submit and clear are separate tag checks on the same hit, and a collider matches at
			// most one of them.
			if(hit.collider != null && hit.collider.tag == "submit"){
				
				CheckWord();

			}
				
				if(hit.collider != null && hit.collider.tag == "clear"){

					
					ClearLetterSelections();

				}	
				
				
				
				
		}	
			// A new coroutine starts every frame; each one first lowers timeLeft by the frame
			// time, and most end at once because the countdown is still above zero.
			StartCoroutine (RandomLetterChanger());
	}
	
	
	/// <summary>
	/// Hands the current word to the dictionary component and then scores or rejects it. The result
	/// is carried in isWord, and the return value is false on every path.
	/// </summary>
	public bool  CheckWord (){
	
		// With no letter tapped there is no word yet, so a submit does nothing.
		if(playersWord == null)
			return false;
	
		// set the string that we will be checking against the Game Dictionary.	
				testDict.wordToCheck = playersWord.ToUpper();
				
				// check the players word against the dictionary.
				isWord = testDict.checkWord();
				
				// IsOrNotWord reads isWord and playersWord, so it has to run after the check and
				// before playersWord is reset.
				IsOrNotWord();
		
			// Callers get false even for a valid word; the outcome shows up through the level
			// manager and the sounds instead.
			return false;
	}
	
		
	/// <summary>
	/// Creates one random letter per grid cell, parents it under the board and records it in
	/// letterList.
	/// </summary>
	public void  SetupLevel (){
		
		// this code ensures our level size is a whole number
		levelSize.x = (Mathf.FloorToInt((levelSize.x)));
		levelSize.y = (Mathf.FloorToInt(levelSize.y));
		
		Transform ourTile;
		
		// here we initio our level array.
		levelArray =  new int[(int)levelSize.x,(int)levelSize.y];
		
		// initio our list of letter transforms.
		letterList = new List<Transform>();
		
		// The loops compare ints against floats, which matches the cell count only because
		// levelSize was floored first.
		for (var y=0;y<levelSize.y;y++){
			
			for (var x=0;x<levelSize.x;x++){
				
				levelArray[x,y] = 2;
				
					
						
						// select a new tile from our array.
						ourTempLetter = letters[Random.Range(0,letters.Length)];
						
						
								// create new blocks.
								ourTile = (Transform)Instantiate(ourTempLetter, new Vector3(x*spaceLetters+1.35f, y*spaceLetters, 0), Quaternion.identity);
								// Parenting keeps the letters under the board, so they move with
								// it.
								ourTile.parent = transform;
								// Instantiate appends "(Clone)" to names, and resetting the name
								// to the prefab's name keeps playersWord made of letter names
								// only.
								ourTile.name = ourTempLetter.name;
				
				// this is where we add new letters to the dynamic letter list.
				letterList.Add(ourTile);
				
			}	
		}
	}

	
	
	
	/// <summary>
	/// Swaps one random grid letter when the countdown reaches zero. It marks the letter selected,
	/// moves the effect under it, waits switchLetterSpeed seconds, spawns a random letter at the
	/// same spot, and then destroys the old one.
	/// </summary>
	public IEnumerator  RandomLetterChanger (){
		
		// Each of the per-frame coroutines shares this countdown, so it falls by the frame time
		// once per frame.
		timeLeft -= Time.deltaTime;
		
		Transform selectLetter;
		Transform newLetter;
		
		// The wait length is read from the level manager each time, so changes to
		// switchLetterSpeed take effect on the next swap.
		var effectTimer = levelManager.switchLetterSpeed;
		
		if (timeLeft <= 0.0f){
			
			// Resetting the countdown before the wait lets only this coroutine pass the check; the
			// ones started on the following frames end immediately.
			timeLeft = effectTimer;
			
			// Random.Range with int bounds excludes the upper bound, so any index from 0 to
			// Count-1 can be drawn.
			selectLetter = letterList[Random.Range(0,(letterList.Count))];
			
			if(selectLetter != null){
				
				letterSelector = (LetterSelector)selectLetter.transform.GetComponent(typeof(LetterSelector));
				
				letterSelector.selected = true;
				
			}
			
			// select a new tile from our array.
			ourTempLetter = letters[Random.Range(0,letters.Length)];
			
				// The effect sits 0.35 units below the chosen letter for the whole wait.
				changeLetterEffect.transform.position = new Vector3(selectLetter.position.x, selectLetter.transform.position.y-0.35f, 0);
						
						
						// Execution pauses here and resumes after effectTimer seconds; Update
						// keeps starting new coroutines in the meantime.
						yield return new WaitForSeconds (effectTimer);	
						
								// create new blocks.
								newLetter = (Transform)Instantiate(ourTempLetter, new Vector3(selectLetter.position.x, selectLetter.position.y, 0), Quaternion.identity);
								newLetter.parent = transform;
								newLetter.name = ourTempLetter.name;
				
				// if we have a selected letter we need to remove it and clear the selection list.			
				if(sel01 == selectLetter){
					// If the replaced letter is in a slot, that slot and all later ones are
					// emptied, so the filled slots still start at sel01 with no gaps.
					sel01 = null;
					sel02 = null;
					sel03 = null;
					sel04 = null;
					sel05 = null;
					sel06 = null;
					sel07 = null;
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if (sel02 == selectLetter){
					sel02 = null;
					sel03 = null;
					sel04 = null;
					sel05 = null;
					sel06 = null;
					sel07 = null;
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if(sel03 == selectLetter){
					sel03 = null;
					sel04 = null;
					sel05 = null;
					sel06 = null;
					sel07 = null;
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if (sel04 == selectLetter){
					sel04 = null;
					sel05 = null;
					sel06 = null;
					sel07 = null;
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if(sel05 == selectLetter){
					sel05 = null;
					sel06 = null;
					sel07 = null;
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if (sel06 == selectLetter){
					sel06 = null;
					sel07 = null;
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if(sel07 == selectLetter){
					sel07 = null;
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if (sel08 == selectLetter){
					sel08 = null;
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if(sel09 == selectLetter){
					sel09 = null;
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if (sel10 == selectLetter){
					sel10 = null;
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if(sel11 == selectLetter){
					sel11 = null;
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if (sel12 == selectLetter){
					sel12 = null;
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if(sel13 == selectLetter){
					sel13 = null;
					sel14 = null;
					sel15 = null;
				}
				else if (sel14 == selectLetter){
					sel14 = null;
					sel15 = null;
				}
				else if (sel15 == selectLetter)
				sel15 = null;
								
				// The countdown is reset again after the swap, so the next interval is measured
				// from here.
				timeLeft = effectTimer;
				
				// remove selected letter from the letter list
				
				
				letterList.Remove(selectLetter);
				// The replacement takes the old letter's place in the list, so the board count
				// stays the same.
				letterList.Add(newLetter);

				

				// The old letter is destroyed only after the list no longer holds it.
				Destroy(selectLetter.gameObject);
				
			}	
		}
	


	
	
	/// <summary>
	/// Destroys the letters in the word row, whose grid spots were refilled when they were tapped,
	/// and drops every slot reference and the word string.
	/// </summary>
	public void ClearLetterSelections(){
		
		// Drops the reference last set by a tap or a swap.
		letterSelector = null;
		
		// Builds an array of the fifteen slot references so that each filled one can be destroyed
		// in a single loop.
		foreach(Transform slotted in new Transform[]{sel01, sel02, sel03, sel04, sel05, sel06, sel07, sel08, sel09, sel10, sel11, sel12, sel13, sel14, sel15}){
			if(slotted != null){
				Destroy(slotted.gameObject);
			}
		}
		
			sel01 = null;
			sel02 = null;
			sel03 = null;
			sel04 = null;
			sel05 = null;
			sel06 = null;
			sel07 = null;
			sel08 = null;
			sel09 = null;
			sel10 = null;
			sel11 = null;
			sel12 = null;
			sel13 = null;
			sel14 = null;
			sel15 = null;

			// With playersWord null again, a submit does nothing until a letter is tapped.
			playersWord = null;

			
		}
	
	
	/// <summary>
	/// Empties the word slots and then either scores the word or reports a misspelling. It relies
	/// on CheckWord having set isWord and on playersWord still holding the word.
	/// </summary>
	public void IsOrNotWord(){
			

				
				// if the dictionary check returns true remove and score the word, else remove the letters and play the misspelled sound
				if(isWord == true){
					
					
					// All slot letters are destroyed whether the word is right or wrong; their
					// grid spots were already refilled through NewLetter.
					if(sel01 != null){
										
										Destroy (sel01.gameObject);
										sel01 = null;
										
									}
							if(sel02 != null){
										
										Destroy (sel02.gameObject);
										sel02 = null;
										
									}
							if(sel03 != null){
										
										Destroy (sel03.gameObject);
										sel03 = null;
										
									}
							if(sel04 != null){
										
										Destroy (sel04.gameObject);
										sel04 = null;
										
									}
							if(sel05 != null){
										
										Destroy (sel05.gameObject);
										sel05 = null;
										
									}
							if(sel06 != null){
										
										Destroy (sel06.gameObject);
										sel06 = null;
										
									}
							if(sel07 != null){
										
										Destroy (sel07.gameObject);
										sel07 = null;
										
									}
							if(sel08 != null){
										
										Destroy (sel08.gameObject);
										sel08 = null;
										
									}
							if(sel09 != null){
										
										Destroy (sel09.gameObject);
										sel09 = null;
										
									}
							if(sel10 != null){
										
										Destroy (sel10.gameObject);
										sel10 = null;
										
									}
							if(sel11 != null){
										
										Destroy (sel11.gameObject);
										sel11 = null;
										
									}
							if(sel12 != null){
										
										Destroy (sel12.gameObject);
										sel12 = null;
										
									}
							if(sel13 != null){
										
										Destroy (sel13.gameObject);
										sel13 = null;
										
									}
							if(sel14 != null){
										
										Destroy (sel14.gameObject);
										sel14 = null;
										
									}
							if(sel15 != null){
										
										Destroy (sel15.gameObject);
										sel15 = null;
										
									}
										
										
										
										
										
					
					// The length of playersWord picks the points, for example "WORD" gives four,
					// which adds 15 by default. A length outside 1 to 15 matches no branch, so
					// nothing is scored or reported, though the correct sound still plays.
					if(playersWord.Length == 1){
						score += one;
						// Each branch sends the word's points to the level manager and reports a
						// correct word.
						levelManager.ScoreBoard(one);
						levelManager.CorrectWord();
						
					}
					
					else if (playersWord.Length == 2){
						score += two;
						levelManager.ScoreBoard(two);
						levelManager.CorrectWord();
						
					}
					
					else if (playersWord.Length == 3){
						score += three;
						levelManager.ScoreBoard(three);
						levelManager.CorrectWord();
						
					}
					
					else if (playersWord.Length == 4){
						score += four;
						levelManager.ScoreBoard(four);
						levelManager.CorrectWord();
					}
						else if (playersWord.Length == 5){
						score += five;
						levelManager.ScoreBoard(five);
						levelManager.CorrectWord();
						
					}
						else if (playersWord.Length == 6){
						score += six;
						levelManager.ScoreBoard(six);
						levelManager.CorrectWord();
					}
						else if (playersWord.Length == 7){
						score += seven;
						levelManager.ScoreBoard(seven);
						levelManager.CorrectWord();
					}
						else if (playersWord.Length == 8){
						score += eight;
						levelManager.ScoreBoard(eight);
						levelManager.CorrectWord();

					}
						else if (playersWord.Length == 9){
						score += nine;
						levelManager.ScoreBoard(nine);
						levelManager.CorrectWord();
					}
						else if (playersWord.Length == 10){
						score += ten;
						levelManager.ScoreBoard(ten);
						levelManager.CorrectWord();
					}
					
						else if (playersWord.Length == 11){
						score += eleven;
						levelManager.ScoreBoard(eleven);
						levelManager.CorrectWord();
					}
					
						else if (playersWord.Length == 12){
						score += twelve;
						levelManager.ScoreBoard(twelve);
						levelManager.CorrectWord();
					}
						else if (playersWord.Length == 13){
						score += thirteen;
						levelManager.ScoreBoard(thirteen);
						levelManager.CorrectWord();
					}
						else if (playersWord.Length == 14){
						score += fourteen;
						levelManager.ScoreBoard(fourteen);
						levelManager.CorrectWord();

					}
						else if (playersWord.Length == 15)
						{
						score += fifteen;
						levelManager.ScoreBoard(fifteen);
						levelManager.CorrectWord();
					}
					
						// PlayOneShot lets sounds overlap, and the listener's volume is passed as
						// the scale.
						audio.PlayOneShot(correctSound, AudioListener.volume);

				// Resetting both fields stops a second submit from rescoring the same word.
				playersWord = null;					
				isWord = false;
					
				}	
					
				else if(isWord == false){
				
				// A rejected word loses its slot letters the same way, with no points.
				if(sel01 != null){
									Destroy (sel01.gameObject);
									sel01 = null;
									
								}
						if(sel02 != null){
									Destroy (sel02.gameObject);
									sel02 = null;
									
								}
						if(sel03 != null){
									Destroy (sel03.gameObject);
									sel03 = null;
									
								}
						if(sel04 != null){
									Destroy (sel04.gameObject);
									sel04 = null;
									
								}
						if(sel05 != null){
									Destroy (sel05.gameObject);
									sel05 = null;
									
								}
						if(sel06 != null){
									Destroy (sel06.gameObject);
									sel06 = null;
									
								}
						if(sel07 != null){
									Destroy (sel07.gameObject);
									sel07 = null;
									
								}
						if(sel08 != null){
									Destroy (sel08.gameObject);
									sel08 = null;
									
								}
						if(sel09 != null){
									Destroy (sel09.gameObject);
									sel09 = null;
									
								}
						if(sel10 != null){
									Destroy (sel10.gameObject);
									sel10 = null;
									
								}
						if(sel11 != null){
									Destroy (sel11.gameObject);
									sel11 = null;
									
								}
						if(sel12 != null){
									Destroy (sel12.gameObject);
									sel12 = null;
									
								}
						if(sel13 != null){
									Destroy (sel13.gameObject);
									sel13 = null;
									
								}
						if(sel14 != null){
									Destroy (sel14.gameObject);
									sel14 = null;
									
								}
						if(sel15 != null){
									Destroy (sel15.gameObject);
									sel15 = null;
									
								}
								
							audio.PlayOneShot(misspelledSound, AudioListener.volume);
							
							// The level manager receives a misspelled notice here instead of a
							// score.
							levelManager.MispelledWord();
					

				playersWord = null;
				isWord = false;
			
				}
			
	}
	
	
	/// <summary>
	/// Refills a grid spot: three seconds after the call it spawns a random letter where the given
	/// placeholder stands, adds it to letterList and destroys the placeholder.
	/// </summary>
	public IEnumerator  NewLetter ( Transform letter ) {
				
						// The delay is fixed at three seconds, independent of switchLetterSpeed.
						yield return new WaitForSeconds (3);	
						
			// select a new tile from our array.
			ourTempLetter = letters[Random.Range(0,letters.Length)];
			
								// create new blocks.
								Transform newLetter = (Transform)Instantiate(ourTempLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
								// The name is reset, as in SetupLevel, so a later tap adds only
								// the prefab name.
								newLetter.parent = transform;
								newLetter.name = ourTempLetter.name;
				
				// this is where we add new letters to the dynamic letter list.
				letterList.Add(newLetter);
				
								// The placeholder is not in letterList, so destroying it needs no
								// list update.
								Destroy (letter.gameObject);
			
	}
	
	
			
	
	/// <summary>
	/// Moves a tapped grid letter into the first empty slot, appends its name to playersWord, and
	/// leaves a placeholder that NewLetter fills later.
	/// </summary>
	public void MakeAWord ( Transform letter ){
		
		Transform newLetter;
		
		
			// Slots are tried in order, so the first null one receives the letter. If all fifteen
			// are filled, no branch runs and the tap changes only the selected flag set in Update.
			if(sel01 == null){
				
				// The placeholder is spawned at the letter's grid position before the letter is
				// moved away.
				newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
				newLetter.parent = transform;
				
				// The coroutine receives the placeholder, not the letter, so the slotted letter
				// stays alive until a submit or a clear.
				StartCoroutine(NewLetter(newLetter));
				
				sel01 = letter;
				// Copying the spot's scale lets the word row show letters at a different size than
				// the grid.
				letter.position = selplace01.position;
				letter.localScale = selplace01.localScale;
				// Removing the letter from letterList keeps RandomLetterChanger from picking a
				// slotted letter.
				letterList.Remove(letter);
				// The first slot assigns rather than appends, which starts a fresh word even when
				// playersWord was null.
				playersWord = sel01.name;
			}
					else if(sel02 == null){
							
							newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
							newLetter.parent = transform;
							
							StartCoroutine(NewLetter(newLetter));
							
							sel02 = letter;
							letter.position = selplace02.position;
							letter.localScale = selplace02.localScale;
							letterList.Remove(letter);
							// Later slots append, so tapping C, A, T in order yields "CAT".
							playersWord += sel02.name;
					}
							
						else if(sel03 == null){
								
								newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
								newLetter.parent = transform;
							
								StartCoroutine(NewLetter(newLetter));
								
								sel03 = letter;
								letter.position = selplace03.position;
								letter.localScale = selplace03.localScale;
								letterList.Remove(letter);
								playersWord += sel03.name;
						}
								
							else if(sel04 == null){
									
									newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
									newLetter.parent = transform;
								
									StartCoroutine(NewLetter(newLetter));
									
									sel04 = letter;
									letter.position = selplace04.position;
									letter.localScale = selplace04.localScale;
									letterList.Remove(letter);
									playersWord += sel04.name;
							}
										
								else if(sel05 == null){
										
										newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
										newLetter.parent = transform;
									
										StartCoroutine(NewLetter(newLetter));
										
										sel05 = letter;
										letter.position = selplace05.position;
										letter.localScale = selplace05.localScale;
										letterList.Remove(letter);
										playersWord += sel05.name;
								}
										
									else if(sel06 == null){
											
											newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
											newLetter.parent = transform;
									
											StartCoroutine(NewLetter(newLetter));
											
											sel06 = letter;
											letter.position = selplace06.position;
											letter.localScale = selplace06.localScale;
											letterList.Remove(letter);
											playersWord += sel06.name;
									}
										
										else if(sel07 == null){
												
												newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
												newLetter.parent = transform;
									
												StartCoroutine(NewLetter(newLetter));
												
												sel07 = letter;
												letter.position = selplace07.position;
												letter.localScale = selplace07.localScale;
												letterList.Remove(letter);
												playersWord += sel07.name;
										}
										
											else if(sel08 == null){
											
												newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
												newLetter.parent = transform;
									
												StartCoroutine(NewLetter(newLetter));
												
												sel08 = letter;
												letter.position = selplace08.position;
												letter.localScale = selplace08.localScale;
												letterList.Remove(letter);
												playersWord += sel08.name;
										}
										
											else if(sel09 == null){
													
													newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
													newLetter.parent = transform;
									
													StartCoroutine(NewLetter(newLetter));
													
													sel09 = letter;
													letter.position = selplace09.position;
													letter.localScale = selplace09.localScale;
													letterList.Remove(letter);
													playersWord += sel09.name;
											}
										
												else if(sel10 == null){
														
														newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
														newLetter.parent = transform;
									
														StartCoroutine(NewLetter(newLetter));
													
														sel10 = letter;
														letter.position = selplace10.position;
														letter.localScale = selplace10.localScale;
														letterList.Remove(letter);
														playersWord += sel10.name;
												}
										
													else if(sel11 == null){
															
															newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
															newLetter.parent = transform;
									
															StartCoroutine(NewLetter(newLetter));
													
															sel11 = letter;
															letter.position = selplace11.position;
															letter.localScale = selplace11.localScale;
															letterList.Remove(letter);
															playersWord += sel11.name;
													}
										
														else if(sel12 == null){
																
																newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
																newLetter.parent = transform;
									
																StartCoroutine(NewLetter(newLetter));
													
																sel12 = letter;
																letter.position = selplace12.position;
																letter.localScale = selplace12.localScale;
																letterList.Remove(letter);
																playersWord += sel12.name;
														}
										
															else if(sel13 == null){
																	
																	newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
																	newLetter.parent = transform;
									
																	StartCoroutine(NewLetter(newLetter));
													
																	sel13 = letter;
																	letter.position = selplace13.position;
																	letter.localScale = selplace13.localScale;
																	letterList.Remove(letter);
																	playersWord += sel13.name;
															}
										
																else if(sel14 == null){
																		
																		newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
																		newLetter.parent = transform;
									
																		StartCoroutine(NewLetter(newLetter));
													
																		sel14 = letter;
																		letter.position = selplace14.position;
																		letter.localScale = selplace14.localScale;
																		letterList.Remove(letter);
																		playersWord += sel14.name;
																}
										
																	else if(sel15 == null){
																			
																			newLetter = (Transform)Instantiate(blankLetter, new Vector3(letter.position.x, letter.position.y, 0), Quaternion.identity);
																			newLetter.parent = transform;
									
																			StartCoroutine(NewLetter(newLetter));
													
																			sel15 = letter;
																			letter.position = selplace15.position;
																			letter.localScale = selplace15.localScale;
																			letterList.Remove(letter);
																			// The fifteenth slot is the last; further taps leave
																			// the word unchanged.
																			playersWord += sel15.name;
																	}
					
										
										
	}
}
