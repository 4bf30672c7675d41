/*
 * Drives three small XNACS1 games frame by frame through Playing, holding keys and then reading
 * back the drawn shapes, the top and bottom status lines and the counts Playing keeps by name. The
 * last game lays 18 ten-unit colour strips across the world and colours the circle under the
 * chameleon by the strip it stands in.
 */
extern alias Simple023;
extern alias Switch027;
extern alias Switch028;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Switch028::SwitchAndMod_Program;
using XNACS1Lib;
using Xunit;

namespace Tests
{
    public class SimpleAndSwitchTests
    {
        [Fact]
        public void LeftStickMovesTheCircleInsideTheWorld()
        {
            using Playing play = new Playing(new Simple023::SimpleXNA.Game1());
            // Shapes are found by type rather than by field name: the only circle in this game is
            // the one that moves.
            XNACS1Circle circle = play.Drawn.OfType<XNACS1Circle>().Single();
            play.Frames(2, Keys.I);
            play.Frames(2, Keys.J);
            Assert.Equal(new Vector2(3, 7), circle.Center);
            Assert.Equal("Circle drawn at: {X:3 Y:7}", play.Bottom);
            Assert.Equal("i-up m-down j-left k-right", play.Top);
            Assert.Equal(0, play.Count("bound"));

            // One more upward frame reaches the clamp one unit below the world's top, and bound is
            // counted exactly once.
            play.Frame(Keys.I);
            Assert.Equal(1, play.Count("bound"));
            Assert.Equal(play.World.WorldMax.Y - 1, circle.CenterY);
            // Five left frames from x=3 leave x at 1, so the left side is also clamped one unit
            // inside the edge.
            play.Frames(5, Keys.J);
            Assert.Equal(1, circle.CenterX);
            play.Frame(Keys.Escape);
            Assert.True(play.Exited);
        }

        [Fact]
        public void TriggersMoveAndTurnTheChameleonOverTheTwoHalves()
        {
            using Playing play = new Playing(new Switch027::SwitchAndMod_Guide_Program.SwitchAndMod_Guide());
            // The chameleon is the only textured rectangle; the platform circle follows its
            // centre.
            XNACS1Rectangle chameleon = play.Drawn.OfType<XNACS1Rectangle>().Single(p => p.Texture != null);
            XNACS1Circle platform = play.Drawn.OfType<XNACS1Circle>().Single();
            play.Frame();
            Assert.Equal(Color.LightBlue, platform.CenterColor);

            // Six right frames reach x=11, turn the texture to face right, switch the platform to
            // pink and count zoom once per frame.
            play.Frames(6, Keys.E);
            Assert.Equal(11, chameleon.CenterX);
            Assert.Equal("r_chameleon", chameleon.Texture);
            Assert.Equal(Color.Pink, platform.CenterColor);
            Assert.Equal(chameleon.Center, platform.Center);
            Assert.Equal(6, play.Count("zoom"));

            play.Frames(2, Keys.Q);
            Assert.Equal("l_chameleon", chameleon.Texture);
            Assert.Equal(Color.LightBlue, platform.CenterColor);
            // Thirty more right frames are enough to reach the clamp, 1.5 short of x=20.
            play.Frames(30, Keys.E);
            Assert.Equal(20 - 1.5f, chameleon.CenterX);
            Assert.StartsWith("ChameleonBase Position:{X:18.5 Y:6}", play.Top);
        }

        static readonly Color[] Seven = { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo, Color.Violet };

        [Fact]
        public void StripsRepeatSevenColoursAcrossTheWorld()
        {
            using Playing play = new Playing(new SwitchAndMod());
            // Strips are picked out by their width of 10 and sorted by x, so index i is strip i.
            XNACS1Rectangle[] strips = play.Drawn.OfType<XNACS1Rectangle>().Where(p => p.Width == 10).OrderBy(p => p.CenterX).ToArray();

            Assert.Equal(18, strips.Length);
            for (int i = 0; i < strips.Length; i++)
            {
                Assert.Equal(5 + 10 * i, strips[i].CenterX);
                Assert.Equal(play.World.WorldMax.Y, strips[i].Height);
                Assert.Equal(strips[i % 7].CenterColor, strips[i].CenterColor);
            }
            Assert.Equal(7, strips.Select(s => s.CenterColor).Distinct().Count());
        }

        [Fact]
        public void ChameleonMovesOnEveryControlAndItsBaseTakesTheStripColour()
        {
            using Playing play = new Playing(new SwitchAndMod());
            XNACS1Rectangle chameleon = play.Drawn.OfType<XNACS1Rectangle>().Single(p => p.Texture != null);
            XNACS1Circle platform = play.Drawn.OfType<XNACS1Circle>().Single();
            // Each of the four right controls moves one unit from 85, and 89 lies between 80 and
            // 90.
            foreach (Keys right in new[] { Keys.K, Keys.Right, Keys.H, Keys.E })
                play.Frame(right);
            Assert.Equal(85 + 4, chameleon.CenterX);
            Assert.Equal("r_chameleon", chameleon.Texture);
            Assert.Equal(Color.Orange, platform.OutsideColor);   // strip 8, the second colour again
            Assert.Equal("Circle Position:{X:89 Y:47.8125}   Center Color:" + Color.Orange, play.Top);

            // Five left controls bring it to 84, still in strip 8; the next five Q frames reach
            // 79.
            foreach (Keys left in new[] { Keys.J, Keys.Left, Keys.F, Keys.Q, Keys.Q })
                play.Frame(left);
            Assert.Equal(84, chameleon.CenterX);
            Assert.Equal("l_chameleon", chameleon.Texture);
            Assert.Equal(Color.Orange, platform.OutsideColor);
            play.Frames(5, Keys.Q);
            Assert.Equal(Color.Red, platform.OutsideColor);   // strip 7
            // Fourteen moves in total (4 + 5 + 5) give fourteen zoom counts.
            Assert.Equal(14, play.Count("zoom"));
            Assert.Equal(chameleon.Center, platform.Center);

            // Rightward movement stops at 162.5, 7.5 short of x=170.
            play.Frames(200, Keys.E);
            Assert.Equal(170 - 7.5f, chameleon.CenterX);
        }

        [Fact]
        public void ColourIndexIsTheStripNumberWrappedAtSeven()
        {
            BackgroundStrip strips = new BackgroundStrip();
            float[] starts = { 0, 10, 20, 30, 40, 50, 60 };
            for (int i = 0; i < 7; i++)
            {
                // A position maps to its strip number wrapped at 7: both ends of a strip and the
                // point 70 further on share a colour, and 169.9 lies in strip 16, where 16 mod 7 =
                // 2 picks the third colour.
                Assert.Equal(Seven[i], strips.GetColor(starts[i]));
                Assert.Equal(Seven[i], strips.GetColor(starts[i] + 9.9f));
                Assert.Equal(Seven[i], strips.GetColor(starts[i] + 70));
            }
            Assert.Equal(Seven[16 % 7], strips.GetColor(169.9f));
        }
    }
}
