/// <summary>
/// Holds one static string-to-integer map, which stays null until some code assigns it.
/// </summary>
internal class StringSwitchMaps
{
    internal static System.Collections.Generic.Dictionary<string, int> switchMap;
}
