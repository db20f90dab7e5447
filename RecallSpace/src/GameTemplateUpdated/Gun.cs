using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A player weapon: its body and scene object, its pool of bullets, its firing settings,
    /// its ammunition and what the shop shows and charges for it.
    /// </summary>
    public class Gun : SunburnObject
    {
        /// <summary>
        /// Fire takes the first inactive bullet from here; MoveBullet retires it again.
        /// </summary>
        public List<Bullet> lstbullet = new List<Bullet>();
        public float bulletSpeed;
        public float fireInterVal;
        public bool isAutomatic;
        public bool isfired;
        public string soundName;

        /// <summary>
        /// Rounds loaded. A gun comes loaded, since firing needs this above zero and only a reload
        /// (which waits for an empty clip) sets it; the reload refills it from totalmags.
        /// </summary>
        public int totalbullets = 6;
        public int totalmags;

        //shop
        public string WeaponName;
        public string Info;
        public int GunPrice;
        public int AmmunoPrice;
        public int noOfAmmunoBox;
        public int noOfRoundsPerBox;
        public bool IsBought;
        public bool isSelected;
        public Texture2D texture;
        public Texture2D tabTexture;
        public Texture2D armtab;
        public Texture2D ammunoTex;
        public Vector2 pos;
    }
}
