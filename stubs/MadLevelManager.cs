// Stand-in for Mad Level Manager: the current level's name, and a profile kept in memory.
using System.Collections.Generic;
using UnityEngine;

namespace MadLevelManager;

public static class MadLevel {
	public static string currentLevelName => Application.loadedLevelName;
}

public static class MadLevelProfile {
	public static Dictionary<string, bool> values = new Dictionary<string, bool>();
	public static void SetLevelBoolean(string level, string property, bool value) => values [level + "/" + property] = value;
	public static void SetCompleted(string level, bool completed) => SetLevelBoolean(level, "completed", completed);
}
