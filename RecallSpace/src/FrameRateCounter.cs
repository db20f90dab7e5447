/*
 * Shows frames per second as "fps: N" text, where N is the number of Draw calls during the last
 * full second. Update adds elapsed game time and, once more than a second has built up, publishes
 * the count and starts a new one. Draw adds one to the count and draws the text at (160, 300) when
 * the "FPSFont" font was found.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ValdaLor;

public class FrameRateCounter : Component
{
    SpriteBatch spriteBatch;
    SpriteFont spriteFont;
    int frameRate = 0;
    int frameCounter = 0;
    TimeSpan elapsedTime = TimeSpan.Zero;
    public FrameRateCounter()
    {
        spriteBatch = ValdaLor.Engine.SpriteBatch;
        spriteFont = ValdaLor.Engine.Services.GetService<ValdaLor.FontManager>().GetFont("FPSFont");
    }
    public FrameRateCounter(GameScreen parent)
        : base(parent)
    {
        spriteBatch = ValdaLor.Engine.SpriteBatch;
        spriteFont = ValdaLor.Engine.Services.GetService<ValdaLor.FontManager>().GetFont("FPSFont");

    }

    public override void Update()
    {
        elapsedTime += ValdaLor.Engine.GameTime.ElapsedGameTime;
        // Only one second is subtracted, so the remainder carries over: 0.99 s plus a 0.03 s frame
        // gives 1.02 s, which publishes the count and leaves 0.02 s toward the next second.
        if (elapsedTime > TimeSpan.FromSeconds(1))
        {
            elapsedTime -= TimeSpan.FromSeconds(1);
            frameRate = frameCounter;
            frameCounter = 0;
        }
    }

    public void AssignParents(params GameScreen[] parents)
    {
        for (int i = 0; i < parents.Length; i++)
        {
            // The Contains check keeps the counter from being added twice to the same screen.
            if (!parents[i].components.Contains(this))
            {
                parents[i].components.Add(this);
            }
        }
    }

    public void Draw()
    {
        frameCounter++;
        var fps = string.Format("fps: {0}", frameRate);
        if (spriteFont != null)
        {
            ValdaLor.Engine.SpriteBatch.DrawString(spriteFont, fps, new Vector2(160f,300f), Color.White);

        }
    }

}
