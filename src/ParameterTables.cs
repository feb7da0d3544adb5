/*
 * Groups twelve static string-to-int dictionaries that hold parameter values by name, shared
 * without an instance.
 */
using System.Collections.Generic;

internal class ParameterTables
{
    /// <summary>
    /// No field has an initializer, so each stays null until it is assigned.
    /// </summary>
    internal static Dictionary<string, int> dict;
    internal static Dictionary<string, int> dictNew;
    internal static Dictionary<string, int> dictChanged;
    internal static Dictionary<string, int> Defaultme;
    internal static Dictionary<string, int> dictMinimum;
    internal static Dictionary<string, int> dictMaximum;
    internal static Dictionary<string, int> dictLoaded;
    internal static Dictionary<string, int> dictDevice;
    internal static Dictionary<string, int> dictCustomer;
    internal static Dictionary<string, int> dictFactory;
    internal static Dictionary<string, int> dictBackup;
    internal static Dictionary<string, int> dictTemp;
}
