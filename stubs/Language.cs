// Stand-in for the localisation asset the game calls as Language: it reads Languages/<CODE>.txt
// (key=value lines) beside the built game. A key the current language lacks falls back to English,
// then to the key itself.
using System;
using System.Collections.Generic;
using System.IO;

public static class Language
{
	static Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();
	static string current = "EN";

	public static void SwitchLanguage(string code) { current = code.ToUpperInvariant(); }

	public static string CurrentLanguage() { return current; }

	public static string Get(string key)
	{
		if (Texts(current).TryGetValue(key, out string text) || Texts("EN").TryGetValue(key, out text)) return text;
		return key;
	}

	static Dictionary<string, string> Texts(string code)
	{
		if (!texts.TryGetValue(code, out Dictionary<string, string> table)) {
			texts[code] = table = new Dictionary<string, string>();
			string path = Path.Combine(AppContext.BaseDirectory, "Languages", code + ".txt");
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path)) {
					int eq = line.IndexOf('=');
					if (eq > 0) table[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
		}
		return table;
	}
}
