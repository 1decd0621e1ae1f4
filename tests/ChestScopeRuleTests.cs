/*
 * Exercises chest crafting in this process. Each test puts a local player and chests at its own x
 * coordinate through GameWorld and registers the chests with ChestRegistry. Chest removal and
 * counting work only while a scope opened by ChestScope.Enter for that local player is active. The
 * flag Enter returns goes back to Exit, and nested entries keep the scope active until the
 * outermost one exits. ChestRegistry.Find admits chests near the player and lists them nearest
 * first.
 */
using System.Collections.Generic;
using prinerix.CraftFromChestOptimized;
using UnityEngine;
using Xunit;

namespace Tests
{
    // CraftFromChestOptimized's scope and chest registry, in this process.
    public class ChestScopeRuleTests
    {
        [Fact]
        public void ATakeTheChestsCannotCoverTakesWhatTheyHoldAndSkipsTheOriginal()
        {
            // The bag holds 1 wood and the chest 3 m away holds 2, so the 10 asked for below is
            // more than the 3 that exist.
            Player player = GameWorld.LocalPlayer(1000f);
            GameWorld.Give(player.GetInventory(), "Wood", 1);
            Container chest = GameWorld.Chest(1000f, 3f, "Wood", 2);
            ChestRegistry.Register(chest);
            ChestScope.SetEnabled(true);

            // With no scope open the call returns false and takes nothing.
            Assert.False(ChestScope.TryRemoveFromChests(player.GetInventory(), "$item_wood", 10, -1, true));
            bool entered = ChestScope.Enter(player);
            // Inside the scope the call returns true although only 3 of the 10 exist, and both the
            // bag and the chest end with no wood.
            try { Assert.True(ChestScope.TryRemoveFromChests(player.GetInventory(), "$item_wood", 10, -1, true)); }
            finally { ChestScope.Exit(entered); }

            Assert.Equal(0, player.GetInventory().CountItems("$item_wood"));
            Assert.Equal(0, chest.GetInventory().CountItems("$item_wood"));
        }

        [Fact]
        public void NestedScopesStayOpenUntilTheOutermostExits()
        {
            Player player = GameWorld.LocalPlayer(2000f);
            ChestRegistry.Register(GameWorld.Chest(2000f, 3f, "Wood", 5));
            ChestScope.SetEnabled(true);
            // This player is not Player.m_localPlayer, so Enter refuses it and returns false.
            Player other = new GameObject("other").AddComponent<Player>();

            Assert.False(ChestScope.Enter(other));
            bool outer = ChestScope.Enter(player);
            bool inner = ChestScope.Enter(player);
            // Closing the inner entry leaves the scope active because the outer one is still open.
            ChestScope.Exit(inner);
            Assert.True(ChestScope.Active);
            // While active, the scope counts the 5 wood in the registered chest.
            Assert.Equal(5, ChestScope.CountInChests("$item_wood"));
            ChestScope.Exit(outer);
            // A second Exit with the same flag after the scope has closed leaves it inactive and
            // does not throw.
            ChestScope.Exit(outer);
            Assert.False(ChestScope.Active);
            // An Enter and Exit in one go also leaves the scope inactive.
            ChestScope.Exit(ChestScope.Enter(player));
            Assert.False(ChestScope.Active);

            // While disabled, Enter refuses even the local player. It is enabled again at the end
            // because this static setting carries over to later tests.
            ChestScope.SetEnabled(false);
            Assert.False(ChestScope.Enter(player));
            ChestScope.SetEnabled(true);
        }

        [Fact]
        public void AChestAdmittedThroughItsRootSortsByItsOwnDistance()
        {
            Player player = GameWorld.LocalPlayer(3000f);
            // The root sits 5 m from the player, but the chest parented to it is 25 m away.
            var root = new GameObject("ship");
            root.transform.position = new Vector3(3000f, 0f, 5f);
            Container aboard = GameWorld.Chest(3000f, 25f);
            aboard.transform.parent = root.transform;
            Container near = GameWorld.Chest(3000f, 18f);
            // The chest at 30 m has no root to admit it and is left out.
            Container beyond = GameWorld.Chest(3000f, 30f);
            ChestRegistry.Register(aboard);
            ChestRegistry.Register(near);
            ChestRegistry.Register(beyond);

            var found = new List<Container>();
            ChestRegistry.Find(player.transform.position, player.GetPlayerID(), found);
            // The chest aboard is admitted through its root yet sorts by its own 25 m, after the
            // chest at 18 m.
            Assert.Equal(new[] { near, aboard }, found);
        }
    }
}
