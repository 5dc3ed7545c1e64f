/*
 * Shows an integer as a row of digit sprites. Each display object's texture is shifted so that one
 * cell of a ten-column, one-row sheet is visible. ParseIntGUI turns the amount into its decimal
 * text and first sets all ten places to cell 0. It then takes the branch that matches the digit
 * count and passes each digit to SetSpriteAnimation as a column index. SetSpriteAnimation turns
 * that column and a row into a UV scale and offset and applies them to the object's main texture.
 * The colNumber and offset fields serve as scratch during these calls, so after a call they hold
 * values from the last digit drawn.
 */
using UnityEngine;
/// <summary>
/// Marking the class serializable lets Unity store and show these fields when a ParseGUI instance
/// is held as a field of a component.
/// </summary>
[System.Serializable]
public class ParseGUI : System.Object
{
	/// <summary>
	/// ParseIntGUI and SetSpriteAnimation never read colCount, rowCount, rowNumber, totalCells or
	/// fps. SetSpriteAnimation's parameters share these names and shadow them inside its body, and
	/// ParseIntGUI passes literal values for them.
	/// </summary>
	public int colCount = 4;
	public int rowCount = 4;
	public int rowNumber = 0;
	/// <summary>
	/// Scratch value that ParseIntGUI writes before each SetSpriteAnimation call. After a call it
	/// holds the digit last assigned, which is the leading digit for every length.
	/// </summary>
	public int colNumber = 0;
	public int totalCells = 4;
	public int fps = 10;
	/// <summary>
	/// Written by each SetSpriteAnimation call, even when the target object is null. It keeps the
	/// UV offset that was computed last.
	/// </summary>
	public Vector2 offset;
	

	
	/// <summary>
	/// Puts the digits of amount on up to ten display objects. go1 always gets the ones digit, go2
	/// the tens, and so on, so digits line up from the right whatever the length. Objects beyond
	/// the digit count show 0, so a shorter number leaves no older digits on screen.
	/// </summary>
	public virtual void  ParseIntGUI ( GameObject go1  ,   GameObject go2  ,   GameObject go3  ,   GameObject go4  ,   GameObject go5  ,   GameObject go6  ,   GameObject go7  ,   GameObject go8  ,   GameObject go9  ,   GameObject go10  ,   int amount  )   {
  // Each character of the decimal text is one digit, and the text's length picks the branch below.
  // For non-negative amounts, lengths 1 to 10 cover every int, since the largest, 2147483647, has
  // ten digits.
  string stringAmount  =  amount.ToString (  ) ;
  int intFontColNumber ;
  // Holds one character as a string so that int.Parse can turn it back into its digit value.
  string fontDigit  =  null ;

  // Every place starts at column 0, so the unused higher places show 0 (5 shows as 05); the
  // branches below then draw the number's own digits.
  foreach (GameObject place in new GameObject[] {go1, go2, go3, go4, go5, go6, go7, go8, go9, go10}) {
    // With 10 columns and 1 row, the column index equals the digit shown, so the sheet's cells are
    // read as 0 through 9 from left to right.
    SetSpriteAnimation (place,10,1,0,0,10,0);
  }

  // A single digit goes to go1. For amount 7, go1 gets column 7, which is a UV offset of 0.7
  // across.
  if (stringAmount.Length == 1) {
    fontDigit = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    // colNumber is set from the parsed digit and then passed on, so the field is overwritten
    // before every draw.
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1,10,1,0, colNumber,10,0);
    SetSpriteAnimation (go2,10,1,0,0,10,0);
    return;
  }

  // Characters are read from the end of the text. For 42, index 1 ('2') goes to go1 and index 0
  // ('4') goes to go2.
  if (stringAmount.Length == 2) {
    fontDigit = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1,10,1,0, colNumber,10,0);
    string fontDigit1  =  null ;      
    fontDigit1 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2,10,1,0, colNumber,10,0);
  
    
    // Returning here stops the later length checks from running. Only one branch ever draws.
    return;
  }
  
  // For 305, go1 gets 5, go2 gets 0 and go3 gets 3. A zero digit inside the number is drawn
  // explicitly as column 0.
  if (stringAmount.Length == 3) {
    fontDigit = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1,10,1,0, colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2,10,1,0, colNumber,10,0);
    
    string fontDigit2  =  null ;      
    fontDigit2 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3,10,1,0, colNumber,10,0);
    
    
    return;
  }
  
  // Four digits. Character index 3 − k goes to the object for place k + 1, so go4 gets the leading
  // digit.
  if (stringAmount.Length == 4) {
    fontDigit = stringAmount [ 3 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1,10,1,0, colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2,10,1,0, colNumber,10,0);
    
    string fontDigit2  =  null ;      
    fontDigit2 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3,10,1,0, colNumber,10,0);
    
     string fontDigit3  =  null ;      
    fontDigit3 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit3);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go4,10,1,0, colNumber,10,0);
    

    return;
  }

  // Five digits. The same right-to-left mapping applies, and go6 to go10 keep the 0 set by the
  // reset loop.
  if (stringAmount.Length == 5) {
    fontDigit = stringAmount [ 4 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1,10,1,0, colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 3 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2,10,1,0, colNumber,10,0);
    
    string fontDigit2  =  null ;      
    fontDigit2 = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3,10,1,0, colNumber,10,0);
    
     string fontDigit3  =  null ;      
    fontDigit3 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit3);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go4,10,1,0, colNumber,10,0);
    
    string fontDigit4  =  null ;
    fontDigit4 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit4);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go5,10,1,0, colNumber,10,0);
    

    return;
  }

  // Six digits. stringAmount[5] is the ones digit and stringAmount[0] goes to go6.
  if (stringAmount.Length == 6) {
    fontDigit = stringAmount [ 5 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1,10,1,0, colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 4 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2,10,1,0, colNumber,10,0);
    
    string fontDigit2  =  null ;      
    fontDigit2 = stringAmount [ 3 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3,10,1,0, colNumber,10,0);
    
     string fontDigit3  =  null ;      
    fontDigit3 = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit3);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go4,10,1,0, colNumber,10,0);
    
    string fontDigit4  =  null ;
    fontDigit4 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit4);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go5,10,1,0, colNumber,10,0);
    
    string fontDigit5  =  null ;
    fontDigit5 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit5);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go6,10,1,0, colNumber,10,0);
    

    return;
  }

  // Seven digits. For 1234567, go1 shows 7 and go7 shows 1.
  if (stringAmount.Length == 7) {
    fontDigit = stringAmount [ 6 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1,10,1,0, colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 5 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2 , 10,1,0,colNumber,10,0);
    
    string fontDigit2  =  null ;
    fontDigit2 = stringAmount [ 4 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3 , 10,1,0,colNumber,10,0);
    
    string fontDigit3  =  null ;      
    fontDigit3 = stringAmount [ 3 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit3);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go4 , 10,1,0,colNumber,10,0);
    
     string fontDigit4  =  null ;      
    fontDigit4 = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit4);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go5 , 10,1,0,colNumber,10,0);
    
    string fontDigit5  =  null ;
    fontDigit5 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit5);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go6,10,1,0, colNumber,10,0);
    
    string fontDigit6  =  null ;
    fontDigit6 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit6);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go7,10,1,0, colNumber,10,0);
    
    
    return;
  }

  // Eight digits. The leading character, index 0, lands on go8.
  if (stringAmount.Length == 8) {
    fontDigit = stringAmount [ 7 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1 ,10,1,0,colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 6 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2 , 10,1,0,colNumber,10,0);
    
    string fontDigit2  =  null ;
    fontDigit2 = stringAmount [ 5 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3 , 10,1,0,colNumber,10,0);
    
    string fontDigit3  =  null ;      
    fontDigit3 = stringAmount [ 4 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit3);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go4 , 10,1,0,colNumber,10,0);
    
     string fontDigit4  =  null ;      
    fontDigit4 = stringAmount [ 3 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit4);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go5 , 10,1,0,colNumber,10,0);
    
    string fontDigit5  =  null ;
    fontDigit5 = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit5);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go6,10,1,0, colNumber,10,0);
    
    string fontDigit6  =  null ;
    fontDigit6 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit6);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go7, 10,1,0,colNumber,10,0);
    
    string fontDigit7  =  null;
    fontDigit7 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit7);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go8,10,1,0, colNumber,10,0);
    

    return;
  }

  // Nine digits. Only go10 is left at the 0 set by the reset loop.
  if (stringAmount.Length == 9) {
    fontDigit = stringAmount [ 8 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1 , 10,1,0,colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 7 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2 , 10,1,0,colNumber,10,0);
    
    string fontDigit2  =  null ;
    fontDigit2 = stringAmount [ 6 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3  , 10,1,0,colNumber,10,0);
    
    string fontDigit3  =  null ;      
    fontDigit3 = stringAmount [ 5 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit3);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go4 , 10,1,0,colNumber,10,0);
    
     string fontDigit4  =  null ;      
    fontDigit4 = stringAmount [ 4 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit4);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go5 , 10,1,0,colNumber,10,0);
    
    string fontDigit5  =  null ;
    fontDigit5 = stringAmount [ 3 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit5);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go6,10,1,0, colNumber,10,0);
    
    string fontDigit6  =  null ;
    fontDigit6 = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit6);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go7, 10,1,0,colNumber,10,0);
    
    string fontDigit7  =  null;
    fontDigit7 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit7);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go8,10,1,0, colNumber,10,0);
    
    string fontDigit8  =  null;
    fontDigit8 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit8);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go9,10,1,0, colNumber,10,0);
    
    return;
  }
  // Ten digits, the most a non-negative int can have. Every object from go1 to go10 gets a digit
  // from the number.
  if (stringAmount.Length == 10) {
    fontDigit = stringAmount [ 9 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go1 , 10,1,0,colNumber,10,0);
    
    string fontDigit1  =  null ;
    fontDigit1 = stringAmount [ 8 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit1);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go2 , 10,1,0,colNumber,10,0);
    
    string fontDigit2  =  null ;
    fontDigit2 = stringAmount [ 7 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit2);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go3  , 10,1,0,colNumber,10,0);
    
    string fontDigit3  =  null ;      
    fontDigit3 = stringAmount [ 6 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit3);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go4 , 10,1,0,colNumber,10,0);
    
     string fontDigit4  =  null ;      
    fontDigit4 = stringAmount [ 5 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit4);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go5 , 10,1,0,colNumber,10,0);
    
    string fontDigit5  =  null ;
    fontDigit5 = stringAmount [ 4 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit5);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go6,10,1,0, colNumber,10,0);
    
    string fontDigit6  =  null ;
    fontDigit6 = stringAmount [ 3 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit6);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go7, 10,1,0,colNumber,10,0);
    
    string fontDigit7  =  null;
    fontDigit7 = stringAmount [ 2 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit7);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go8,10,1,0, colNumber,10,0);
    
    string fontDigit8  =  null;
    fontDigit8 = stringAmount [ 1 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit8);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go9,10,1,0, colNumber,10,0);
    
    string fontDigit9  =  null;
    fontDigit9 = stringAmount [ 0 ].ToString (  ) ;
    intFontColNumber = int.Parse (fontDigit9);
    colNumber = intFontColNumber;
    SetSpriteAnimation (go10,10,1,0, colNumber,10,0);
    
    

    return;
  }




}
	
	
	/// <summary>
	/// Shows one cell of a colCount × rowCount sprite sheet on go's main texture. The texture scale
	/// is set to one cell's size and the offset to that cell's corner, counting columns from the
	/// left and rows from the top.
	/// </summary>
	public virtual void  SetSpriteAnimation ( GameObject go  ,   int colCount  ,   int rowCount  ,   int rowNumber  ,   int colNumber  ,   int totalCells  ,   int fps  )   {
  		// Because index is 0, uIndex and vIndex below are both 0, so only colNumber and rowNumber
  		// choose the cell.
  		int index  =  0;  
		// Cell size in UV units. Ten columns and one row give (0.1, 1.0).
		Vector2 size  =  new Vector2 (  (  1.0f / colCount  ) ,  (  1.0f / rowCount  )  ) ;
		int uIndex  =  index % colCount;
		int vIndex  =  index / colCount;
		// UV v increases upward, so 1 − size.y puts row 0 at the top of the sheet, and each
		// further row moves down one cell. With rowCount 4 and rowNumber 1, y = 0.75 − 0.25 = 0.5.
		// For the digit sheet, column 3 gives (0.3, 0).
		offset = new Vector2 (  (  uIndex + colNumber  ) * size.x ,  (  1.0f - size.y  ) -  (  vIndex + rowNumber  ) * size.y  ) ;
		 		// A null object is skipped, so ParseIntGUI can be given fewer than ten real
		 		// objects. The offset field is still updated.
		 		if (go != null) {
			// The offset and scale are set together, so the texture shows exactly one cell and not
			// the whole sheet moved.
			go.renderer.material.SetTextureOffset ("_MainTex", offset);
			go.renderer.material.SetTextureScale ("_MainTex", size);
		 }
}
	



}
