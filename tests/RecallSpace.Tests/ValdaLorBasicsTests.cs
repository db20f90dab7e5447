/*
 * Covers the engine's small shared helpers: the service container, the angle helpers, enum
 * listing, the time counters driven by Engine.Update, the random helpers and the high score
 * table's text forms.
 */
using System;
using Microsoft.Xna.Framework;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    public class ValdaLorBasicsTests
    {
        [Fact]
        public void ServiceContainerHoldsOneProviderPerType()
        {
            YServiceContainer services = new YServiceContainer();
            Camera camera = new Camera(Vector3.One, Vector3.Zero);
            services.AddService(typeof(Camera), camera);

            Assert.Same(camera, services.GetService(typeof(Camera)));
            Assert.Same(camera, services.GetService<Camera>());
            Assert.True(services.ContainsService(typeof(Camera)));
            // Registering a second provider for a type already held throws, and asking for a type
            // that was never added also throws.
            Assert.Throws<Exception>(() => services.AddService(typeof(Camera), camera));
            Assert.Throws<Exception>(() => services.GetService<FontManager>());

            services.RemoveService(typeof(Camera));
            Assert.False(services.ContainsService(typeof(Camera)));
        }

        [Fact]
        public void AnglesWrapIntoMinusPiToPiAndPointAtTheTarget()
        {
            // 3.5π wraps to −0.5π by taking off 4π, and −1.5π wraps to 0.5π by adding 2π;
            // comparisons use four decimal places because the results are floats.
            Assert.Equal(-0.5f * MathHelper.Pi, Util.WrapAngle(3.5f * MathHelper.Pi), 4);
            Assert.Equal(0.5f * MathHelper.Pi, Util.WrapAngle(-1.5f * MathHelper.Pi), 4);

            Vector3 angle = Util.AngleTo(Vector3.Zero, new Vector3(1, 1, 0));
            Assert.Equal(MathHelper.PiOver4, angle.X, 4);
            Assert.Equal(-MathHelper.PiOver2, angle.Y, 4);
        }

        [Fact]
        public void EnumValuesAreListedInOrderAndANonEnumIsRefused()
        {
            // Values come back in declaration order, while a value type that is not an enum, such
            // as int, throws ArgumentException.
            Assert.Equal(new[] { LevelStates.STARTSCREEN, LevelStates.GAMEPLAYSCREEN, LevelStates.ENDSCREEN, LevelStates.LEVELINCOMPLETE },
                Util.GetEnumValues<LevelStates>());
            Assert.Throws<ArgumentException>(() => Util.GetEnumValues<int>());
        }

        [Fact]
        public void BothTimeCountersShareOneStartTime()
        {
            // Clearing the flag makes the next check take the current engine time as its start, so
            // the first check at 10 s has seen no time pass and returns false.
            Util.TimeFlagStart = false;
            Engine.Update(new GameTime(TimeSpan.FromSeconds(10), TimeSpan.Zero));
            Assert.False(Util.CheckTimeCounter(2f));

            Engine.Update(new GameTime(TimeSpan.FromSeconds(12), TimeSpan.Zero));
            Assert.True(Util.CheckTimeCounter(2f));
            // The value counter uses the same 10 s start: at 12 s, 2 s have passed, so 5 s leaves
            // 3.
            Assert.Equal(3f, Util.CheckTimeCounterValue(5f));
        }

        [Fact]
        public void RandomValuesStayWithinTheirBounds()
        {
            for (int i = 0; i < 200; i++)
            {
                // The test accepts only 3 or 4 from GetRandomInt(3, 5), whereas for the vector
                // each bound itself is accepted.
                Assert.InRange(RandomVarClass.GetRandomInt(3, 5), 3, 4);
                Vector3 v = RandomVarClass.GetRandomVector3(Vector3.Zero, new Vector3(1, 2, 3));
                Assert.True(v.X <= 1 && v.Y <= 2 && v.Z <= 3 && v.X >= 0 && v.Y >= 0 && v.Z >= 0);
            }
            Assert.True(RandomVarClass.GetUniqueName().Length >= 16);
        }

        [Fact]
        public void AFilledTableListsOnlyItsNamedRows()
        {
            // Rows 0 and 2 are filled and row 1 is left without a name, so both text forms skip
            // it. ToString adds a Level prefix and a difficulty, which reads Easy on rows where
            // none was set.
            HighScoreData table = new HighScoreData(3);
            table.PlayerName[0] = "Ann"; table.Score[0] = 300; table.Level[0] = 2;
            table.PlayerName[2] = "Bob"; table.Score[2] = 100; table.Level[2] = 1;

            Assert.Equal(new[] { "Ann 300 2", "Bob 100 1" }, table.ToArray());
            Assert.Equal("Ann 300 Level2 Easy" + Environment.NewLine + "Bob 100 Level1 Easy" + Environment.NewLine, table.ToString());
        }
    }
}
