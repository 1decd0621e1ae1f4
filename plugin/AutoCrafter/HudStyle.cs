/*
 * Builds and holds the immediate-mode GUI styles, colours and textures a HUD draws with, plus
 * helpers that paint a wooden frame, dividers, shadowed titles and sprite icons. Ensure runs Build
 * once. Build finds fonts with FindFonts, decodes textures through Load, which falls back to a
 * flat one-pixel colour, creates the styles with Make, then copies the current skin in BuildSkin.
 * FillMissing then gives any style still null a plain copy of the default skin's style, so a
 * failure partway through Build leaves the earlier styles themed and the later ones plain.
 * Everything reads GUI.skin, so Ensure belongs inside an OnGUI pass and must run before any style
 * field is used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace prinerix.AutoCrafter
{
    internal static class HudStyle
    {
        /// <summary>
        /// Every style field is null until Ensure runs and non-null after it, because FillMissing
        /// assigns each one that Build did not.
        /// </summary>
        internal static GUIStyle Label;
        internal static GUIStyle Notice;
        internal static GUIStyle Small;
        internal static GUIStyle Heading;
        internal static GUIStyle Title;
        internal static GUIStyle TitleFallback;
        internal static GUIStyle Center;
        internal static GUIStyle Wrap;
        internal static GUIStyle Plain;
        internal static GUIStyle PlainRight;
        internal static GUIStyle PlainSmall;
        internal static GUIStyle Button;
        internal static GUIStyle TabOn;
        internal static GUIStyle Slot;
        internal static GUIStyle SlotOn;
        internal static GUIStyle Field;
        internal static GUIStyle Row;
        internal static GUISkin Skin;

        /// <summary>
        /// Build sets these, and Frame and DrawStud check them for null because Build may have
        /// thrown before reaching them.
        /// </summary>
        private static Texture2D _wood;
        private static Texture2D _stud;
        private static Texture2D _lock;
        /// <summary>
        /// These stay null when no matching font is found; a GUIStyle whose font is null uses the
        /// skin's default font.
        /// </summary>
        private static Font _body;
        private static Font _title;

        // Whether the title face holds every character of a title, kept per title so the check runs once.
        private static readonly Dictionary<string, bool> TitleFits = new Dictionary<string, bool>();

        /// <summary>
        /// Colours shared with the HUD's drawing code; Make bakes the text colours into styles at
        /// build time.
        /// </summary>
        internal static readonly Color Gold = new Color(1f, 0.72f, 0.36f, 1f);
        internal static readonly Color GoldBright = new Color(1f, 0.84f, 0.35f, 1f);
        internal static readonly Color Body = new Color(0.93f, 0.89f, 0.8f, 1f);
        internal static readonly Color Dim = new Color(0.72f, 0.64f, 0.52f, 1f);
        internal static readonly Color Orange = new Color(1f, 0.65f, 0.16f, 1f);
        /// <summary>
        /// Texture coordinates per sprite, computed once. A failure is cached as Rect.zero, so that
        /// sprite is skipped on later frames without another attempt. The cache is never cleared
        /// and gains one entry for each distinct sprite drawn.
        /// </summary>
        private static readonly Dictionary<Sprite, Rect> IconRects = new Dictionary<Sprite, Rect>();
        private static bool _ready;

        /// <summary>
        /// Loads on first access, independently of Ensure, and caches through the assignment inside
        /// the ternary. Unity's overloaded != treats a destroyed texture as null, so it would be
        /// loaded again.
        /// </summary>
        internal static Texture2D LockIcon => _lock != null ? _lock : _lock = Load("lock", new Color(0.9f, 0.7f, 0.3f, 1f));

        internal static void Ensure()
        {
            if (_ready) return;
            // The flag is set before Build runs, so if Build throws, later calls go straight to
            // FillMissing instead of retrying the build every frame.
            _ready = true;
            try { Build(); }
            catch (Exception e)
            {
                Plugin.Log.LogError("Could not build the HUD's Valheim look; using plain styles. " + e);
            }

            // Whatever Build did not reach falls back to the plain style, so the HUD always draws.
            FillMissing();
        }

        private static void FillMissing()
        {
            Label = Label ?? new GUIStyle(GUI.skin.label);
            Notice = Notice ?? new GUIStyle(GUI.skin.label);
            Small = Small ?? new GUIStyle(GUI.skin.label);
            Heading = Heading ?? new GUIStyle(GUI.skin.label);
            Title = Title ?? new GUIStyle(GUI.skin.label) { alignment = TextAnchor.MiddleCenter, fontSize = 28 };
            // With no separate fallback, TitleFallback aliases Title, so DrawTitle draws with the
            // same style whichever way its check goes.
            TitleFallback = TitleFallback ?? Title;
            Center = Center ?? new GUIStyle(GUI.skin.label) { alignment = TextAnchor.MiddleCenter };
            Wrap = Wrap ?? new GUIStyle(GUI.skin.label) { wordWrap = true };
            Plain = Plain ?? new GUIStyle(GUI.skin.label);
            PlainRight = PlainRight ?? new GUIStyle(GUI.skin.label) { alignment = TextAnchor.MiddleRight };
            PlainSmall = PlainSmall ?? new GUIStyle(GUI.skin.label) { fontSize = 14 };
            Button = Button ?? new GUIStyle(GUI.skin.button);
            TabOn = TabOn ?? new GUIStyle(GUI.skin.button) { fontStyle = FontStyle.Bold };
            Slot = Slot ?? new GUIStyle(GUI.skin.box);
            SlotOn = SlotOn ?? new GUIStyle(GUI.skin.box);
            Field = Field ?? new GUIStyle(GUI.skin.textField);
            Row = Row ?? new GUIStyle(GUI.skin.button);
            // The explicit != uses Unity's object comparison, which ?? would bypass.
            Skin = Skin != null ? Skin : GUI.skin;
        }

        private static void Build()
        {
            // Must come first, since every Make below reads _body or _title.
            FindFonts();

            _wood = Load("wood", new Color(0.42f, 0.29f, 0.19f, 1f));

            _stud = Load("stud", new Color(0.5f, 0.36f, 0.24f, 1f));

            // Prefers the title face, then the body face; if both are null the style falls back to
            // the default font.
            var font = _title != null ? _title : _body;
            Label = Make(GUI.skin.label, _body, 16, Body, TextAnchor.MiddleLeft);
            Notice = Make(GUI.skin.label, _body, 16, Gold, TextAnchor.MiddleLeft);
            Small = Make(GUI.skin.label, _body, 13, Dim, TextAnchor.MiddleLeft);
            Heading = Make(GUI.skin.label, _body, 20, Gold, TextAnchor.MiddleLeft);

            // Title may use the decorative face at 30, while TitleFallback always uses the body
            // face at 28 for titles that face cannot render.
            Title = Make(GUI.skin.label, font, 30, Gold, TextAnchor.MiddleCenter);
            TitleFallback = Make(GUI.skin.label, _body, 28, Gold, TextAnchor.MiddleCenter);
            Center = Make(GUI.skin.label, _body, 16, Body, TextAnchor.MiddleCenter);

            Plain = Make(GUI.skin.label, _body, 16, Color.white, TextAnchor.MiddleLeft);
            PlainRight = Make(GUI.skin.label, _body, 16, Color.white, TextAnchor.MiddleRight);
            PlainSmall = Make(GUI.skin.label, _body, 14, Color.white, TextAnchor.MiddleLeft);
            Wrap = Make(GUI.skin.label, _body, 16, Body, TextAnchor.UpperLeft);
            // Make always turns wrapping off, so Wrap has to switch it back on afterwards.
            Wrap.wordWrap = true;

            Button = Make(GUI.skin.button, _body, 16, Body, TextAnchor.MiddleCenter);
            Button.normal.background = Load("button", new Color(0.2f, 0.19f, 0.18f, 1f));
            Button.hover.background = Load("button_hover", new Color(0.3f, 0.28f, 0.24f, 1f));
            Button.active.background = Load("button_active", new Color(0.12f, 0.11f, 0.1f, 1f));
            // A keyboard-focused button keeps its resting background instead of taking the skin's
            // own focus look.
            Button.focused.background = Button.normal.background;
            Button.hover.textColor = GoldBright;
            Button.active.textColor = Gold;
            // The 12-pixel border keeps the texture's edges unstretched while only the middle
            // scales to the button's size.
            Button.border = new RectOffset(12, 12, 12, 12);
            Button.padding = new RectOffset(10, 10, 4, 4);
            // TabOn copies Button only after Button's textures are set, then shows the hover
            // background at rest, so a selected tab looks permanently highlighted.
            TabOn = new GUIStyle(Button);
            TabOn.normal.background = Button.hover.background;
            TabOn.normal.textColor = GoldBright;
            TabOn.focused.background = Button.hover.background;
            TabOn.focused.textColor = GoldBright;

            // Zero margin and padding leave the slot exactly where the caller's rect puts it;
            // SlotIcon does its own inset.
            Slot = new GUIStyle(GUI.skin.box) { border = new RectOffset(14, 14, 14, 14), margin = new RectOffset(0, 0, 0, 0), padding = new RectOffset(0, 0, 0, 0) };
            Slot.normal.background = Load("slot", new Color(0.28f, 0.19f, 0.12f, 0.9f));
            SlotOn = new GUIStyle(Slot);
            SlotOn.normal.background = Load("slot_selected", new Color(0.4f, 0.28f, 0.15f, 0.95f));
            Field = Make(GUI.skin.textField, _body, 16, Body, TextAnchor.MiddleLeft);
            Field.normal.background = Load("field", new Color(0.13f, 0.09f, 0.07f, 1f));
            Field.focused.background = Field.normal.background;
            Field.hover.background = Field.normal.background;
            Field.focused.textColor = GoldBright;
            Field.border = new RectOffset(14, 14, 14, 14);
            Field.padding = new RectOffset(10, 10, 4, 4);
            // Rows are transparent at rest and take a faint gold tint on hover (alpha 0.1) and a
            // stronger one while pressed (0.2).
            Row = new GUIStyle(GUI.skin.button) { border = new RectOffset(0, 0, 0, 0) };
            Row.normal.background = null;
            Row.hover.background = Flat(new Color(1f, 0.85f, 0.5f, 0.1f));
            Row.active.background = Flat(new Color(1f, 0.85f, 0.5f, 0.2f));
            Row.focused.background = null;

            BuildSkin();
        }

        internal static void Fill(Rect rect, Color color)
        {
            // Drawing only on Repaint skips the layout and input passes, where a texture draw
            // would have no visible effect.
            if (Event.current.type != EventType.Repaint) return;
            var previous = GUI.color;
            GUI.color = color;
            // The white texture tinted by GUI.color gives a solid block, and GUI.color is restored
            // afterwards so later draws are not tinted.
            GUI.DrawTexture(rect, Texture2D.whiteTexture);
            GUI.color = previous;
        }

        internal static void Border(Rect rect, Color color, float thickness = 2f)
        {
            // The four strips lie inside the rect and overlap at the corners. For a 100×50 rect
            // with thickness 2, the top strip spans y to y+2 and the bottom strip y+48 to y+50.
            Fill(new Rect(rect.x, rect.y, rect.width, thickness), color);
            Fill(new Rect(rect.x, rect.yMax - thickness, rect.width, thickness), color);
            Fill(new Rect(rect.x, rect.y, thickness, rect.height), color);
            Fill(new Rect(rect.xMax - thickness, rect.y, thickness, rect.height), color);
        }

        // The window's wooden housing: the wood stretched, layered borders and a stud in each corner.
        internal static void Frame(Rect rect)
        {
            if (Event.current.type != EventType.Repaint) return;
            // Falls back to the same brown that Load would use for missing wood.
            if (_wood != null) GUI.DrawTexture(rect, _wood, ScaleMode.StretchToFill);
            else Fill(rect, new Color(0.42f, 0.29f, 0.19f, 1f));
            // Nested rings from the outside in: 3 px near-black, 7 px dark brown from inset 3 to
            // 10, then single light and dark lines at insets 10 and 11. The studs are centred on
            // that inner line, 11 px in from each corner.
            Border(rect, new Color(0.05f, 0.03f, 0.02f, 1f), 3f);
            Border(Inset(rect, 3f), new Color(0.23f, 0.15f, 0.09f, 1f), 7f);
            Border(Inset(rect, 10f), new Color(0.59f, 0.42f, 0.27f, 1f), 1f);
            Border(Inset(rect, 11f), new Color(0.13f, 0.09f, 0.055f, 1f), 1f);
            DrawStud(rect.x + 11f, rect.y + 11f);
            DrawStud(rect.xMax - 11f, rect.y + 11f);
            DrawStud(rect.x + 11f, rect.yMax - 11f);
            DrawStud(rect.xMax - 11f, rect.yMax - 11f);
        }

        // A divider: a dark rule with a light line above it on each side, and a diamond
        // turned on its point over its middle.
        internal static void Divider(float left, float right, float y)
        {
            if (Event.current.type != EventType.Repaint) return;
            // Each side rule stops 14 px short of the middle to leave a gap for the diamond. With
            // left 0 and right 200, mid is 100 and the rules run 0–86 and 114–200.
            var mid = (left + right) / 2f;
            var dark = new Color(0.1f, 0.055f, 0.03f, 1f);
            var light = new Color(0.72f, 0.53f, 0.29f, 1f);
            Fill(new Rect(left, y, mid - 14f - left, 3f), dark);
            Fill(new Rect(left, y - 1f, mid - 14f - left, 1f), light);
            Fill(new Rect(mid + 14f, y, right - mid - 14f, 3f), dark);
            Fill(new Rect(mid + 14f, y - 1f, right - mid - 14f, 1f), light);
            var save = GUI.matrix;
            // The 10×10 and 8×8 squares are both centred on (mid, y+1), which is the pivot, so the
            // 45° rotation turns them in place into diamonds.
            GUIUtility.RotateAroundPivot(45f, new Vector2(mid, y + 1f));
            Fill(new Rect(mid - 5f, y - 4f, 10f, 10f), dark);
            Fill(new Rect(mid - 4f, y - 3f, 8f, 8f), light);
            // Restoring the matrix keeps the rotation from affecting anything drawn later.
            GUI.matrix = save;
        }

        // Text with a shadow: an offset copy in translucent black behind the lettering.
        internal static void Shadowed(Rect rect, string text, GUIStyle style)
        {
            var color = GUI.contentColor;
            // The shadow's alpha follows the current content alpha, so content at 0.5 gives a
            // shadow at 0.375. It is drawn first and offset by 1 and 1.5 px so the real text
            // covers most of it.
            GUI.contentColor = new Color(0f, 0f, 0f, 0.75f * color.a);
            GUI.Label(new Rect(rect.x + 1f, rect.y + 1.5f, rect.width, rect.height), text, style);
            GUI.contentColor = color;
            GUI.Label(rect, text, style);
        }

        // The title face is used only when it has every character of the title;
        // otherwise the fallback style draws it.
        internal static void DrawTitle(Rect rect, string text)
        {
            bool fits;
            // The result is cached per title string, and the cache is never cleared.
            if (!TitleFits.TryGetValue(text, out fits))
            {
                // Without a title font the check fails at once and the fallback style is used.
                // Spaces are exempt from the per-character test.
                fits = _title != null;
                for (var i = 0; fits && i < text.Length; i++) fits = text[i] == ' ' || _title.HasCharacter(text[i]);
                TitleFits[text] = fits;
            }

            Shadowed(rect, text, fits ? Title : TitleFallback);
        }

        internal static void SlotIcon(Rect rect, Sprite sprite)
        {
            GUI.Box(rect, GUIContent.none, Slot);
            // The icon is inset 3 px on each side, so a 48×48 slot shows a 42×42 icon.
            Icon(new Rect(rect.x + 3f, rect.y + 3f, rect.width - 6f, rect.height - 6f), sprite);
        }

        internal static void Icon(Rect rect, Sprite sprite)
        {
            if (sprite == null || sprite.texture == null || Event.current.type != EventType.Repaint) return;
            Rect coords;
            if (!IconRects.TryGetValue(sprite, out coords))
            {
                try
                {
                    var r = sprite.textureRect;
                    var texture = sprite.texture;
                    // Converts the sprite's pixel rect to 0–1 texture coordinates. A 64×64 sprite
                    // at (128, 0) in a 512×256 atlas gives (0.25, 0, 0.125, 0.25).
                    coords = new Rect(r.x / texture.width, r.y / texture.height, r.width / texture.width, r.height / texture.height);
                }
                catch (Exception) { coords = Rect.zero; }
                IconRects[sprite] = coords;
            }

            // A zero width means the coordinates could not be computed, so nothing is drawn.
            if (coords.width <= 0f) return;
            GUI.DrawTextureWithTexCoords(rect, sprite.texture, coords);
        }

        internal static Color WithAlpha(Color color, float alpha)
        {
            return new Color(color.r, color.g, color.b, alpha);
        }

        private static Rect Inset(Rect rect, float by)
        {
            // Shrinks the rect by the same amount on every side, so the width and height each lose
            // twice that amount.
            return new Rect(rect.x + by, rect.y + by, rect.width - 2f * by, rect.height - 2f * by);
        }

        private static void DrawStud(float x, float y)
        {
            if (_stud == null) return;
            // Draws a 16×16 stud centred on the given point.
            GUI.DrawTexture(new Rect(x - 8f, y - 8f, 16f, 16f), _stud);
        }

        private static GUIStyle Make(GUIStyle basis, Font font, int size, Color color, TextAnchor anchor)
        {
            // The same text colour goes into all four states, so hover and press never change the
            // text unless a caller overrides them. Rich text is off, so markup in the text shows
            // literally.
            return new GUIStyle(basis)
            {
                font = font,
                fontSize = size,
                alignment = anchor,
                wordWrap = false,
                clipping = TextClipping.Clip,
                richText = false,
                normal = { textColor = color },
                hover = { textColor = color },
                active = { textColor = color },
                focused = { textColor = color },
            };
        }

        // A copy of the current skin whose scrollbars use the HUD's textures and whose
        // scrollbar buttons draw nothing.
        private static void BuildSkin()
        {
            // Instantiate makes a copy, so GUI.skin itself is left untouched. HideAndDontSave
            // keeps the copy out of the scene and alive across scene loads.
            Skin = UnityEngine.Object.Instantiate(GUI.skin);
            Skin.hideFlags = HideFlags.HideAndDontSave;
            var track = Load("scroll_track", new Color(0.1f, 0.07f, 0.05f, 0.8f));
            var thumb = Load("scroll_thumb", new Color(0.6f, 0.43f, 0.21f, 1f));
            Skin.verticalScrollbar = Bar(Skin.verticalScrollbar, track, new RectOffset(5, 5, 5, 5));
            Skin.verticalScrollbarThumb = Bar(Skin.verticalScrollbarThumb, thumb, new RectOffset(5, 5, 6, 6));
            Skin.horizontalScrollbar = Bar(Skin.horizontalScrollbar, track, new RectOffset(5, 5, 5, 5));
            Skin.horizontalScrollbarThumb = Bar(Skin.horizontalScrollbarThumb, thumb, new RectOffset(6, 6, 5, 5));
            Skin.verticalScrollbarUpButton = Hidden(Skin.verticalScrollbarUpButton);
            Skin.verticalScrollbarDownButton = Hidden(Skin.verticalScrollbarDownButton);
            Skin.horizontalScrollbarLeftButton = Hidden(Skin.horizontalScrollbarLeftButton);
            Skin.horizontalScrollbarRightButton = Hidden(Skin.horizontalScrollbarRightButton);
        }

        private static GUIStyle Bar(GUIStyle basis, Texture2D texture, RectOffset border)
        {
            // Gives every state the same texture, so the scrollbar looks the same whether hovered,
            // pressed or focused. Margins, padding and overflow are zeroed so the bar fills its
            // rect.
            return new GUIStyle(basis) { border = border, margin = new RectOffset(0, 0, 0, 0), padding = new RectOffset(0, 0, 0, 0), overflow = new RectOffset(0, 0, 0, 0), normal = { background = texture }, hover = { background = texture }, active = { background = texture }, focused = { background = texture } };
        }

        private static GUIStyle Hidden(GUIStyle basis)
        {
            // Works on a copy, so the skin's original button style is left unchanged.
            return new GUIStyle(basis) { fixedWidth = 0f, fixedHeight = 0f, normal = { background = null }, hover = { background = null }, active = { background = null }, focused = { background = null } };
        }

        private static Texture2D Flat(Color color)
        {
            // A single pixel stretched over any rect gives a flat colour. Apply uploads the pixel,
            // and without it SetPixel would not show on screen.
            var texture = new Texture2D(1, 1, TextureFormat.RGBA32, false) { hideFlags = HideFlags.HideAndDontSave };
            texture.SetPixel(0, 0, color);
            texture.Apply();
            return texture;
        }

        private static Texture2D Load(string name, Color fallback)
        {
            try
            {
                string encoded;
                // A name missing from the table falls through to the flat colour without any log
                // message.
                if (HudTextures.Base64.TryGetValue(name, out encoded))
                {
                    // The 2×2 size is only a placeholder; LoadImage resizes the texture to the
                    // decoded image's dimensions.
                    var texture = new Texture2D(2, 2, TextureFormat.RGBA32, false) { hideFlags = HideFlags.HideAndDontSave };
                    if (ImageConversion.LoadImage(texture, Convert.FromBase64String(encoded)))
                    {
                        texture.filterMode = FilterMode.Bilinear;
                        // Clamping stops bilinear filtering from bleeding colour from the opposite
                        // edge across a stretched texture's border.
                        texture.wrapMode = TextureWrapMode.Clamp;
                        return texture;
                    }

                    // A texture that fails to decode is destroyed before the flat fallback is
                    // returned.
                    UnityEngine.Object.Destroy(texture);
                }
            }
            catch (Exception e)
            {
                Plugin.Log.LogWarning("HUD texture '" + name + "' could not be decoded (" + e.Message + "); using a flat colour.");
            }

            return Flat(fallback);
        }

        // Picks the game's Averia Serif face for text and its Norse face for titles,
        // logging every font the game has loaded.
        private static void FindFonts()
        {
            try
            {
                var fonts = Resources.FindObjectsOfTypeAll<Font>();
                var names = new System.Text.StringBuilder();
                // The list includes non-dynamic fonts, marked as static, even though Pick never
                // chooses them.
                foreach (var f in fonts) if (f != null) names.Append(f.name).Append(f.dynamic ? string.Empty : " (static)").Append("; ");

                // Text: a dynamic font whose name contains both "AveriaSerif" and "Regular",
                // otherwise any whose name contains "AveriaSerif".
                _body = Pick(fonts, "AveriaSerif", "Regular", null) ?? Pick(fonts, "AveriaSerif", null, null);
                // Title: a font named exactly "Norse", otherwise any whose name contains "Norse".
                _title = Pick(fonts, null, null, "Norse") ?? Pick(fonts, "Norse", null, null);
                Plugin.Log.LogInfo("HUD fonts: text = " + (_body != null ? _body.name : "default") + ", title = " + (_title != null ? _title.name : "default") + " (fonts in the game: " + names + ")");
            }
            catch (Exception e)
            {
                Plugin.Log.LogWarning("Could not look for the game's fonts (" + e.Message + "); the HUD uses the default font.");
            }
        }

        private static Font Pick(Font[] fonts, string contains, string and, string exact)
        {
            foreach (var f in fonts)
            {
                if (f == null || !f.dynamic) continue;
                var name = f.name;
                // If exact is given, only an exact, case-insensitive name match passes and
                // contains is ignored. Otherwise the name must contain contains and, when and is
                // set, also and.
                if (exact != null ? !string.Equals(name, exact, StringComparison.OrdinalIgnoreCase) : name.IndexOf(contains, StringComparison.OrdinalIgnoreCase) < 0 || and != null && name.IndexOf(and, StringComparison.OrdinalIgnoreCase) < 0) continue;

                // A font must also report both 'A' and 'a', so a matching name with no Latin
                // letters is skipped. The first font that passes, in FindObjectsOfTypeAll order,
                // is returned.
                if (f.HasCharacter('A') && f.HasCharacter('a')) return f;
            }

            return null;
        }
    }
}
