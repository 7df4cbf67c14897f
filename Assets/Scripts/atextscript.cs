/*
 * Renders marked-up text as rows of GUILayout labels inside a Rect, with inline codes for colour,
 * font and line breaks, and word wrapping estimated from the static avgPpC. FancyLabel2 walks each
 * space-separated word character by character and buffers plain text. It flushes the buffer as its
 * own label at each line break and before a colour or font change takes effect. HexStringToInt
 * decodes the hex pairs of colour codes.
 */
using System;
using UnityEngine;

public class atextscript : MonoBehaviour {
	
	public GUISkin skin;
	
	/// <summary>
	/// Width added to the running line length for every character and every space between words;
	/// while it is zero, no width-based wrapping happens for a positive rect.width.
	/// </summary>
	public static double avgPpC;

	void Start () {
		
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Reads digits from the end with a place value that grows sixteenfold, so "A0" gives 0*1 +
	/// 10*16 = 160, and letter case is ignored. Any non-hex character returns -1, including the
	/// space padding of a short colour code, and an empty string returns 0.
	/// </summary>
	int HexStringToInt(string hexString)
	{
		int finalInt;
		int basicChar;
		int basicNum;
		
		finalInt = 0;
		basicChar = 1;
		
		hexString = hexString.ToUpper(); // make it upper case
		
		char[] chars = hexString.ToCharArray(0, hexString.Length); //get the chars
		
		for (int i = hexString.Length - 1; i >= 0; i--)   //read chars from end
		{
			basicNum = 0;
			
			if (chars[i] >= '0' && chars[i] <= '9')
				basicNum = chars[i] - '0';
			else if (chars[i] >= 'A' && chars[i] <= 'F')
				basicNum = chars[i] - 'A' + 10;
			else
				return -1;
			
			finalInt += basicNum * basicChar; //multiply
			
			basicChar *= 16;      
		}  
		
		return finalInt;
	}
	
	// Be careful to do ZERO bounds checking in this routine:
    // the caller of this method is responsible for ensuring your Rect will fit in the current GUI area.
    public void FancyLabel2(Rect rect, string text, Font normalFont, Font boldFont, Font italicFont, TextAlignment alignment)
    {
		// Colour and font codes only change originalColor and localFont; these reach localGUIStyle
		// after the buffered text is flushed, so each label keeps the style its text was written
		// under.
		Color originalColor = GUI.skin.GetStyle("Label").normal.textColor;
		Font originalFont = GUI.skin.font;
		Font localFont = null;
		GUIStyle localGUIStyle = new GUIStyle();
		localGUIStyle.normal.textColor = originalColor;
		
		if(normalFont != null)
			localGUIStyle.font = normalFont;
		else
			localGUIStyle.font = originalFont;
		localGUIStyle.padding.bottom = -5;
		
		GUILayout.BeginArea(rect);
		
		GUILayout.BeginVertical(GUILayout.ExpandHeight(true),GUILayout.Width(rect.width),GUILayout.MinWidth(rect.width));
		GUILayout.BeginHorizontal(GUILayout.ExpandWidth(true),GUILayout.Width(rect.width),GUILayout.MinWidth(rect.width));
			// Center and Right put flexible space before each row, Left and Center after it, so
			// Center is padded on both sides.
			if(alignment == TextAlignment.Center || alignment == TextAlignment.Right)
				GUILayout.FlexibleSpace();
	        int forceNewLine = 0;
			bool hasNewColor = false;
			double localLength = 0;
	        // Only the two-character sequence backslash-n breaks lines. Codes: \n new line, \#
	        // literal #, #! skin label colour, #n/#x/#i normal/bold/italic font, #RRGGBBAA colour.
	        text = text.Replace("\n", string.Empty);
	        text = text.Replace("\r", string.Empty);
	        string[] words = text.Split(' '); //To keep the space between words, and to use this logic to split line for word wrapping
	        string textBuffer = string.Empty;
	        for (int i = 0; i < words.Length; i++)
			{					
				if(i!=0)
				{
					textBuffer += " ";
					localLength += avgPpC;
				}
					
				for (int j=0; j < words[i].Length; )
				{
					// A backslash or hash at the very end of a word is followed by a space.
					char next = j+1 < words[i].Length ? words[i][j+1] : ' ';
					if (words[i][j] == '\\')
					{
						if (next == 'n') {
							forceNewLine++;
						}
						else if (next == '#') {
							textBuffer += "#";
						}
						// Skips the backslash and the character after it; any character other than
						// n or # after a backslash is dropped.
						j+=2;
					}
					else if (words[i][j] == '#')
					{
						hasNewColor = true;
						if (next == '!')
						{
									originalColor = GUI.skin.GetStyle("Label").normal.textColor;
						}
						else if (next == 'n')
						{
							if(normalFont != null)
								localFont = normalFont;
						}
						else if (next == 'x')
						{
							if(boldFont != null)
								localFont = boldFont;
						}
						else if (next == 'i')
						{
							if(italicFont != null)
								localFont = italicFont;
						}
						else
						{
							string colorString1, colorString2, colorString3, colorString4;
							float r, g, b, a;
					
							// parse the colorstring; a code cut short by the word's end is padded
							// with spaces, which are no hex digits:
							string colorString = (words[i] + "        ").Substring(j+1, 8);
							colorString1 = colorString.Substring(0, 2);
							colorString2 = colorString.Substring(2, 2);
							colorString3 = colorString.Substring(4, 2);
							colorString4 = colorString.Substring(6, 2);
					
							// Each pair maps 00..FF to 0..1, so #FF000080 gives r=1, g=0, b=0,
							// a=128/255≈0.5.
							r = HexStringToInt(colorString1)/255.0f;
							g = HexStringToInt(colorString2)/255.0f;
							b = HexStringToInt(colorString3)/255.0f;
							a = HexStringToInt(colorString4)/255.0f;
					
							// oops! wrong color syntax
							if (r < 0 || g < 0 || b < 0 || a < 0)
							{ 
								Debug.Log("Invalid color sequence");
								// Closing the three open layout groups keeps GUILayout's Begin/End
								// calls paired on this early return.
								GUILayout.EndHorizontal();
								GUILayout.EndVertical();
								GUILayout.EndArea();
								return;
							}
							originalColor = new Color(r,g,b,a);
							
							j+=7;
						}
						j+=2;       
					}
					else
					{
						int indexColor;
						int indexForceNewLine;
						int indexNextThing=0;
						
						indexColor = words[i].IndexOf("#",j);
						indexForceNewLine = words[i].IndexOf("\\",j);
						if(indexColor!=-1 && (indexForceNewLine==-1 || indexColor<indexForceNewLine))
							indexNextThing = indexColor;
						else if(indexForceNewLine!=-1)
							indexNextThing = indexForceNewLine;
						else
							indexNextThing = words[i].Length;
						
						//Check if there is not enough space on that line
						if(localLength + (indexNextThing - j) * avgPpC >= rect.width && forceNewLine == 0)
							forceNewLine = 1;
						
						// Example for the wrap test above: avgPpC 8, width 200, localLength 180
						// and a 3-character run give 180+24 = 204 ≥ 200, so the buffer is flushed
						// and a new row starts before the run is added.
						if(hasNewColor || forceNewLine > 0)
						{
							GUILayout.Label(textBuffer, localGUIStyle);
							// Trailing spaces of the flushed text are added back as 5-pixel gaps
							// and counted in the line length.
							int trailingSpaces = textBuffer.Length - textBuffer.TrimEnd(' ').Length;
							GUILayout.Space(trailingSpaces*5f);
							localLength += trailingSpaces * avgPpC;
							textBuffer = string.Empty;
							hasNewColor = false;
							localGUIStyle.normal.textColor = originalColor;
							if(localFont!=null)
							{
								localGUIStyle.font = localFont;
								localFont = null;
							}
						}
						
						while(forceNewLine>0) {
							if(alignment == TextAlignment.Left || alignment == TextAlignment.Center)
								GUILayout.FlexibleSpace();
							GUILayout.EndHorizontal();
							GUILayout.BeginHorizontal(GUILayout.ExpandWidth(true),GUILayout.Width(rect.width),GUILayout.MinWidth(rect.width));
								if(alignment == TextAlignment.Right || alignment == TextAlignment.Center)
									GUILayout.FlexibleSpace();
							// With several breaks pending, a one-space label fills each
							// intermediate row, so two consecutive \n leave one blank row.
							if(forceNewLine > 1)
								GUILayout.Label(" ",localGUIStyle);
							forceNewLine--;
							localLength = 0;
						}
						textBuffer += words[i].Substring(j, indexNextThing-j);
						localLength += (indexNextThing - j)*avgPpC;
						j+=(indexNextThing-j);
					}
				}
			}
			GUILayout.Label(textBuffer,localGUIStyle);
			
			if(alignment == TextAlignment.Left || alignment == TextAlignment.Center)
				GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
		GUILayout.EndArea();
    }
	
}
