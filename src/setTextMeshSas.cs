using UnityEngine;

public class setTextMeshSas : MonoBehaviour 
{
	public string text;
	private bool setPosit;
	public TextMesh textMesh;
	private float rowLimit = 3.9f;

	// Use this for initialization
	void Start () 
	{
		setPosit = false;
		print (textMesh.GetComponent<Renderer>().bounds.extents.x);

	}

	public void setPos()
	{

		string sz = ResolveTextSize (text, 25);
		textMesh.text = sz;
	}
		
	/// <summary>
	/// Greedy word wrap: a word moves to a new line when the line plus a space and the word exceeds
	/// lineLength.
	/// </summary>
	string ResolveTextSize( string input, int lineLength ) {
		// Split string by char " "            
		string[] words = input.Split (" " [0]);

		// Prepare result
		string result = "";

		// Temp line string
		string line = "";

		// for each all words            
		foreach( string s in words ) {
			// Append current word into line
			string temp = line + " " + s;

			// If line length is bigger than lineLength
			if( temp.Length > lineLength ) {

				// Append current line into result
				result += line + "\n";
				// Remain word become new line
				line = s;
			} 
			else {
				// Append current word into line
				line = temp;
			}
		}
		// Append last line into result   
		result += line;

		// The first character is always the joining space before the first word, or a newline when
		// that word alone is too long; e.g. " ab cd" becomes "ab cd".
		return    result.Substring( 1, result.Length - 1 );
	}
}
