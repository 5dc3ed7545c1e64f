/*
 * Counts down once the 1 key is pressed: every later frame sets playTime to countDownAmount minus
 * the seconds since the press. CalendarTime instead overwrites playTime with total run time split
 * into calendar units.
 */
using UnityEngine;

[System.Serializable]
public class GameTimer : MonoBehaviour {

	public bool timeActive;
	public float playTime;
	public float days;
	public float hours;
	public float minutes;
	public float seconds;
	public float fractions;
	public float countDownDelay;
	public float countDownAmount;


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if (timeActive){
			// Example: countDownAmount 60, key pressed at 10 s, at 25 s playTime is (10 - 25) + 60
			// = 45.
			playTime = (countDownDelay - Time.time) + countDownAmount;
		}
		if (Input.GetKeyDown("1")){
			countDownDelay = Time.time;
			timeActive = true;
		}//keydown
	}
	public virtual void CalendarTime (){
		playTime = Time.time;
		
		fractions = (playTime * 10) % 10;
		seconds = playTime % 60;
		minutes = (playTime / 60) % 60;
		hours = (playTime / 3600) % 24;
		days = (playTime / 86400) % 365;
	}
}//eof
