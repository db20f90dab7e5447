using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValdaLor
{
    /// <summary>
    /// The values of a setting, drawn beside its menu item. A combo of several values (ON/OFF)
    /// shows the one selected; a combo of one value (a volume) shows the level as the part of that
    /// value's texture drawn over backTexture.
    /// </summary>
    public class ComboItem
    {
        private List<MenuItem> comboItems = new List<MenuItem>();
        private int selectedIndex;
        //the volume shown, 0 to 1
        internal float level = 1f;

        public Texture2D backTexture;
        //where the combo is drawn, from its item's position
        public int horizontalOffset;
        public int verticalOffset;

        public List<MenuItem> ComboItems
        {
            get { return comboItems; }
        }

        public void AddMenuItem(string name, MenuScreen screen)
        {
            comboItems.Add(new MenuItem(name, screen, null, null));
        }

        /// <summary>
        /// The name of the value shown.
        /// </summary>
        internal string Value
        {
            get { return comboItems[selectedIndex].name; }
        }
        /// <summary>
        /// Moves to the next (+1) or previous (-1) value, stopping at the ends.
        /// </summary>
        internal void Step(int step)
        {
            selectedIndex = MathHelper.Clamp(selectedIndex + step, 0, comboItems.Count - 1);
        }
        /// <summary>
        /// Shows the value of that name, if the combo has one.
        /// </summary>
        internal void Show(string name)
        {
            int index = comboItems.FindIndex(c => c.name == name);
            if (index >= 0)
                selectedIndex = index;
        }

        internal void Draw(SpriteFont font, Vector2 itemPosition, bool selected, Color color)
        {
            if (comboItems.Count == 0)
                return;
            MenuItem shown = comboItems[selectedIndex];
            Texture2D texture = selected && shown.selTexture != null ? shown.selTexture : shown.texture;
            Vector2 at = itemPosition + new Vector2(horizontalOffset, verticalOffset);
            if (texture == null)
            {
                if (font != null)
                    Engine.SpriteBatch.DrawString(font, shown.name, at, color);
                return;
            }
            Vector2 origin = new Vector2(0, texture.Height / 2f);
            if (backTexture == null)
            {
                Engine.SpriteBatch.Draw(texture, at, null, Color.White, 0f, origin, 1f, SpriteEffects.None, 0f);
                return;
            }
            Engine.SpriteBatch.Draw(backTexture, at, null, Color.DimGray, 0f, new Vector2(0, backTexture.Height / 2f), 1f, SpriteEffects.None, 0f);
            Rectangle part = new Rectangle(0, 0, (int)(texture.Width * level), texture.Height);
            Engine.SpriteBatch.Draw(texture, at, part, Color.White, 0f, origin, 1f, SpriteEffects.None, 0f);
        }
    }
}
