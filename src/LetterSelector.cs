/*
 * Holds one tile's letter, its point value and its selected flag, which GameManager reads and
 * toggles on click.
 */
using UnityEngine;

[System.Serializable]
public class LetterSelector : MonoBehaviour {
	
	public bool selected;
	public string letter;
	public int letterPointValue;
	
	private SpriteRenderer sr;
	
	

	public virtual void Start () {
	
		sr = (SpriteRenderer)transform.GetComponent(typeof(SpriteRenderer));
		
	}
}//eof
