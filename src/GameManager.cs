/*
 * Toggles letter tiles on click: each left click casts a 2D point ray at the mouse's world
 * position, and a hit on a collider tagged "letter" flips that tile's LetterSelector selected
 * flag, tints its sprite green when selected and white when cleared. Start must run first to cache
 * the GameBoard component from gameBoard.
 */
using UnityEngine;

[System.Serializable]
public class GameManager : MonoBehaviour {

	public Camera gameCamera;
	public int score;
	public int wordsNeeded;
	public int currentWordPointValue;
	public LetterSelector letterSelector;
	
	public Transform gameBoard;
	private GameBoard gameBoardScript;
	
	public string sel01;
	public string sel02;
	public string sel03;
	public string sel04;
	public string sel05;
	public string sel06;
	public string sel07;
	public string sel08;
	public string sel09;
	public string sel10;
	public string sel11;
	public string sel12;
	public string sel13;
	public string sel14;
	public string sel15;
	
	// Use this for initialization
	public virtual void Start () {
		
		gameBoardScript = (GameBoard)gameBoard.transform.GetComponent(typeof(GameBoard));
		
	}
	
	// Update is called once per frame
	public virtual void Update () {

		if (Input.GetMouseButtonDown(0)) {
			
			// A zero direction makes the raycast a point test at the clicked world position.
			RaycastHit2D hit = Physics2D.Raycast(gameCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			if (hit.collider != null && hit.collider.tag == "letter") {
				SpriteRenderer sRenderer = (SpriteRenderer)hit.transform.GetComponent(typeof(SpriteRenderer));
				
				letterSelector = (LetterSelector)hit.transform.GetComponent(typeof(LetterSelector));
				
				print(letterSelector.letterPointValue);
				
				if (letterSelector.selected) {
					
					letterSelector.selected = false;
					
					sRenderer.color = new Color(255,255,255,255);
				}
				else {
					letterSelector.selected = true;
					
					sRenderer.color = new Color(0,255,0,255);
					
					// Only sel01 is written here; each new selection overwrites it with the tapped
					// tile's letter.
					sel01 = letterSelector.letter;
				}
			}
		}
	}//update
}//eof
