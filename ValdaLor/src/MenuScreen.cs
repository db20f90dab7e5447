using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace ValdaLor
{
    /// <summary>
    /// One screen of the menu system: a background, a list of items (a static page has none and
    /// shows its BodyText), and hints for the select and back buttons.
    /// </summary>
    public class MenuScreen
    {
        /// <summary>
        /// Left or right on a combo.
        /// </summary>
        public enum Selection
        {
            Left,
            Right
        }

        //the step of a volume combo
        private const float VolumeStep = 0.1f;

        private MenuSystem menuSystem;
        private SpriteFont font;
        private string title;
        private bool showSelectButton;
        private bool showBackButton;
        private string selectText;
        private Color buttonColor;
        private Texture2D background;
        private bool staticPage;
        private WindowState state = WindowState.Active;

        public List<MenuItem> itemList = new List<MenuItem>();
        //where the select (on a static page) and back buttons lead
        public MenuScreen NextScreen;
        public MenuScreen PreviousScreen;
        public int selectedItem;
        public string BodyText;
        public Color BaseColor = Color.Gray;
        public Color SelectedColor = Color.White;
        public float ScaleFont = 1f;
        //the body text and the first item start at (horizontalPosition, verticalPosition); each
        //further item is verticalOffsetValue lower; the button hints start at horiZontalOffsetValue
        public int horizontalPosition;
        public int verticalPosition;
        public int verticalOffsetValue;
        public int horiZontalOffsetValue;

        public bool isStaticPage
        {
            get { return staticPage; }
        }
        public WindowState windowState
        {
            get { return state; }
        }

        internal MenuScreen(MenuSystem menuSystem, SpriteFont font, string title, bool showSelectButton, bool showBackButton,
                            string selectText, Color buttonColor, Texture2D background, bool isStaticPage)
        {
            this.menuSystem = menuSystem;
            this.font = font;
            this.title = title;
            this.showSelectButton = showSelectButton;
            this.showBackButton = showBackButton;
            this.selectText = selectText;
            this.buttonColor = buttonColor;
            this.background = background;
            staticPage = isStaticPage;
        }

        internal SpriteFont Font
        {
            get { return font; }
        }
        internal MenuItem SelectedItem
        {
            get { return selectedItem >= 0 && selectedItem < itemList.Count ? itemList[selectedItem] : null; }
        }

        public void AddMenuItem(string name, MenuScreen screen)
        {
            Add(new MenuItem(name, screen, null, null));
        }
        public void AddMenuItem(string name, MenuScreen screen, MenuState menuState)
        {
            Add(new MenuItem(name, screen, menuState, null));
        }
        public void AddMenuItem(string name, MenuScreen screen, MenuState menuState, StateOfGame stateOfGame)
        {
            Add(new MenuItem(name, screen, menuState, stateOfGame));
        }
        private void Add(MenuItem item)
        {
            item.position = new Vector2(horizontalPosition, verticalPosition + itemList.Count * verticalOffsetValue);
            itemList.Add(item);
        }

        /// <summary>
        /// Readies the screen as it is shown: the first item selected, each combo showing its
        /// setting's current value, the high-score screen the table.
        /// </summary>
        public void WakeUp()
        {
            selectedItem = 0;
            foreach (MenuItem item in itemList)
                ShowCurrentValue(item);
            if (this == menuSystem.HighScoreScreen && GlobalVariablePool.KeyExists("HighScoreData"))
                BodyText = string.Join(Environment.NewLine, ((HighScoreData)GlobalVariablePool.GetValue("HighScoreData")).ToArray());
        }

        /// <summary>
        /// Changes the setting of a settings item one step: a volume by VolumeStep, an ON/OFF
        /// setting to the value left or right of the one shown.
        /// </summary>
        public void UpDateWithMenu(MenuItem item, Selection selection)
        {
            if (item.ComboItem == null || item.ComboItem.ComboItems.Count == 0)
                return;
            int step = selection == Selection.Right ? 1 : -1;
            switch (item.menuState)
            {
                case MenuState.BkSound_Volume:
                    MediaPlayer.Volume = MathHelper.Clamp(MediaPlayer.Volume + step * VolumeStep, 0f, 1f);
                    break;
                case MenuState.AudioEffect_Volume:
                    Sound.EffectsVolume = MathHelper.Clamp(Sound.EffectsVolume + step * VolumeStep, 0f, 1f);
                    break;
                default:
                    item.ComboItem.Step(step);
                    bool on = item.ComboItem.Value == "ON";
                    if (item.menuState == MenuState.BkSound_onOff)
                        MediaPlayer.IsMuted = !on;
                    else if (item.menuState == MenuState.AudioEffect_onOff)
                        Sound.EffectsOn = on;
                    else if (item.menuState == MenuState.InvertY_OnOff)
                        Engine.InvertY = on;
                    break;
            }
            ShowCurrentValue(item);
        }

        private void ShowCurrentValue(MenuItem item)
        {
            ComboItem combo = item.ComboItem;
            if (combo == null)
                return;
            switch (item.menuState)
            {
                case MenuState.BkSound_onOff: combo.Show(MediaPlayer.IsMuted ? "OFF" : "ON"); break;
                case MenuState.AudioEffect_onOff: combo.Show(Sound.EffectsOn ? "ON" : "OFF"); break;
                case MenuState.InvertY_OnOff: combo.Show(Engine.InvertY ? "ON" : "OFF"); break;
                case MenuState.BkSound_Volume: combo.level = MediaPlayer.Volume; break;
                case MenuState.AudioEffect_Volume: combo.level = Sound.EffectsVolume; break;
            }
        }

        /// <summary>
        /// Moves the selection up (-1) or down (+1), going round at the ends.
        /// </summary>
        internal void Move(int step)
        {
            if (itemList.Count > 0)
                selectedItem = (selectedItem + step + itemList.Count) % itemList.Count;
        }

        /// <summary>
        /// Blocked while the Guide is on screen.
        /// </summary>
        internal bool UpdateWindowState()
        {
            state = Guide.IsVisible ? WindowState.Block : WindowState.Active;
            return state == WindowState.Active;
        }

        internal void Draw()
        {
            Rectangle safeArea = Engine.SafeArea;
            if (background != null)
                Engine.SpriteBatch.Draw(background, Engine.GraphicsDevice.Viewport.Bounds, Color.White);
            if (font == null)
                return;
            if (!string.IsNullOrEmpty(title))
                Engine.SpriteBatch.DrawString(font, title, new Vector2(horizontalPosition, safeArea.Top), buttonColor);
            if (!string.IsNullOrEmpty(BodyText))
                Engine.SpriteBatch.DrawString(font, BodyText, new Vector2(horizontalPosition, verticalPosition), BaseColor,
                    0f, Vector2.Zero, ScaleFont, SpriteEffects.None, 0f);
            for (int i = 0; i < itemList.Count; i++)
            {
                bool selected = i == selectedItem;
                MenuItem item = itemList[i];
                item.Draw(font, selected, selected ? SelectedColor : BaseColor, ScaleFont);
                if (item.ComboItem != null)
                    item.ComboItem.Draw(font, item.position, selected, selected ? SelectedColor : BaseColor);
            }
            string buttons = (showSelectButton ? "A " + selectText + "   " : "") + (showBackButton ? "B back" : "");
            if (buttons.Length > 0)
                Engine.SpriteBatch.DrawString(font, buttons, new Vector2(horiZontalOffsetValue, safeArea.Bottom - font.LineSpacing), buttonColor);
        }
    }
}
