// The example host: it does the host's part. It loads the program's plugins through the BepInEx
// stand-in's chain loader, as BepInEx does inside the game, and then plays a session of the
// player's actions, one command a line (the file named on the command line, else standard input),
// each line followed by one frame. The game's behaviour that a command goes through lives in the
// stand-ins under stubs/; shared/DESIGN.md and README.md list the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using TMPro;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Commands share the state below for the whole session. Later lines refer back, by id or name,
    /// to objects, pieces, players and station kinds that earlier lines made.
    /// </summary>
    internal static class Program
    {
        // The creator of another player's chests and wards.
        private const long OtherPlayer = 1;

        /// <summary>
        /// Objects placed by chest, station and barrel, keyed by the id the command gave. Place
        /// refuses an id already here, and destroy frees it again.
        /// </summary>
        private static readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
        private static readonly Dictionary<string, Piece> Pieces = new Dictionary<string, Piece>();
        /// <summary>
        /// The same Player is reused whenever a name comes back, so switching players keeps each
        /// one's bag and known recipes.
        /// </summary>
        private static readonly Dictionary<string, Player> Players = new Dictionary<string, Player>();
        /// <summary>
        /// One inactive station prefab per token named in recipes, so recipes that name the same
        /// token share one station kind.
        /// </summary>
        private static readonly Dictionary<string, CraftingStation> StationKinds = new Dictionary<string, CraftingStation>();

        /// <summary>
        /// Returns 0 once the input is used up, or 2 at the first failing line, which stops the
        /// session and runs no frame for it.
        /// </summary>
        private static int Main(string[] args)
        {
            // These game components exist before LoadPlugins, so a plugin's Awake can already
            // reach them.
            var game = new GameObject("_GameMain");
            game.AddComponent<ZNet>();
            game.AddComponent<ZNetScene>();
            game.AddComponent<ObjectDB>();
            game.AddComponent<InventoryGui>();
            Chainloader.LoadPlugins(Assembly.Load("prinerix.Plugins"));

            TextReader input = args.Length > 0 ? File.OpenText(args[0]) : System.Console.In;
            string line;
            for (int number = 1; (line = input.ReadLine()) != null; number++)
            {
                // A '#' starts a remark that runs to the end of the line. With the null separator,
                // Split breaks on any whitespace, so "give Wood  5 # note" becomes give, Wood, 5.
                int comment = line.IndexOf('#');
                string[] words = (comment >= 0 ? line.Substring(0, comment) : line).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                // Blank and remark-only lines run no frame, but number still counts them, so error
                // messages give the line's place in the file.
                if (words.Length == 0) continue;
                // Any exception ends the session, including a missing word
                // (IndexOutOfRangeException) or a bad number (FormatException).
                try { Run(words); }
                catch (Exception e)
                {
                    System.Console.WriteLine($"line {number}: {line.Trim()}: {e.Message}");
                    return 2;
                }
                // One frame per command lets the plugins and the GUI pass react before the next
                // line is read.
                PlayerLoop.RunFrame();
            }
            return 0;
        }

        /// <summary>
        /// Dispatches on the first word; w[1] onward are the arguments, read by position.
        /// </summary>
        private static void Run(string[] w)
        {
            // Only type uses this. Runs of spaces collapse to one, so "type a   b" types "a b".
            string rest = string.Join(" ", w.Skip(1));
            switch (w[0])
            {
                case "item":
                {
                    ItemDrop drop = Prefab(w[1]).AddComponent<ItemDrop>();
                    drop.m_itemData.m_shared.m_name = w[2];
                    // Without a third argument the stack size is 50.
                    drop.m_itemData.m_shared.m_maxStackSize = w.Length > 3 ? Int(w[3]) : 50;
                    ObjectDB.instance.m_items.Add(drop.gameObject);
                    break;
                }
                case "name":
                    // The key is stored without a leading '$', so "$item_wood" and "item_wood"
                    // define the same word.
                    Localization.instance.AddWord(w[1].TrimStart('$'), string.Join(" ", w.Skip(2)));
                    break;
                case "recipe":
                {
                    // w[1] is the item prefab, w[2] the station token and w[3] the amount made.
                    // Each later word is either level=N or an item:count pair.
                    var recipe = new Recipe { name = "Recipe_" + w[1], m_item = Item(w[1]), m_craftingStation = StationKind(w[2]), m_amount = Int(w[3]) };
                    foreach (string word in w.Skip(4).Where(a => a.StartsWith("level=")))
                        recipe.m_minStationLevel = Int(word.Substring(6));
                    recipe.m_resources = Requirements(w.Skip(4).Where(a => !a.StartsWith("level=")));
                    ObjectDB.instance.m_recipes.Add(recipe);
                    break;
                }
                case "piece":
                {
                    Piece piece = Prefab(w[1]).AddComponent<Piece>();
                    piece.m_name = w[1];
                    piece.m_resources = Requirements(w.Skip(2));
                    Pieces[w[1]] = piece;
                    break;
                }
                case "ferment":
                {
                    // All ferment commands feed one fermenter prefab kept in ZNetScene. Each adds
                    // a conversion, and the duration of the latest command replaces the earlier
                    // one. A barrel copies both when placed, so ferments after it do not reach it.
                    GameObject prefab = ZNetScene.instance.GetPrefab("fermenter");
                    if (prefab == null)
                    {
                        prefab = Prefab("fermenter");
                        prefab.AddComponent<Fermenter>();
                        ZNetScene.instance.m_prefabs.Add(prefab);
                    }
                    var fermenter = prefab.GetComponent<Fermenter>();
                    fermenter.m_conversion.Add(new Fermenter.ItemConversion { m_from = Item(w[1]), m_to = Item(w[2]), m_producedItems = Int(w[3]) });
                    fermenter.m_fermentationDuration = Float(w[4]);
                    break;
                }
                case "chest":
                {
                    // Flags are looked for only after the id and coordinates, among the item:count
                    // words.
                    bool Flag(string flag) => w.Skip(4).Contains(flag);
                    GameObject go = Place(w[1], w[2], w[3]);
                    go.layer = LayerMask.NameToLayer("piece");
                    go.AddComponent<ZNetView>();
                    // A loot chest gets no Piece and so no creator. A private chest is credited to
                    // OtherPlayer, any other to the local player, or to 0 before any player
                    // exists.
                    if (!Flag("loot")) go.AddComponent<Piece>().SetCreator(Flag("private") ? OtherPlayer : LocalId());
                    go.AddComponent<Collider>().enabled = !Flag("nocollider");
                    var container = go.AddComponent<Container>();
                    container.m_privacy = Flag("private") ? Container.PrivacySetting.Private : Container.PrivacySetting.Public;
                    container.m_checkGuardStone = true;
                    // "Wood:10" adds ten Wood. AddItem giving null means the stack did not fit,
                    // and the command fails.
                    foreach (string stack in w.Skip(4).Where(a => a.Contains(':')))
                    {
                        string[] pair = stack.Split(':');
                        if (container.GetInventory().AddItem(pair[0], Int(pair[1]), 1, 0, 0L, string.Empty, new Vector2i(-1, -1), false, false, false) == null)
                            throw new ArgumentException($"{stack} does not fit in the chest");
                    }
                    break;
                }
                case "station":
                {
                    // Arguments are id, name, x, z. The word unusable anywhere on the line turns
                    // off m_usable, and a level=N word sets the level (the last one wins).
                    GameObject go = Place(w[1], w[3], w[4]);
                    go.AddComponent<ZNetView>();
                    var station = go.AddComponent<CraftingStation>();
                    station.m_name = w[2];
                    station.m_usable = !w.Contains("unusable");
                    foreach (string word in w.Skip(5).Where(a => a.StartsWith("level=")))
                        station.m_level = Int(word.Substring(6));
                    break;
                }
                case "barrel":
                {
                    // A barrel needs an earlier ferment command. It takes a new list holding the
                    // prefab's conversions and the current duration.
                    Fermenter prefab = ZNetScene.instance.GetPrefab("fermenter")?.GetComponent<Fermenter>()
                        ?? throw new ArgumentException("no ferment conversion yet");
                    GameObject go = Place(w[1], w[2], w[3]);
                    go.AddComponent<ZNetView>();
                    var barrel = go.AddComponent<Fermenter>();
                    barrel.m_conversion = new List<Fermenter.ItemConversion>(prefab.m_conversion);
                    barrel.m_fermentationDuration = prefab.m_fermentationDuration;
                    break;
                }
                case "ward":
                {
                    // A ward is not kept in Objects, so look, destroy, open and show cannot reach
                    // it. Its creator is always OtherPlayer.
                    var go = new GameObject("ward");
                    go.transform.position = new Vector3(Float(w[1]), 0f, Float(w[2]));
                    go.AddComponent<Piece>().SetCreator(OtherPlayer);
                    go.AddComponent<PrivateArea>().m_radius = Float(w[3]);
                    break;
                }
                case "destroy":
                    // Find throws for an unknown id before anything is removed.
                    UnityEngine.Object.Destroy(Find(w[1]));
                    Objects.Remove(w[1]);
                    break;
                case "player":
                {
                    // Switching to a name creates that player on first use. Coordinates move it
                    // only when both are given.
                    if (!Players.TryGetValue(w[1], out Player player))
                    {
                        player = new GameObject(w[1]).AddComponent<Player>();
                        player.m_playerName = w[1];
                        Players[w[1]] = player;
                    }
                    Player.m_localPlayer = player;
                    if (w.Length > 3) player.transform.position = new Vector3(Float(w[2]), 0f, Float(w[3]));
                    break;
                }
                case "move":
                    Local().transform.position = new Vector3(Float(w[1]), 0f, Float(w[2]));
                    break;
                case "give":
                    if (Local().GetInventory().AddItem(w[1], Int(w[2]), 1, 0, 0L, string.Empty, new Vector2i(-1, -1), false, false, false) == null)
                        throw new ArgumentException("it does not fit in the bag");
                    break;
                case "learn":
                    Local().AddKnownRecipe(RecipeFor(w[1]));
                    break;
                case "look":
                    // The word none clears what is looked at. Show reads hover text from the
                    // looked-at object.
                    Local().m_hovering = w[1] == "none" ? null : Find(w[1]);
                    break;
                case "key":
                    // Key names ignore case, so "e" and "E" both give KeyCode.E.
                    Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
                    break;
                case "click":
                    GUI.Click(Control(w, w.Length).Rect.center);
                    break;
                case "wheel":
                    // The last word is the number of notches, so the control's text ends one word
                    // earlier. In "wheel Recipes 2 -3", the second control drawn with the text
                    // Recipes scrolls up three notches.
                    GUI.Wheel(Control(w, w.Length - 1).Rect.center, Int(w[w.Length - 1]));
                    break;
                case "type":
                    GUI.Type(rest);
                    break;
                case "open":
                    InventoryGui.instance.Show(Find(w[1]).GetComponent<Container>() ?? throw new ArgumentException("not a container"));
                    break;
                case "close":
                    InventoryGui.instance.Hide();
                    break;
                case "craft":
                {
                    Vector3 at = Local().transform.position;
                    // Picks the crafting station nearest the local player, or null when there is
                    // none. It then opens the panel with no container, selects the recipe and
                    // presses craft, all in this one command.
                    CraftingStation station = UnityEngine.Object.FindObjectsByType<CraftingStation>(FindObjectsSortMode.None)
                        .OrderBy(s => Vector3.Distance(s.transform.position, at)).FirstOrDefault();
                    InventoryGui.instance.Show(null);
                    InventoryGui.instance.SelectRecipe(station, RecipeFor(w[1]));
                    InventoryGui.instance.OnCraftPressed();
                    break;
                }
                case "build":
                    Local().PlacePiece(Pieces.TryGetValue(w[1], out Piece placed) ? placed : throw new ArgumentException("no piece " + w[1]));
                    break;
                case "wait":
                    // Seconds become frames at ten per second. The loop runs one frame fewer
                    // because Main runs one more after the command. "wait 2" gives 20: 19 here
                    // plus Main's one. Math.Round rounds halves to even, so 0.25 gives 2.
                    for (int frames = (int)Math.Round(Float(w[1]) * 10); frames > 1; frames--) PlayerLoop.RunFrame();
                    break;
                case "config":
                {
                    // The first plugin with this section and key takes the one-word value in its
                    // text form. The entry clamps it and raises SettingChanged when it changes.
                    ConfigEntryBase entry = null;
                    if (!Chainloader.Plugins.Any(p => p.Config.TryGetEntry(w[1], w[2], out entry)))
                        throw new ArgumentException($"no setting {w[1]}.{w[2]}");
                    entry.SetSerializedValue(w[3]);
                    break;
                }
                case "language":
                    Localization.instance.SetLanguage(w[1]);
                    break;
                case "show":
                    Show();
                    break;
                default:
                    throw new ArgumentException("unknown command");
            }
        }

        // A prefab: an inactive object, so that its components never wake.
        private static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// Placed objects stand on the ground plane (y = 0) and need an id not yet in use.
        /// </summary>
        private static GameObject Place(string id, string x, string z)
        {
            if (Objects.ContainsKey(id)) throw new ArgumentException($"{id} is taken");
            var go = new GameObject(id);
            go.transform.position = new Vector3(Float(x), 0f, Float(z));
            Objects[id] = go;
            return go;
        }

        private static GameObject Find(string id) => Objects.TryGetValue(id, out GameObject go) ? go : throw new ArgumentException("no object " + id);

        private static Player Local() => Player.m_localPlayer ?? throw new ArgumentException("no player yet");

        /// <summary>
        /// Gives 0 when no player exists yet, so a chest placed first gets creator 0.
        /// </summary>
        private static long LocalId() => Player.m_localPlayer != null ? Player.m_localPlayer.GetPlayerID() : 0L;

        private static ItemDrop Item(string prefab) =>
            ObjectDB.instance.GetItemPrefab(prefab)?.GetComponent<ItemDrop>() ?? throw new ArgumentException("no item " + prefab);

        /// <summary>
        /// Matches on the item prefab's name; the first recipe added for that item wins.
        /// </summary>
        private static Recipe RecipeFor(string prefab) =>
            ObjectDB.instance.m_recipes.Find(r => r.m_item.name == prefab) ?? throw new ArgumentException("no recipe for " + prefab);

        // The kind of station a recipe names, kept as one prefab per token.
        private static CraftingStation StationKind(string token)
        {
            if (!StationKinds.TryGetValue(token, out CraftingStation kind))
            {
                kind = Prefab(token).AddComponent<CraftingStation>();
                kind.m_name = token;
                StationKinds[token] = kind;
            }
            return kind;
        }

        /// <summary>
        /// Each "prefab:count" word becomes one requirement, so "Wood:5" means five Wood. ToArray
        /// runs the lazy Select now, so a word without ':' or an unknown item fails in this
        /// command.
        /// </summary>
        private static Piece.Requirement[] Requirements(IEnumerable<string> pairs) => pairs.Select(pair =>
        {
            string[] p = pair.Split(':');
            return new Piece.Requirement { m_resItem = Item(p[0]), m_amount = Int(p[1]) };
        }).ToArray();

        /// <summary>
        /// Invariant culture makes "1.5" parse the same under every system locale.
        /// </summary>
        private static int Int(string s) => int.Parse(s, CultureInfo.InvariantCulture);
        private static float Float(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>
        /// Turns each run of whitespace, newlines included, into one space and trims, so text drawn
        /// over several lines can be named on one command line.
        /// </summary>
        private static string Plain(string text) => Regex.Replace(text, @"\s+", " ").Trim();

        // The n-th control last drawn with the text in the words before end; a trailing plain number is n.
        private static GUI.Control Control(string[] w, int end)
        {
            int n = 1;
            if (end > 2 && w[end - 1].All(char.IsDigit)) n = Int(w[--end]);
            string text = string.Join(" ", w.Skip(1).Take(end - 1));
            // Compares whitespace-collapsed text exactly, case included, against the controls of
            // the last Repaint pass in drawing order.
            return GUI.Drawn.Where(c => Plain(c.Text) == text).Skip(n - 1).FirstOrDefault()
                ?? throw new ArgumentException("nothing drawn with that text");
        }

        // What is on screen (rich-text tags rendered away) and what the containers hold.
        private static void Show()
        {
            System.Console.WriteLine("--- show ---");
            GUI.Control previous = null;
            foreach (GUI.Control c in GUI.Drawn)
            {
                // A shadowed text is drawn twice in a row; it is read once.
                if (c.Text.Length > 0 && !(previous != null && previous.Kind == c.Kind && previous.Text == c.Text))
                    System.Console.WriteLine($"hud {c.Kind}: {Plain(c.Text)}");
                previous = c;
            }

            Player player = Player.m_localPlayer;
            // Hover text comes only from a crafting station on the looked-at object or one of its
            // parents. Tags are stripped, and each line prints on its own line.
            CraftingStation looked = player != null && player.m_hovering != null ? player.m_hovering.GetComponentInParent<CraftingStation>() : null;
            if (looked != null)
                foreach (string hoverLine in Regex.Replace(looked.GetHoverText(), "<[^>]*>", "").Split('\n'))
                    System.Console.WriteLine("hover: " + hoverLine);

            if (InventoryGui.IsVisible())
            {
                // Reads the res_amount text of each requirement entry and skips empty ones, so
                // unused slots print nothing.
                string[] labels = InventoryGui.instance.m_recipeRequirementList
                    .Select(e => e.transform.Find("res_amount").GetComponent<TMP_Text>().text).Where(t => t.Length > 0).ToArray();
                if (labels.Length > 0) System.Console.WriteLine("requirements: " + string.Join(" | ", labels));
            }

            if (player != null) System.Console.WriteLine($"bag {player.GetPlayerName()}: {Contents(player.GetInventory())}");
            // Only chests and barrels print; a station is neither and shows nothing here.
            foreach (KeyValuePair<string, GameObject> entry in Objects)
            {
                if (entry.Value.GetComponent<Container>() is Container chest)
                    System.Console.WriteLine($"chest {entry.Key}: {Contents(chest.GetInventory())}");
                if (entry.Value.GetComponent<Fermenter>() is Fermenter barrel)
                {
                    string content = barrel.GetContentName();
                    System.Console.WriteLine($"barrel {entry.Key}: " + (content.Length == 0 ? "empty" : $"{Localization.instance.Localize(content)} ({barrel.GetStatus()})"));
                }
            }
        }

        /// <summary>
        /// Sums stacks per drop prefab in first-seen order, using a list rather than a dictionary
        /// to keep that order. Stacks of Wood 50, Stone 3 and Wood 10 give "Wood x60, Stone x3".
        /// </summary>
        private static string Contents(Inventory inventory)
        {
            var counts = new List<KeyValuePair<string, int>>();
            foreach (ItemDrop.ItemData item in inventory.GetAllItems())
            {
                int i = counts.FindIndex(c => c.Key == item.m_dropPrefab.name);
                if (i < 0) counts.Add(new KeyValuePair<string, int>(item.m_dropPrefab.name, item.m_stack));
                else counts[i] = new KeyValuePair<string, int>(counts[i].Key, counts[i].Value + item.m_stack);
            }
            return counts.Count == 0 ? "empty" : string.Join(", ", counts.Select(c => $"{c.Key} x{c.Value}"));
        }
    }
}
