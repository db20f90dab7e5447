using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace ValdaLor
{
    /// <summary>
    /// The game's fonts by name.
    /// </summary>
    public class FontManager
    {
        private Dictionary<string, SpriteFont> fonts = new Dictionary<string, SpriteFont>();

        /// <summary>
        /// The font given is kept under "Default".
        /// </summary>
        public FontManager(ref SpriteFont defaultFont)
        {
            fonts["Default"] = defaultFont;
        }
        public void Add(string name, ref SpriteFont font)
        {
            fonts[name] = font;
        }
        /// <summary>
        /// Null when no font has that name.
        /// </summary>
        public SpriteFont GetFont(string name)
        {
            SpriteFont font;
            fonts.TryGetValue(name, out font);
            return font;
        }
    }
}
