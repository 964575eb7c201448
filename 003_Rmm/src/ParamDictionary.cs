/*
 * Three static string-to-int maps, none assigned here, so each is null until set.
 */
using System.Collections.Generic;

internal class ParamDictionary {
	internal static Dictionary<string, int> FirstMap;
	internal static Dictionary<string, int> SecondMap;
	internal static Dictionary<string, int> ThirdMap;
}
