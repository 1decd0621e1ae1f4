using System;
using System.Collections.Generic;

namespace prinerix.AutoCrafter;

/// <summary>
/// Suppresses Inventory.Changed while a batch of crafts is queued, then fires it once per inventory.
/// Release() belongs in a finally block so a craft that throws mid-way cannot leave a handler unregistered.
/// </summary>
internal sealed class ChangeBatch
{
	private readonly Dictionary<Inventory, Action> _held = new Dictionary<Inventory, Action>();

	/// <summary>Suppresses Changed on an inventory until Release. No-op if it is already held.</summary>
	internal void Hold(Inventory inventory)
	{
		if (inventory == null || _held.ContainsKey(inventory))
		{
			return;
		}

		// Keyed by inventory, so holding the same one twice cannot overwrite the saved handler
		// with null.
		_held[inventory] = inventory.m_onChanged;
		inventory.m_onChanged = null;
	}

	/// <summary>Restores every handler, then fires each once so the HUD redraws. Always call from finally.</summary>
	internal void Release()
	{
		foreach (KeyValuePair<Inventory, Action> entry in _held)
		{
			// Handlers go back first so that anything a handler changes fires normally instead of
			// being swallowed.
			entry.Key.m_onChanged = entry.Value;
		}

		// Every handler is restored before any of them is fired.
		foreach (KeyValuePair<Inventory, Action> entry in _held)
		{
			try
			{
				entry.Value?.Invoke();
			}
			catch (Exception ex)
			{
				// A failing handler must not stop its siblings from being told about the change.
				Plugin.Log.LogWarning("An inventory handler failed after crafting: " + ex.Message);
			}
		}

		// Cleared so the batch can be reused; a second Release with nothing held does nothing.
		_held.Clear();
	}
}
