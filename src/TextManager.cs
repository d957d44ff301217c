using UnityEngine;
using System.Collections;		// needed for stream reading and splitting strings
using System.IO;				// needed for stream reading

public class TextManager : MonoBehaviour {
	private static TextManager instance = null;
	
	private static Hashtable textTable;
	private static int m_wordCounter = 0;

	/// <summary>
	/// The private constructor keeps callers from using new. The component is created through
	/// AddComponent in Instance.
	/// </summary>
	private TextManager() {}

	// for increased performance, found all the translated characters; used for font file creation
	private static System.Collections.Generic.HashSet<char> allCharactersForLanguageHashSet = new System.Collections.Generic.HashSet<char>();
	
	private static string allCharactersForLanguage = string.Empty;

	/// <summary>
	/// Lazily creates a host GameObject. Nothing marks that object to survive a scene load, so if
	/// it is destroyed, Unity's overloaded == makes instance compare equal to null and a new one is
	/// made. All text state is static, so that state survives either way.
	/// </summary>
	private static TextManager Instance {
		get {
			if(instance == null) {
				GameObject go = new GameObject("Default TextManager");	
				instance = (TextManager) go.AddComponent(typeof(TextManager));
			}
			return instance;
		}
	}

	public static TextManager GetInstance() {
		return Instance;
	}

    /// <summary>
    ///	Load in a new translation file.
    ///	Pass null to use the default language.
    ///	Return TRUE if the new language <filename> was successfully loaded (NOT the default language); otherwise return FALSE (is the default language).
    ///	</summary>
    public static bool LoadLanguage(string filename)
	{
		GetInstance();		// ensure TextManager created

		// reset for new language
		if (Debug.isDebugBuild)
		{
			allCharactersForLanguageHashSet.Clear();		// each character will be added only once - this is for dev build only, for collecting all characters in the game that need translation so a new font can be made
			allCharactersForLanguage = string.Empty;
		}

		// Null selects the default language: GetText then returns every key unchanged.
		if (filename == null) {
            if (Debug.isDebugBuild)
				Debug.Log("[TextManager] loading default language.");
            textTable = null;
			return false;
		}
		
		var fullfilename = "Languages/" + filename + ".po";		// specifically .po files - monodevelop recognises the file format and shows syntax highlighting
		
		TextAsset file = (TextAsset) Resources.Load(fullfilename, typeof(TextAsset));		// expects file to be inside the project's "Resources" directory

        // A missing file leaves the previously loaded table in place. In debug builds, however,
        // the character set has already been cleared.
        if (file == null) {
            if (Debug.isDebugBuild)
				Debug.LogError("[TextManager] " + fullfilename + " file not found.");
			return false;
		}

        if (Debug.isDebugBuild)
            Debug.Log("[TextManager] loading: " + fullfilename);

        if (textTable == null)
			textTable = new Hashtable();

        textTable.Clear();

        m_wordCounter = 0;
        var stringReader = new StringReader(file.text);
		string tmpKey = null;
		string tmpValue = null;
		var keySeparator = new string[] { "\r\n", "\n" };

		// read file
		// e.g.
		//# Welcome to ...
		//msgid ""
		//"THE RAGDOLL WHO RAN...\n"
		//""
		//"DAY"
		//""
		//"NIGHT"
		//msgstr ""
		//"Français"
		string fileContents = stringReader.ReadToEnd() + "\n";	// a closing blank line stores the last entry
		stringReader.Close();
		// "\r\n" is listed first so it is matched as one separator. Trim would strip any leftover
		// '\r' anyway.
		string[] lines = fileContents.Split(keySeparator, System.StringSplitOptions.None);
		foreach (string line in lines)
		{
			string l = line.Trim();			// trim surrounding whitespace
			if (l.StartsWith("msgid \""))
            {
				// For example, msgid "abc" has length 11, and Substring(7, 3) gives "abc". A msgid
				// line must end with a closing quote, or the length goes negative and Substring
				// throws.
				tmpKey = l.Substring(7, l.Length-7-1);		// get whatever is between the quotes (this handles empty string "")
				tmpValue = null;		// a new entry starts; drop any value left from a skipped entry
            }
            else if (l.StartsWith("msgstr \""))
            {
				// For example, msgstr "" has length 9, and Substring(8, 0) gives "".
				tmpValue = l.Substring(8, l.Length-8-1);	// get whatever is between the quotes (this handles empty string "")
			}
            else if (l.StartsWith("\""))
            {
				if (tmpValue != null)	// set if in msgstr state
                {
					// A continuation line needs both quotes. A lone " has length 1 and would make
					// Substring throw.
					tmpValue = tmpValue + l.Substring(1,l.Length-2); // multi-line detected
                }
                else
                {
					// Before any msgid, tmpKey is null, and null + "x" in C# is "x".
					tmpKey = tmpKey + l.Substring(1,l.Length-2);		// assume key is multi-line
				}
			}
            else if ((tmpKey != null) && (tmpKey != string.Empty) && (tmpValue != null))
            {
				// Only \n escapes are converted. Others, such as \" or \t, stay as two literal
				// characters.
				tmpKey = tmpKey.Replace("\\n", "\n");		// ** format - handle newlines properly
				tmpValue = tmpValue.Replace("\\n", "\n");

                if (Debug.isDebugBuild)
                {
                    Debug.Log("Key: " + tmpKey);
                    Debug.Log("Val: " + tmpValue);

                    // Split() with no arguments splits on whitespace, so this count is only
                    // approximate.
                    string[] tmpWords = tmpKey.Split();
					m_wordCounter += tmpWords.Length;
                }

                    // A repeated msgid overwrites the earlier translation.
                    textTable[tmpKey] = tmpValue;

                if (Debug.isDebugBuild)
                {
                    foreach (char c in tmpValue)
                    {
                        if (c != '\n')
                            allCharactersForLanguageHashSet.Add(c);
                    }
                }

                tmpValue = null;
                tmpKey = null;
			}
		}

        if (Debug.isDebugBuild)
        {
            // create a string now - faster than building one each time a new character is found
            char[] newArray = new char[allCharactersForLanguageHashSet.Count];
            // HashSet order is unspecified, so the characters appear in no particular order.
            allCharactersForLanguageHashSet.CopyTo(newArray);
            allCharactersForLanguage = new string(newArray);
        }

        if (Debug.isDebugBuild)
            Debug.Log("Rough word count: " + m_wordCounter.ToString());

        return true;
    }
	
	public static string GetText(string key)
	{	
		// A missing key, a null key, no loaded table, or an empty translation all return the key
		// itself.
		if((key != null) && (textTable != null) && textTable.ContainsKey(key)) {
			string val = (string) textTable[key];
			if (val.Length > 0) {
				key = val;
			}
		}
		
		return key;
	}

	// for font creation dev tools
	public static string GetAllCharactersForLanguage()
	{
		// Stays empty in non-debug builds, because it is filled only when Debug.isDebugBuild is
		// true.
		return allCharactersForLanguage;
	}
}
