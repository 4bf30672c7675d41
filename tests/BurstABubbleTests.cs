/*
 * Plays the BurstABubble games of parts 003 and 013 through the same theories, and part 012's
 * guide game through two facts. Bubbles are found as untextured circles, the launch bar as the
 * rectangle with an empty texture, and the bubble count by parsing the bottom line. A throws a
 * rock, B launches a firework, K changes the launch velocity, Enter restarts and Escape exits.
 */
extern alias Bubble003;
extern alias Bubble012;
extern alias Bubble013;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace Tests
{
    public class BurstABubbleTests
    {
        public static TheoryData<string> Parts = new TheoryData<string> { "003", "013" };

        static XNACS1Base Game(string part)
        {
            // Any part other than "003" gets part 013's game.
            return part == "003" ? new Bubble003::BurstABubble_Program.BurstABubble() : new Bubble013::BurstABubble_Program.BurstABubble();
        }

        static XNACS1Circle[] Bubbles(Playing play)
        {
            return play.Drawn.OfType<XNACS1Circle>().Where(p => p.Texture == null).ToArray();
        }

        static int BubblesLeft(Playing play)
        {
            // Reads the digits between "Total Bubbles left=" at the start of the line and the next
            // space.
            return int.Parse(Regex.Match(play.Bottom, @"^Total Bubbles left=(\d+) ").Groups[1].Value);
        }

        static XNACS1Rectangle Bar(Playing play)
        {
            return play.Drawn.OfType<XNACS1Rectangle>().Single(p => p.Texture == "");
        }

        [Theory, MemberData(nameof(Parts))]
        public void RockFallsUnderGravityBurstingTheBubblesItMeetsAndLeaves(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Press(Keys.A);
            Assert.Equal(1, play.Count("Shooting"));
            XNACS1Primitive rock = play.Drawn.Single(p => p.Texture == "rock");
            Vector2 before = rock.Center;
            play.Frame();
            Vector2 step = rock.Center - before;
            play.Frame();
            // The two steps share the same x, and y drops 0.005 more on the second, which is the
            // gravity per frame.
            Assert.Equal(step.X, rock.CenterX - before.X - step.X, 4);
            Assert.Equal(step.Y - 0.005f, rock.CenterY - before.Y - step.Y, 4);   // gravity

            // Runs up to 400 frames, until the rock leaves the drawn set.
            for (int i = 0; i < 400 && play.Drawn.Contains(rock); i++)
                play.Frame();

            Assert.DoesNotContain(rock, play.Drawn);
            int burst = play.Count("BubbleBurst");
            // Some but not all of the 40 bubbles burst, and the burst count, the text and the
            // circles left must agree.
            Assert.InRange(burst, 1, 39);
            Assert.Equal("Total Bubbles left=" + (40 - burst) + "   Total # of Rocks Thrown=1   Total # of Fireworks Launched=0", play.Bottom);
            Assert.Equal(40 - burst, Bubbles(play).Length);
        }

        [Theory, MemberData(nameof(Parts))]
        public void FireworkFliesThenBurstsNearTheEndOfItsLifeAndIsDropped(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Press(Keys.B);   // its first two updates
            XNACS1Circle firework = play.Drawn.OfType<XNACS1Circle>().Single(p => p.Texture == "explosion");
            // Each update moves the firework 0.55 on both axes, so two updates put it at (1.1,
            // 1.1).
            Assert.Equal(new Vector2(2 * 0.55f), firework.Center);
            play.Frames(88);
            // After 90 updates it is at x 49.5 with radius 1. The next frame sets the radius to 10
            // without moving it, and ten frames after that it is gone.
            Assert.Equal(1, firework.Radius);
            Assert.Equal(90 * 0.55f, firework.CenterX, 3);
            play.Frame();
            Assert.Equal(10, firework.Radius);
            Assert.Equal(90 * 0.55f, firework.CenterX, 3);
            play.Frames(9);
            Assert.Contains(firework, play.Drawn);
            play.Frame();

            Assert.DoesNotContain(firework, play.Drawn);
            Assert.EndsWith("Total # of Rocks Thrown=0   Total # of Fireworks Launched=1", play.Bottom);
            // Bubbles left must match the number of burst cues, however many the burst reached.
            Assert.Equal(40 - play.Count("BubbleBurst"), BubblesLeft(play));
        }

        [Theory, MemberData(nameof(Parts))]
        public void LeftStickChangesTheLaunchVelocityOnTheBar(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Frame();
            // The bar runs from (0.1, 0.1) to the velocity end, which starts at (7.5, 7.5), so its
            // centre is the midpoint (3.8, 3.8).
            Playing.Near(new Vector2(7.5f + 0.1f) / 2, Bar(play).Center);
            play.Frames(10, Keys.K);
            // Ten frames of K move the end's x from 7.5 to 15, 0.75 a frame; the bar is then as
            // long as (14.9, 7.4), about 16.64.
            Playing.Near(new Vector2(15 + 0.1f, 7.5f + 0.1f) / 2, Bar(play).Center);
            Assert.Equal(new Vector2(15 - 0.1f, 7.5f - 0.1f).Length(), Bar(play).Width, 3);

            play.Press(Keys.A);
            XNACS1Primitive rock = play.Drawn.Single(p => p.Texture == "rock");
            Vector2 before = rock.Center;
            play.Frame();
            // The thrown rock's first step in x is 1.2.
            Assert.Equal(1.2f * 1.0f, rock.CenterX - before.X, 3);
        }

        [Theory, MemberData(nameof(Parts))]
        public void StartPutsBackTheFortyBubblesAndTheVelocity(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Press(Keys.A);
            // Holding K while the rock flies changes the velocity as bubbles burst, and Enter must
            // undo both.
            play.Frames(200, Keys.K);
            Assert.True(BubblesLeft(play) < 40);

            play.Press(Keys.Enter);

            Assert.Equal(40, BubblesLeft(play));
            Assert.Equal(40, Bubbles(play).Length);
            Playing.Near(new Vector2(7.5f + 0.1f) / 2, Bar(play).Center);
            play.Frame(Keys.Escape);
            Assert.True(play.Exited);
        }

        [Fact]
        public void LogoBoxDropsAndStartsAgainAtFiftyFromTheBottom()
        {
            using Playing play = new Playing(new Bubble012::BurstABubble_Guide_Program.BurstABubble_Guide());
            XNACS1Primitive box = play.Drawn.Single(p => p.Texture == "uwb_logo");
            play.Frames(10);
            // The logo box falls 0.12 a frame from 50, so after 10 frames it is at 48.8, and the
            // bottom line shows its centre.
            Assert.Equal(50 - 10 * 0.12f, box.CenterY, 3);
            Assert.Equal("Rectangle Positions:" + box.Center, play.Bottom);

            // By the first bubble burst the box is back at 50, and exactly one burst has played.
            Assert.True(play.Until("BubbleBurst", 500, () => new Keys[0]));
            Assert.Equal(50, box.CenterY);
            Assert.InRange(play.Count("BubbleBurst"), 1, 1);
        }

        [Fact]
        public void ShotAimedByTheStickBouncesOffTheWallsAndComesToRest()
        {
            using Playing play = new Playing(new Bubble012::BurstABubble_Guide_Program.BurstABubble_Guide());
            XNACS1Rectangle aim = play.Drawn.OfType<XNACS1Rectangle>().Single(p => p.Texture == "");
            XNACS1Circle shot = play.Drawn.OfType<XNACS1Circle>().Single();
            play.Frames(10, Keys.K);
            Playing.Near(new Vector2(20, 15) / 2, aim.Center);   // five times the aim (4, 3), from the corner
            // The aim bar is as long as (20, 15), which is 25.
            Assert.Equal(25, aim.Width, 3);

            play.Press(Keys.A);
            Assert.Equal(1, play.Count("Shooting"));
            Assert.StartsWith("Shot Position:", play.Top);
            float highest = 0;
            // Frames run until the top line shows zero velocity, up to 3000, while tracking the
            // highest point the shot reached.
            for (int i = 0; i < 3000 && !play.Top.EndsWith("ShotV:{X:0 Y:0}"); i++)
            {
                play.Frame();
                highest = System.Math.Max(highest, shot.CenterY);
            }

            // The shot rose above 30, came to rest at height 2 exactly and then stays put for 30
            // frames.
            Assert.True(highest > 30);
            Assert.Equal(2, shot.CenterY);
            Assert.Equal("Shot Position:" + shot.Center + " ShotV:{X:0 Y:0}", play.Top);
            Vector2 rest = shot.Center;
            play.Frames(30);
            Assert.Equal(rest, shot.Center);
        }
    }
}
