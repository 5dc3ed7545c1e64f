/*
 * Loads a word-list text resource once in Awake into a dictionary keyed by its lines, and
 * checkWord reports whether wordToCheck exactly matches one of those lines, case included.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

[System.Serializable]
public class MyChecker : MonoBehaviour {

	public Dictionary<string, string> myDictionary;
	public string wordToCheck;

	
	public virtual void Awake() {
		
		TextAsset wordList= Resources.Load("EnglishWords-1386093717146Tool name", typeof(TextAsset)) as TextAsset; //Loads the dictionary asset file
        
		// ToDictionary throws ArgumentException if a line appears twice, including more than one
		// empty line.
		myDictionary = wordList.text.Split('\n')//Converts it to a string and Splits it into an array
					.ToDictionary(w => w);

	}//Awake
	
	
    //Checks if the pressed keys make a word
    public virtual bool checkWord () {
			
        return myDictionary.ContainsKey(wordToCheck);
    }//chedkWord

}//eof
