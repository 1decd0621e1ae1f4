using UnityEngine;

namespace prinerix.AutoCrafter;

// Lifecycle and gating. The window is deactivated while it is closed.
internal static class Hud
{
    internal static bool Available { get; set; }
    internal static bool IsOpen { get; private set; }
    internal static HudWindow Window { get; set; }

    // One frame past each close, so the input Use the window consumed cannot reopen a panel overlapping it.
    private static int _blockUntilFrame = -1;

    /// <summary>
    /// Also true for the frame after a close, covering the frame offset noted above.
    /// </summary>
    internal static bool Blocking => IsOpen || Time.frameCount <= _blockUntilFrame;

    internal static void Open(CraftingStation station)
    {
        if (!Available || Window == null || IsOpen) return;
        // Set before the window is touched so a failure part way through can still run Close,
        // which returns early unless open.
        IsOpen = true;
        try
        {
            Window.OnOpened(station);
            Window.enabled = true;
        }
        catch (System.Exception ex)
        {
            Plugin.Log.LogError($"The HUD could not open: {ex}");
            Close();
        }
    }

    internal static void Close()
    {
        if (!IsOpen) return;
        IsOpen = false;
        // Blocking lasts through the next frame, e.g. closing on frame 100 blocks through frame
        // 101.
        _blockUntilFrame = Time.frameCount + 1;
        if (Window != null) Window.enabled = false;
    }
}
