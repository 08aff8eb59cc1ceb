/*
 * Loads key-value strings for the current language from a Localizable text resource into a static
 * dictionary and looks up translated text by key. It falls back to the English resource when the
 * language's resource is missing. Changing Language reloads the dictionary, and lookups load it
 * lazily when it is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ArabicSupport;

public class LocalizationText
{

	private static char[] removeCharArray = {'\"', ' ', ';','\r'};

	private static IDictionary<string, string> content = new Dictionary<string, string>();

	private static IDictionary<string, string> Content
	{
		get
		{
			if (content == null || content.Count == 0) {
				CreateContent();
			}
			return content;

		}
	}

	private static IDictionary<string, string> GetContent()
	{
		if (content == null || content.Count == 0) {
			CreateContent();
		}
		return content;
	}

	/// <summary>
	/// Clears first, so switching language replaces the entries rather than merging them.
	/// </summary>
	private static void CreateContent()
	{
		content.Clear();
		string path = string.Format("{0}.lproj\\Localizable", language);
		UnityEngine.Object obj = Resources.Load(path);
		if(obj == null)
		{
			path = string.Format("en.lproj\\Localizable");
			obj = Resources.Load(path);
		}
		string text = obj.ToString();
		string[] lines = text.Split("\n"[0]);
		foreach (var str in lines)
		{
			// Only lines starting with a quote are parsed. A line such as "title" = "Hola"; splits
			// on quotes into five parts: part 1 is the key and part 3 the value, each trimmed of
			// quotes, spaces, semicolons and carriage returns. Lines with another quote count are
			// skipped, and a repeated key keeps its first value.
			if (str.Length > 1 && str[0] == '"')
			{
				String[] parts = str.Split('\"');
				if (parts.Length == 5 && !content.ContainsKey(parts[1].Trim(removeCharArray)))
				{
					content.Add(parts[1].Trim(removeCharArray), parts[3].Trim(removeCharArray));
				}
			}
		}

		Debug.Log(content.Count + " localized strings loaded ");
	}

    private static string language = "en";

	public static string Language
	{
		get
		{
			return language;
		}
		set
		{
			if (language != value)
			{
				language = value;
				CreateContent();
			}
		}
	}

    /// <summary>
    /// Trailing whitespace on key is ignored for the lookup, but a missing or empty translation
    /// returns the key unchanged. For Arabic, a found value is reshaped by ArabicFixer.
    /// </summary>
    public static string GetText(string key)
    {
		string value = string.Empty;
		Content.TryGetValue(key.TrimEnd(), out value);
		if(string.IsNullOrEmpty(value)){
			return key;
		}
        if (language.Equals("ar"))
        {
            value = ArabicSupport.ArabicFixer.Fix(value, false, false);
        }

        return value;
    }
    public static string GetTextOrKey(string key)
    {
        var returnValue = GetText(key);
        return returnValue ?? key;
    }

    public static String GetLanguage()
    {
        return Language;
    }

    public static void SetLanguage(string language)
    {
        Language = language;
    }
	
}
