using System.Collections.Generic;

/// <summary>
/// Texts shown to the player, looked up by key.
/// </summary>
static class LanguageSetter
{
    public static Dictionary<string, string> langDictionary = new Dictionary<string, string>
    {
        { "Player First Info", "You finished first!" },
        { "Player Second Info", "You finished second!" },
        { "Player Third Info", "You finished third!" },
        { "Player Fourth Info", "You finished fourth." },
        { "Player Fifth Info", "You finished fifth." },
    };
}
