/*
 * Draws the auto-crafter's in-game window with Unity's immediate-mode GUI. It has a tab for
 * editing one crafting station's orders and a tab listing nearby stations. Each OnGUI pass scales
 * and centres the panel, draws the frame, tabs, active tab and footer, then runs the actions that
 * buttons queued in _after. List changes and saves therefore happen only after the row loops have
 * finished. Every edit to a StationJob goes through Persist, which shows a footer message when
 * saving fails. The recipe picker list and the nearby-station list are cached and rebuilt only
 * when their inputs change or a time limit passes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace prinerix.AutoCrafter
{
    internal sealed class HudWindow : MonoBehaviour
    {
        /// <summary>
        /// Layout sizes are in virtual units, which Draw scales to the screen, so they hold at any
        /// resolution.
        /// </summary>
        private const float PanelMaxWidth = 1040f;
        private const float PanelMaxHeight = 700f;
        private const float OrderRowHeight = 104f;
        private const float PickerRowHeight = 54f;
        private const float PanelRowHeight = 64f;
        private const float ContentTop = 138f;
        private const float ContentBottom = 44f;
        /// <summary>
        /// Stations farther than this from the player, in world metres, are left out of the panel
        /// tab.
        /// </summary>
        private const float PanelRange = 150f;
        /// <summary>
        /// The panel tab rebuilds its station list at most once per this many seconds of unscaled
        /// time.
        /// </summary>
        private const float RefreshSeconds = 0.5f;
        private const float UnlinkWidth = 66f;
        /// <summary>
        /// 0 shows the station tab and 1 shows the panel tab. OnOpened, DrawTabs and the Edit
        /// button are the only places that change it.
        /// </summary>
        private int _tab;
        private CraftingStation _station;
        /// <summary>
        /// While true, the station tab shows the recipe picker in place of the order list.
        /// </summary>
        private bool _picking;
        /// <summary>
        /// Set when the picker opens so that the next DrawPicker call moves keyboard focus into the
        /// search field once.
        /// </summary>
        private bool _focusSearch;
        private string _search = string.Empty;
        private Vector2 _scrollOrders;
        private Vector2 _scrollPicker;
        private Vector2 _scrollPanel;
        /// <summary>
        /// Footer message text, shown until _statusUntil passes. Say sets both.
        /// </summary>
        private string _status;
        private float _statusUntil;
        /// <summary>
        /// Deferred actions that buttons queue during drawing. RunQueued runs them after the
        /// frame's layout has finished, so no list is changed while a row loop is still reading it.
        /// </summary>
        private readonly List<Action> _after = new List<Action>();
        private readonly List<PanelRow> _panel = new List<PanelRow>(32);
        /// <summary>
        /// Time of the last panel rebuild. Starting at -10 makes the first RefreshPanel call
        /// rebuild at once, because the unscaled clock is never negative.
        /// </summary>
        private float _panelRead = -10f;
        private readonly List<RecipeRow> _pickable = new List<RecipeRow>(64);
        /// <summary>
        /// These five fields are the cache key for _pickable. The list is rebuilt when any of
        /// station, search text, order count or recipe index generation changes, or when the list
        /// is two seconds old.
        /// </summary>
        private int _pickableStation = -1;
        private string _pickableSearch;
        private int _pickableOrders = -1;
        private int _pickableGeneration = -1;
        private float _pickableRead = -10f;

        /// <summary>
        /// True only while the picker's search field has keyboard focus. Draw clears it at the
        /// start of each pass, and DrawPicker sets it again.
        /// </summary>
        internal bool Typing { get; private set; }

        private void Awake()
        {
            // The component starts disabled, so Update and OnGUI do nothing until something
            // enables it.
            enabled = false;
        }

        /// <summary>
        /// Resets the window for a new opening. With a station it opens on the station tab, and
        /// with null it opens on the panel tab. Both cache timestamps go back to -10 so both lists
        /// rebuild on the first draw, and stale queued actions from a previous opening are dropped.
        /// </summary>
        internal void OnOpened(CraftingStation station)
        {
            _station = station;
            _tab = station != null ? 0 : 1;
            _picking = false;
            _status = null;
            _search = string.Empty;
            _scrollOrders = Vector2.zero;
            _scrollPicker = Vector2.zero;
            _scrollPanel = Vector2.zero;
            _panelRead = -10f;
            _pickableRead = -10f;
            _after.Clear();
        }

        /// <summary>
        /// Closes the HUD once per frame if the local player is missing, dead or teleporting, if a
        /// game menu, the inventory or the console is visible, or if Escape is pressed.
        /// </summary>
        private void Update()
        {
            if (!Hud.IsOpen)
            {
                return;
            }

            Player player = Player.m_localPlayer;
            if (player == null || player.IsDead() || player.IsTeleporting() || Menu.IsVisible()
                || InventoryGui.IsVisible() || Console.IsVisible() || Input.GetKeyDown(KeyCode.Escape))
            {
                Hud.Close();
            }
        }

        /// <summary>
        /// Unity can call OnGUI several times per frame, once for each GUI event, and every call
        /// draws the whole window again.
        /// </summary>
        private void OnGUI()
        {
            if (!Hud.IsOpen)
            {
                return;
            }

            try
            {
                Draw();
            }
            catch (ExitGUIException)
            {
                // Unity uses ExitGUIException to abort a GUI pass on purpose, so it must pass
                // through rather than be logged as a failure.
                throw;
            }
            catch (Exception exception)
            {
                // Any other exception closes the HUD so the same error is not thrown again on
                // every later GUI event.
                Plugin.Log.LogError("The HUD failed and was closed: " + exception);
                Hud.Close();
            }
        }

        /// <summary>
        /// Draws the whole window inside two nested groups, then runs the queued actions. The
        /// finally blocks close the groups and restore the matrix and skin even when drawing
        /// throws, so other GUI code is not left scaled or reskinned.
        /// </summary>
        private void Draw()
        {
            HudStyle.Ensure();
            GUI.depth = -100;
            Typing = false;

            GUISkin guard = GUI.skin;
            GUI.skin = HudStyle.Skin;
            // The scale follows the screen height against 1080, clamped to 0.75-3 and multiplied
            // by the user's HUD scale. At 1440 pixels high and HUD scale 1, the scale is 1.333, so
            // a 2560-pixel screen is 1920 units wide. At 720 pixels, 0.667 is clamped up to 0.75.
            float scale = Mathf.Clamp(Screen.height / 1080f, 0.75f, 3f) * Plugin.HudScale.Value;
            GUI.matrix = Matrix4x4.Scale(new Vector3(scale, scale, 1f));
            float width = Screen.width / scale;
            float height = Screen.height / scale;
            // The panel keeps a 20-unit margin on each side on small screens. Otherwise it stays
            // at its maximum size, centred.
            float panelWidth = Mathf.Min(PanelMaxWidth, width - 40f);
            float panelHeight = Mathf.Min(PanelMaxHeight, height - 40f);
            GUI.BeginGroup(new Rect((width - panelWidth) / 2f, (height - panelHeight) / 2f,
                panelWidth, panelHeight));
            try
            {
                DrawFrame(panelWidth, panelHeight);
                DrawTabs();
                // The content area starts below the title and tabs and ends 44 units above the
                // bottom, which leaves room for the footer. Its 28-unit side margins give a width
                // of panelWidth - 56.
                Rect content = new Rect(28f, ContentTop, panelWidth - 56f, panelHeight - ContentTop - ContentBottom);
                GUI.BeginGroup(content);
                try
                {
                    if (_tab == 0)
                    {
                        DrawStationTab(content.width, content.height);
                    }
                    else
                    {
                        DrawPanelTab(content.width, content.height);
                    }
                }
                finally
                {
                    GUI.EndGroup();
                }

                DrawFooter(panelWidth, panelHeight);
            }
            finally
            {
                GUI.EndGroup();
                GUI.matrix = Matrix4x4.identity;
                GUI.skin = guard;
            }

            RunQueued();
        }

        /// <summary>
        /// Copies the queue before running it, so any action that queues another one is held for
        /// the next pass instead of changing the list mid-loop.
        /// </summary>
        private void RunQueued()
        {
            if (_after.Count == 0)
            {
                return;
            }

            Action[] queued = _after.ToArray();
            _after.Clear();
            foreach (Action action in queued)
            {
                action();
            }
        }

        private void DrawFrame(float width, float height)
        {
            HudStyle.Frame(new Rect(0f, 0f, width, height));
            HudStyle.DrawTitle(new Rect(70f, 18f, width - 140f, 50f), Text.HudTitle);
            HudStyle.Divider(60f, width - 60f, 74f);
            if (GUI.Button(new Rect(width - 66f, 24f, 38f, 34f), "X", HudStyle.Button))
            {
                Hud.Close();
            }
        }

        private void DrawTabs()
        {
            string[] labels = { Text.TabStation, Text.TabPanel };
            for (int i = 0; i < labels.Length; i++)
            {
                // Tabs are 170 units wide, placed 178 apart. Switching tabs always leaves the
                // recipe picker.
                if (GUI.Button(new Rect(28f + i * 178f, 90f, 170f, 36f), labels[i], _tab == i ? HudStyle.TabOn : HudStyle.Button))
                {
                    _tab = i;
                    _picking = false;
                }
            }
        }

        private void DrawFooter(float width, float height)
        {
            HudStyle.Shadowed(new Rect(32f, height - 36f, 300f, 26f), Text.FooterHint(Plugin.MenuKeyLabel), HudStyle.Small);
            if (_status != null && Time.unscaledTime < _statusUntil)
            {
                HudStyle.Shadowed(new Rect(340f, height - 36f, width - 380f, 26f), _status, HudStyle.Notice);
            }
        }

        /// <summary>
        /// Shows a footer message for four seconds of unscaled time, so the countdown still runs
        /// when the game's time scale is changed.
        /// </summary>
        private void Say(string message)
        {
            _status = message;
            _statusUntil = Time.unscaledTime + 4f;
        }

        /// <summary>
        /// Saves the job for the station. Each caller changes the job first and then calls this. A
        /// false result from StationJobs.Save only shows SaveFailed; the change made in memory
        /// stays.
        /// </summary>
        private void Persist(CraftingStation station, StationJob job)
        {
            if (!StationJobs.Save(station, job))
            {
                Say(Text.SaveFailed);
            }
        }

        /// <summary>
        /// Draws one station's header row, an info line and either the order list or the recipe
        /// picker. Without a station that has a valid network view, it shows only a hint and stops.
        /// </summary>
        private void DrawStationTab(float width, float height)
        {
            CraftingStation station = _station;
            ZNetView view = station != null ? GameAccess.NetViewOf(station) : null;
            if (station == null || view == null || !view.IsValid())
            {
                HudStyle.Shadowed(new Rect(0f, 0f, width, 60f), Text.NoStation(Plugin.MenuKeyLabel), HudStyle.Wrap);
                return;
            }

            StationJob job = StationJobs.Get(station);
            StationState state = Crafter.StateOf(station);
            string name = Localization.instance.Localize(station.m_name);
            // The header row is laid out from the right: on/off at width-190, ferment at
            // width-388, link at rightWidth-198, unlink 74 units left of that. The title takes
            // what remains. With a 984-unit content width, rightWidth is 588, the link button sits
            // at 390, the unlink button at 316, and the title is 316 units wide, ending where the
            // unlink button begins.
            float rightWidth = width - 396f;
            HudStyle.Shadowed(new Rect(0f, 0f, rightWidth - 190f - 8f - UnlinkWidth - 8f, 30f),
                Text.StationHeader(name, station.GetLevel(true)), HudStyle.Heading);
            // The on/off switch appears only for a job with orders or fermenting, the same test
            // that HasWork makes.
            if (job != null && (job.Orders.Count > 0 || job.Ferment))
            {
                bool on = job.Enabled;
                if (GUI.Button(new Rect(width - 190f, 0f, 190f, 34f), on ? Text.StationOn : Text.StationOff, on ? HudStyle.TabOn : HudStyle.Button))
                {
                    job.Enabled = !job.Enabled;
                    Persist(station, job);
                }
            }

            bool fermenting = job != null && job.Ferment;
            if (GameAccess.FermenterReady)
            {
                if (GUI.Button(new Rect(width - 380f - 8f, 0f, 190f, 34f), Text.FermentLabel(fermenting), fermenting ? HudStyle.TabOn : HudStyle.Button))
                {
                    // The ferment toggle works even before the station has a job, by creating one.
                    // Turning fermenting on for a job with no orders also enables the job, so the
                    // new job is not saved in an off state.
                    StationJob target = job ?? new StationJob();
                    target.Ferment = !target.Ferment;
                    if (target.Orders.Count == 0 && target.Ferment)
                    {
                        target.Enabled = true;
                    }
                    Persist(station, target);
                }
            }

            DrawLinkButtons(station, job, new Rect(rightWidth - 190f - 8f, 0f, 190f, 34f), withUnlink: true);
            // Missing state counts as zero chests and barrels. The runner name is added only when
            // the state reports that another player runs the station.
            string info = Text.ChestsInRange(state != null ? state.Chests : 0, Plugin.Radius.Value, state != null ? state.Barrels : 0, fermenting);
            if (state != null && state.Remote)
            {
                info += Text.RunBy(state.Runner);
            }
            if (job != null && job.HasChest)
            {
                float meters;
                info += "   -   " + Text.LinkInfo(LinkedChestAvailable(job, station, out meters), meters);
            }
            HudStyle.Shadowed(new Rect(0f, 34f, width, 24f), info, HudStyle.Small);

            if (_picking)
            {
                DrawPicker(station, job, width, height);
            }
            else
            {
                DrawOrders(station, job, state, width, height);
            }
        }

        /// <summary>
        /// Draws the chest-link button. While a link is waiting for this station, a click cancels
        /// it. Otherwise a click starts linking and closes the HUD. The unlink button is placed
        /// just left of the link button, only when asked for, the job has a chest and no link is
        /// waiting. Unlinking is deferred like other list changes.
        /// </summary>
        private void DrawLinkButtons(CraftingStation station, StationJob job, Rect rect, bool withUnlink)
        {
            bool waiting = ChestLink.IsWaitingFor(station);
            bool linked = job != null && job.HasChest;
            if (GUI.Button(rect, Text.LinkButton(linked, waiting), waiting || linked ? HudStyle.TabOn : HudStyle.Button))
            {
                if (waiting)
                {
                    ChestLink.Cancel();
                }
                else
                {
                    ChestLink.Begin(station);
                    Hud.Close();
                }
            }

            if (withUnlink && linked && !waiting && GUI.Button(new Rect(rect.x - UnlinkWidth - 8f, rect.y, UnlinkWidth, rect.height), Text.UnlinkButton, HudStyle.Button))
            {
                _after.Add(delegate { ChestLink.Unlink(station, job); });
            }
        }

        /// <summary>
        /// Reports whether the job's linked chest can be found for the local player. meters is set
        /// to the chest-to-station distance only when the result is true, and stays 0 otherwise.
        /// </summary>
        private static bool LinkedChestAvailable(StationJob job, CraftingStation station, out float meters)
        {
            meters = 0f;
            Player player = Player.m_localPlayer;
            if (job == null || !job.HasChest || player == null)
            {
                return false;
            }

            Container chest = ChestRegistry.FindByNetworkId(job.ChestUser, job.ChestId, player.GetPlayerID());
            if (chest == null)
            {
                return false;
            }

            meters = Vector3.Distance(chest.transform.position, station.transform.position);
            return true;
        }

        /// <summary>
        /// Draws the scrolling order list between y=66 and 48 units above the bottom, with the Add
        /// button below it. At the order limit the button is dimmed to 55% alpha but still
        /// responds, showing ListFull instead of opening the picker.
        /// </summary>
        private void DrawOrders(CraftingStation station, StationJob job, StationState state, float width, float height)
        {
            int count = job != null ? job.Orders.Count : 0;
            Rect area = new Rect(0f, 66f, width, height - 66f - 48f);
            if (count == 0)
            {
                HudStyle.Shadowed(new Rect(area.x + 2f, area.y, area.width, 40f), Text.NoOrders, HudStyle.Wrap);
            }
            else
            {
                VirtualRows(area, ref _scrollOrders, count, OrderRowHeight, delegate (int index, Rect rect)
                {
                    DrawOrderRow(station, job, state, index, rect);
                });
            }

            bool atMax = count >= StationJob.MaxOrders;
            Color guard = GUI.color;
            if (atMax)
            {
                GUI.color = new Color(1f, 1f, 1f, 0.55f);
            }

            if (GUI.Button(new Rect(0f, height - 42f, 240f, 36f), Text.AddRecipe, HudStyle.Button))
            {
                if (atMax)
                {
                    Say(Text.ListFull);
                }
                else
                {
                    _picking = true;
                    _focusSearch = true;
                    _scrollPicker = Vector2.zero;
                }
            }

            GUI.color = guard;
        }

        /// <summary>
        /// Draws one order over three lines within a 100-unit slot. The top line has the title,
        /// remove, pause, amount counter and mode. The second has the mode options. The third has
        /// the keep reserve control. Widgets are placed right to left from the slot's right edge.
        /// </summary>
        private void DrawOrderRow(CraftingStation station, StationJob job, StationState state, int index, Rect rect)
        {
            // Guards against an index at or past the current order count, so job.Orders is not
            // read out of range.
            if (index >= job.Orders.Count)
            {
                return;
            }

            Order order = job.Orders[index];
            RecipeRow row = RecipeIndex.Find(station.m_name, order.Recipe);
            // The job being disabled wins over the order being paused, and both replace the status
            // reported by the crafter.
            CraftStatus status = state != null ? state.Orders[index] : default(CraftStatus);
            if (!job.Enabled)
            {
                status = CraftStatus.Disabled;
            }
            else if (order.Paused)
            {
                status = CraftStatus.Paused;
            }

            GUI.Box(rect, GUIContent.none, HudStyle.Slot);
            HudStyle.SlotIcon(new Rect(rect.x + 8f, rect.y + 9f, 52f, 52f), row != null ? row.Icon : null);

            float right = rect.xMax - 8f;
            Rect remove = new Rect(right - 40f, rect.y + 8f, 40f, 32f);
            if (GUI.Button(remove, "X", HudStyle.Button))
            {
                // The index is copied and checked again when the deferred removal runs, so a
                // removal queued for an index that no longer exists does nothing.
                int removeAt = index;
                _after.Add(delegate
                {
                    if (removeAt < job.Orders.Count)
                    {
                        job.Orders.RemoveAt(removeAt);
                        Persist(station, job);
                    }
                });
            }

            const float PauseWidth = 104f;
            Rect pause = new Rect(remove.x - 6f - PauseWidth, rect.y + 8f, PauseWidth, 32f);
            if (GUI.Button(pause, order.Paused ? Text.Resume : Text.Pause, order.Paused ? HudStyle.TabOn : HudStyle.Button))
            {
                order.Paused = !order.Paused;
                Persist(station, job);
            }

            float counterRight = pause.x - 8f;
            float counterWidth = 268f;
            // Endless orders have no target, so the counter is hidden. Its 268-unit space is still
            // reserved, so the mode button does not move between modes.
            if (order.Mode != OrderMode.Endless)
            {
                DrawCounter(station, job, order, counterRight - counterWidth, rect.y + 8f);
            }

            Rect mode = new Rect(counterRight - counterWidth - 8f - 140f, rect.y + 8f, 140f, 32f);
            if (GUI.Button(mode, Text.ModeName(order.Mode), HudStyle.Button))
            {
                OrderRules.SetMode(order, OrderRules.NextMode(order.Mode));
                Persist(station, job);
            }

            // Second row holds the mode settings plus the keep reserve control.
            FermentIndex.Conversion conversion = default(FermentIndex.Conversion);
            bool ferments = row != null && FermentIndex.TryGetByShared(row.Shared, out conversion);
            float options = rect.y + 42f;
            // Stock orders get the cap toggle, and also the count-end toggle when the recipe
            // ferments. Every mode gets the craft-missing toggle, always at mode.x + 358.
            if (order.Mode == OrderMode.Stock)
            {
                if (ferments && GUI.Button(new Rect(mode.x, options, 170f, 26f), Text.CountEndLabel(order.CountEnd), HudStyle.Button))
                {
                    order.CountEnd = !order.CountEnd;
                    Persist(station, job);
                }

                if (GUI.Button(new Rect(mode.x + 179f, options, 170f, 26f), Text.CapLabel(order.Cap), HudStyle.Button))
                {
                    order.Cap = !order.Cap;
                    Persist(station, job);
                }
            }

            if (GUI.Button(new Rect(mode.x + 358f, options, 170f, 26f), Text.CraftMissingLabel(order.CraftMissing), HudStyle.Button))
            {
                order.CraftMissing = !order.CraftMissing;
                Persist(station, job);
            }

            float reserveRow = rect.y + 72f;
            HudStyle.Shadowed(new Rect(mode.x, reserveRow, counterRight - counterWidth - 8f - mode.x, 26f), Text.ReserveLabel, HudStyle.Small);
            DrawReserve(station, job, order, counterRight - counterWidth, reserveRow);

            // The title and status text fill the space between the icon and the mode button. A
            // fermenting recipe's title also names what it ferments into.
            float textLeft = rect.x + 70f;
            float textWidth = mode.x - 12f - textLeft;
            string display = row != null ? row.Display : order.Recipe;
            if (ferments)
            {
                display = display + "  >  " + Text.FermentsInto(conversion.Produced, Localization.instance.Localize(conversion.ToShared));
            }
            HudStyle.Shadowed(new Rect(textLeft, rect.y + 6f, textWidth, 28f), display, HudStyle.Label);
            string detail = state != null ? state.Detail[index] : null;
            int stock = state != null ? state.Stock[index] : 0;
            bool making = state != null && state.Making[index];
            Color guard = GUI.contentColor;
            GUI.contentColor = StatusColor(status);
            HudStyle.Shadowed(new Rect(textLeft, rect.y + 38f, textWidth, 28f), Text.OrderLine(order, status, stock, detail, making), HudStyle.PlainSmall);
            GUI.contentColor = guard;
        }

        /// <summary>
        /// Draws -10, -1, +1 and +10 buttons, each 44 units wide with 4-unit gaps, around a 76-unit
        /// box showing the target. This adds up to the 268 units that DrawOrderRow reserves.
        /// </summary>
        private void DrawCounter(CraftingStation station, StationJob job, Order order, float x, float y)
        {
            if (GUI.Button(new Rect(x, y, 44f, 32f), "-10", HudStyle.Button))
            {
                Step(station, job, order, -10);
            }

            if (GUI.Button(new Rect(x + 48f, y, 44f, 32f), "-1", HudStyle.Button))
            {
                Step(station, job, order, -1);
            }

            Rect amount = new Rect(x + 96f, y, 76f, 32f);
            GUI.Box(amount, GUIContent.none, HudStyle.Slot);
            Color guard = GUI.contentColor;
            GUI.contentColor = HudStyle.GoldBright;
            HudStyle.Shadowed(amount, order.Target.ToString(), HudStyle.Center);
            GUI.contentColor = guard;

            if (GUI.Button(new Rect(x + 176f, y, 44f, 32f), "+1", HudStyle.Button))
            {
                Step(station, job, order, 1);
            }

            if (GUI.Button(new Rect(x + 224f, y, 44f, 32f), "+10", HudStyle.Button))
            {
                Step(station, job, order, 10);
            }
        }

        /// <summary>
        /// Clamps the new target with OrderRules and saves only when the value really changes. A -1
        /// click at the lowest allowed value therefore triggers no save.
        /// </summary>
        private void Step(CraftingStation station, StationJob job, Order order, int delta)
        {
            int value = OrderRules.ClampTarget(order.Target + delta);
            if (value != order.Target)
            {
                order.Target = value;
                Persist(station, job);
            }
        }

        /// <summary>
        /// Same layout as DrawCounter at 26 units high, for the reserve amount. The value is shown
        /// dim while the reserve is zero or below.
        /// </summary>
        private void DrawReserve(CraftingStation station, StationJob job, Order order, float x, float y)
        {
            if (GUI.Button(new Rect(x, y, 44f, 26f), "-10", HudStyle.Button))
            {
                StepReserve(station, job, order, -10);
            }

            if (GUI.Button(new Rect(x + 48f, y, 44f, 26f), "-1", HudStyle.Button))
            {
                StepReserve(station, job, order, -1);
            }

            Rect amount = new Rect(x + 96f, y, 76f, 26f);
            GUI.Box(amount, GUIContent.none, HudStyle.Slot);
            Color guard = GUI.contentColor;
            GUI.contentColor = order.Reserve > 0 ? HudStyle.GoldBright : HudStyle.Dim;
            HudStyle.Shadowed(amount, Text.ReserveValue(order.Reserve), HudStyle.Center);
            GUI.contentColor = guard;

            if (GUI.Button(new Rect(x + 176f, y, 44f, 26f), "+1", HudStyle.Button))
            {
                StepReserve(station, job, order, 1);
            }

            if (GUI.Button(new Rect(x + 224f, y, 44f, 26f), "+10", HudStyle.Button))
            {
                StepReserve(station, job, order, 10);
            }
        }

        /// <summary>
        /// Clamps the new reserve with OrderRules and saves only when the value changes.
        /// </summary>
        private void StepReserve(CraftingStation station, StationJob job, Order order, int delta)
        {
            int value = OrderRules.ClampReserve(order.Reserve + delta);
            if (value != order.Reserve)
            {
                order.Reserve = value;
                Persist(station, job);
            }
        }

        /// <summary>
        /// Working is gold. The listed resting or finished states are dim. Any other status, such
        /// as a blocking problem, falls to the default case and is orange.
        /// </summary>
        private static Color StatusColor(CraftStatus status)
        {
            switch (status)
            {
                case CraftStatus.Working:
                    return HudStyle.GoldBright;
                case CraftStatus.Idle:
                case CraftStatus.Paused:
                case CraftStatus.CountComplete:
                case CraftStatus.StockReached:
                case CraftStatus.CapReached:
                case CraftStatus.Disabled:
                case CraftStatus.ReserveReached:
                    return HudStyle.Dim;
                default:
                    return HudStyle.Orange;
            }
        }

        /// <summary>
        /// Draws the search field (at most 60 characters), the filtered recipe list and a Done
        /// button. The field is named so it can be given focus and so the focused control can be
        /// detected for Typing.
        /// </summary>
        private void DrawPicker(CraftingStation station, StationJob job, float width, float height)
        {
            GUI.SetNextControlName("search");
            _search = GUI.TextField(new Rect(0f, 62f, width, 34f), _search, 60, HudStyle.Field);
            if (_focusSearch)
            {
                GUI.FocusControl("search");
                _focusSearch = false;
            }

            Typing = GUI.GetNameOfFocusedControl() == "search";
            HudStyle.Shadowed(new Rect(2f, 98f, width, 22f), Text.SearchHint, HudStyle.Small);

            RefreshPickable(station, job);
            Rect area = new Rect(0f, 126f, width, height - 126f - 48f);
            if (_pickable.Count == 0)
            {
                HudStyle.Shadowed(new Rect(area.x + 2f, area.y, area.width, 30f), Text.NoRecipes, HudStyle.Small);
            }
            else
            {
                VirtualRows(area, ref _scrollPicker, _pickable.Count, PickerRowHeight, delegate (int index, Rect rect)
                {
                    DrawPickRow(station, _pickable[index], rect);
                });
            }

            if (GUI.Button(new Rect(0f, height - 42f, 160f, 36f), Text.Done, HudStyle.Button))
            {
                // Focus is cleared on Done so the text field stops taking keystrokes after the
                // picker closes.
                GUI.FocusControl(string.Empty);
                _picking = false;
            }
        }

        /// <summary>
        /// Draws one recipe with its icon, title and ingredients. A transparent button covering the
        /// whole row is drawn last, so a click anywhere on the row queues AddOrder for this recipe.
        /// </summary>
        private void DrawPickRow(CraftingStation station, RecipeRow row, Rect rect)
        {
            GUI.Box(rect, GUIContent.none, HudStyle.Slot);
            HudStyle.SlotIcon(new Rect(rect.x + 5f, rect.y + 2f, rect.height - 4f, rect.height - 4f), row.Icon);
            float textLeft = rect.x + rect.height + 8f;
            float textWidth = rect.width - textLeft - 20f;
            string title = row.Display;
            if (FermentIndex.TryGetByShared(row.Shared, out FermentIndex.Conversion conversion))
            {
                title = title + "  >  " + Text.FermentsInto(conversion.Produced, Localization.instance.Localize(conversion.ToShared));
            }
            HudStyle.Shadowed(new Rect(textLeft, rect.y + 3f, textWidth, 24f), title, HudStyle.Label);
            HudStyle.Shadowed(new Rect(textLeft, rect.y + 28f, textWidth, 20f), row.Ingredients, HudStyle.Small);
            if (GUI.Button(rect, GUIContent.none, HudStyle.Row))
            {
                GUI.FocusControl(string.Empty);
                _after.Add(delegate { AddOrder(station, row); });
            }
        }

        /// <summary>
        /// Adds the recipe to the station's job, creating the job if it has none. The job is
        /// enabled when this is its first order. A fermenting recipe also turns fermenting on when
        /// the fermenter is available. Because the picker's cache key includes the order count, the
        /// added recipe leaves the list on the next refresh.
        /// </summary>
        private void AddOrder(CraftingStation station, RecipeRow row)
        {
            StationJob job = StationJobs.Get(station) ?? new StationJob();
            if (job.Orders.Count == 0)
            {
                job.Enabled = true;
            }

            bool fermented = FermentIndex.TryGetByShared(row.Shared, out FermentIndex.Conversion conversion);
            // Recipes that ferment default to Stock mode, the others to Endless, with 10 as the
            // starting amount. A null result means the order limit was reached.
            if (OrderRules.AddOrder(job, row.Prefab, fermented ? OrderMode.Stock : OrderMode.Endless, 10, true) == null)
            {
                Say(Text.ListFull);
                return;
            }

            if (fermented && GameAccess.FermenterReady)
            {
                job.Ferment = true;
            }
            Persist(station, job);
            Say(Text.OrderAdded(row.Display));
        }

        /// <summary>
        /// Rebuilds the picker list from the station's recipes. A recipe is skipped when the local
        /// player does not know it, or when the job already has an order for its prefab. The search
        /// text is lowercased and split on spaces, and every word must appear in the row's search
        /// text. For example, "bronze nail" gives two words, and both must match.
        /// </summary>
        private void RefreshPickable(CraftingStation station, StationJob job)
        {
            int stationId = station.GetInstanceID();
            int orders = job != null ? job.Orders.Count : 0;
            float now = Time.unscaledTime;
            if (_pickableStation == stationId && _pickableSearch == _search && _pickableOrders == orders
                && _pickableGeneration == RecipeIndex.Generation && now - _pickableRead < 2f)
            {
                return;
            }

            _pickable.Clear();
            string[] words = _search.ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Player player = Player.m_localPlayer;
            foreach (RecipeRow row in RecipeIndex.ForStation(station.m_name))
            {
                if (player != null && !player.IsRecipeKnown(row.Shared))
                {
                    continue;
                }

                if (job != null && OrderRules.FindOrder(job, row.Prefab) != null)
                {
                    continue;
                }

                bool match = true;
                foreach (string word in words)
                {
                    if (!row.Search.Contains(word))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    _pickable.Add(row);
                }
            }

            _pickableStation = stationId;
            _pickableSearch = _search;
            _pickableOrders = orders;
            _pickableGeneration = RecipeIndex.Generation;
            _pickableRead = now;
        }

        /// <summary>
        /// Draws the Enable all and Disable all buttons above the station list. Both are deferred,
        /// because SetAll walks _panel while the list is being drawn.
        /// </summary>
        private void DrawPanelTab(float width, float height)
        {
            RefreshPanel();
            if (GUI.Button(new Rect(0f, 0f, 190f, 34f), Text.EnableAll, HudStyle.Button))
            {
                _after.Add(delegate { SetAll(true); });
            }

            if (GUI.Button(new Rect(198f, 0f, 190f, 34f), Text.DisableAll, HudStyle.Button))
            {
                _after.Add(delegate { SetAll(false); });
            }

            if (_panel.Count == 0)
            {
                HudStyle.Shadowed(new Rect(2f, 48f, width, 30f), Text.PanelEmpty, HudStyle.Small);
                return;
            }

            // The list begins 44 units down, below the enable and disable buttons.
            VirtualRows(new Rect(0f, 44f, width, height - 44f), ref _scrollPanel, _panel.Count, PanelRowHeight, delegate (int index, Rect rect)
            {
                DrawPanelRow(_panel[index], rect);
            });
        }

        /// <summary>
        /// Draws one nearby station. Edit switches to the station tab for it. The buttons are
        /// placed right to left with a moving cursor, and the on/off toggle is shown only when the
        /// station has work, so the link button shifts right when there is no toggle.
        /// </summary>
        private void DrawPanelRow(PanelRow row, Rect rect)
        {
            CraftingStation station = row.Station;
            // A destroyed station object compares equal to null in Unity, so a row whose station
            // is gone since the last refresh is skipped.
            if (station == null)
            {
                return;
            }

            bool hasWork = HasWork(row.Job);
            GUI.Box(rect, GUIContent.none, HudStyle.Slot);
            HudStyle.SlotIcon(new Rect(rect.x + 7f, rect.y + 6f, 50f, 50f), station.m_icon);
            float right = rect.xMax - 8f;
            Rect edit = new Rect(right - 110f, rect.y + 14f, 110f, 34f);
            if (GUI.Button(edit, Text.Edit, HudStyle.Button))
            {
                _station = station;
                _tab = 0;
                _picking = false;
                _scrollOrders = Vector2.zero;
            }

            float cursor = edit.x - 6f;
            if (hasWork)
            {
                bool on = row.Job.Enabled;
                Rect toggle = new Rect(cursor - 120f, rect.y + 14f, 120f, 34f);
                if (GUI.Button(toggle, on ? Text.PanelOn : Text.PanelOff, on ? HudStyle.TabOn : HudStyle.Button))
                {
                    StationJob job = row.Job;
                    // The job is captured in a local copy for the deferred toggle, so it flips the
                    // job shown on this row.
                    _after.Add(delegate
                    {
                        job.Enabled = !job.Enabled;
                        Persist(station, job);
                    });
                }

                cursor = toggle.x - 6f;
            }

            Rect link = new Rect(cursor - 160f, rect.y + 14f, 160f, 34f);
            DrawLinkButtons(station, row.Job, link, withUnlink: false);

            float textWidth = link.x - 12f;
            float left = rect.x + 66f;
            string title = Localization.instance.Localize(station.m_name) + "   " + Text.Distance(row.Distance);
            HudStyle.Shadowed(new Rect(left, rect.y + 4f, textWidth - left, 28f), title, HudStyle.Label);
            string detail = hasWork ? Text.Summary(Crafter.Summarize(row.Job, Crafter.StateOf(station))) : Text.NoJob;
            if (row.Job != null && row.Job.HasChest)
            {
                float meters;
                detail = detail + "   -   " + Text.LinkShort(LinkedChestAvailable(row.Job, station, out meters), meters);
            }
            HudStyle.Shadowed(new Rect(left, rect.y + 32f, textWidth - left, 26f), detail, HudStyle.Small);
        }

        /// <summary>
        /// Enables or disables every listed station that has work. It saves only those whose state
        /// actually changes.
        /// </summary>
        private void SetAll(bool on)
        {
            foreach (PanelRow row in _panel)
            {
                if (row.Station != null && HasWork(row.Job) && row.Job.Enabled != on)
                {
                    row.Job.Enabled = on;
                    Persist(row.Station, row.Job);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list at most every RefreshSeconds, and only while the player and the
        /// station list exist. It keeps stations within PanelRange that have work or have any
        /// indexed recipes. Stations with work come first, and within each group the nearest comes
        /// first. For example, an idle station 10 m away is listed after a working one 120 m away.
        /// </summary>
        private void RefreshPanel()
        {
            float now = Time.unscaledTime;
            Player player = Player.m_localPlayer;
            List<CraftingStation> all = GameAccess.Stations;
            if (now - _panelRead < RefreshSeconds || player == null || all == null)
            {
                return;
            }

            _panelRead = now;
            _panel.Clear();
            Vector3 at = player.transform.position;
            foreach (CraftingStation station in all)
            {
                if (station == null)
                {
                    continue;
                }

                float distance = Vector3.Distance(at, station.transform.position);
                if (distance > PanelRange)
                {
                    continue;
                }

                StationJob job = StationJobs.Get(station);
                bool works = HasWork(job) || RecipeIndex.ForStation(station.m_name).Count > 0;
                if (!works)
                {
                    continue;
                }

                _panel.Add(new PanelRow { Station = station, Job = job, Distance = distance });
            }

            _panel.Sort(delegate (PanelRow a, PanelRow b)
            {
                bool ay = HasWork(a.Job);
                bool by = HasWork(b.Job);
                if (ay != by)
                {
                    return ay ? -1 : 1;
                }

                return a.Distance.CompareTo(b.Distance);
            });
        }

        /// <summary>
        /// A job has work when it has at least one order or fermenting is on. A null job has none.
        /// </summary>
        private static bool HasWork(StationJob job)
        {
            return job != null && (job.Orders.Count > 0 || job.Ferment);
        }

        /// <summary>
        /// Draws only the rows that fall inside the scroll view, so long lists cost little. The
        /// content width leaves 16 units for the vertical scrollbar, and each row is 4 units
        /// shorter than its step to leave a gap. With 104-unit rows, scroll.y 250 and a 400-unit
        /// view, rows 2 (floor 2.40) to 7 (ceil 6.25) are drawn, and the upper bound is clamped to
        /// count - 1. Every caller passes a count above zero.
        /// </summary>
        private static void VirtualRows(Rect view, ref Vector2 scroll, int count, float rowHeight, Action<int, Rect> drawRow)
        {
            Rect content = new Rect(0f, 0f, view.width - 16f, count * rowHeight);
            scroll = GUI.BeginScrollView(view, scroll, content);
            try
            {
                int first = Mathf.Clamp(Mathf.FloorToInt(scroll.y / rowHeight), 0, Mathf.Max(0, count - 1));
                int last = Mathf.Clamp(Mathf.CeilToInt((scroll.y + view.height) / rowHeight), 0, count - 1);
                for (int index = first; index <= last; index++)
                {
                    drawRow(index, new Rect(0f, index * rowHeight, content.width, rowHeight - 4f));
                }
            }
            finally
            {
                GUI.EndScrollView();
            }
        }

        /// <summary>
        /// Snapshot of one nearby station taken by RefreshPanel: the station, its job as read at
        /// that time, and its distance from the player.
        /// </summary>
        private struct PanelRow
        {
            internal CraftingStation Station;
            internal StationJob Job;
            internal float Distance;
        }
    }
}
