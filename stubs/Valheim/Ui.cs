// Stand-in for the game's localization and its other windows. Localization translates $tokens in
// the selected language (falling back to English). The chat, console, text dialogs, menu, map,
// store, popups and build menu are never opened in this host, so each reads as closed.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;

public class Localization
{
    private static Localization m_instance;
    private string m_language = "English";
    private readonly Dictionary<string, Dictionary<string, string>> m_words = new Dictionary<string, Dictionary<string, string>>();

    public static Localization instance => m_instance ?? (m_instance = new Localization());

    public string GetSelectedLanguage() => m_language;
    public void SetLanguage(string language) => m_language = language;

    // A word of the selected language, given by its token without the '$'.
    public void AddWord(string key, string text)
    {
        if (!m_words.TryGetValue(m_language, out Dictionary<string, string> words)) m_words[m_language] = words = new Dictionary<string, string>();
        words[key] = text;
    }

    public string Localize(string text) => Regex.Replace(text ?? string.Empty, @"\$(\w+)", m => Translate(m.Groups[1].Value) ?? m.Value);

    private string Translate(string key)
    {
        foreach (string language in new[] { m_language, "English" })
            if (m_words.TryGetValue(language, out Dictionary<string, string> words) && words.TryGetValue(key, out string text)) return text;
        return null;
    }
}

public class MessageHud : MonoBehaviour
{
    public enum MessageType { TopLeft = 1, Center = 2 }
}

public class Chat : MonoBehaviour
{
    public static Chat instance;
    public bool HasFocus() => false;
}

public class Console : MonoBehaviour
{
    public static bool IsVisible() => false;
}

public class TextInput : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsVisible() => false;
}

public class Menu : MonoBehaviour
{
    public static bool IsVisible() => false;
}

public class Minimap : MonoBehaviour
{
    public static bool IsOpen() => false;
}

public class StoreGui : MonoBehaviour
{
    public static bool IsVisible() => false;
}

public class UnifiedPopup : MonoBehaviour
{
    public static bool IsVisible() => false;
}

public class Hud : MonoBehaviour
{
    public static bool IsPieceSelectionVisible() => false;
}

public static class ZInput
{
    // No mouse here: the wheel does not turn.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float GetMouseScrollWheel() => 0f;
}
