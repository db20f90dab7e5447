using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValdaLor
{
    /// <summary>
    /// An entry of a menu screen, or a value of a combo. Chosen, it sets its MenuState and
    /// StateOfGame (when given) and leads to its screen (when given).
    /// </summary>
    public class MenuItem
    {
        internal string name;
        internal MenuScreen screen;
        internal MenuState? menuState;
        internal StateOfGame? stateOfGame;
        private ComboItem comboItem;

        public Texture2D texture;
        public Texture2D selTexture;
        //drawn instead of the other textures while the item is locked
        public Texture2D lockTex;
        //the centre of the item on screen
        public Vector2 position;
        //a locked item can be selected but not chosen
        public bool isLocked;

        /// <summary>
        /// The values shown beside the item, changed with left and right; null until AddComboItems.
        /// </summary>
        public ComboItem ComboItem
        {
            get { return comboItem; }
        }

        internal MenuItem(string name, MenuScreen screen, MenuState? menuState, StateOfGame? stateOfGame)
        {
            this.name = name;
            this.screen = screen;
            this.menuState = menuState;
            this.stateOfGame = stateOfGame;
        }

        public void AddComboItems()
        {
            comboItem = new ComboItem();
        }

        /// <summary>
        /// Draws the item's texture centred on its position, or its name when it has none.
        /// </summary>
        internal void Draw(SpriteFont font, bool selected, Color color, float scale)
        {
            Texture2D shown = isLocked && lockTex != null ? lockTex : (selected && selTexture != null ? selTexture : texture);
            if (shown != null)
                Engine.SpriteBatch.Draw(shown, position, null, Color.White, 0f,
                    new Vector2(shown.Width, shown.Height) / 2f, 1f, SpriteEffects.None, 0f);
            else if (font != null)
                Engine.SpriteBatch.DrawString(font, name, position, color, 0f,
                    font.MeasureString(name) / 2f, scale, SpriteEffects.None, 0f);
        }
    }
}
