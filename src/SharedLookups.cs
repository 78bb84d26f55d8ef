/*
 * Three static string-to-int dictionaries shared across the process; each stays null until some
 * code assigns it.
 */
using System.Collections.Generic;
using talvozo;

internal class SharedLookups
{
	internal static Dictionary<string, int> primaryLookup;

	internal static Dictionary<string, int> secondaryLookup;

	internal static Dictionary<string, int> tertiaryLookup;
}
