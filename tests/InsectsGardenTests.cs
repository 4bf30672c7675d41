/*
 * Tests two builds of the insect garden game: 016 through play alone, and 017 through play and by
 * calling its InsectCollection directly. Helpers find the net and the current insect among the
 * drawn primitives by texture, and choose stick keys that move the net's opening toward a point or
 * away from it. The play-driven tests wait on the "netted" and "squirt" counts and parse the
 * status lines for the countdown. They then check how counts, scores and statuses change after
 * catches and after timeouts.
 */
extern alias Insects016;
extern alias Insects017;
using System;
using System.Linq;
using Insects017::InsectsGarden_Program;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace Tests
{
    public class InsectsGardenTests
    {
        static XNACS1Primitive Net(Playing play)
        {
            // The net is drawn with one of two textures depending on which way it faces, so both
            // are matched.
            return play.Drawn.Single(p => p.Texture == "lnet" || p.Texture == "rnet");
        }

        static XNACS1Primitive Insect(Playing play)
        {
            // The match ignores case here, while the 017 helper below matches "Insect" with its
            // capital.
            return play.Drawn.Single(p => p.Texture != null && p.Texture.StartsWith("insect", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The left stick toward a point (or away from it) for the net's opening, 1.8 above its centre.</summary>
        static Keys[] Toward(Playing play, Vector2 point, int sign = 1)
        {
            // A sign of −1 reverses the direction, so the same helper moves the net away from the
            // point.
            Vector2 d = sign * (point - Net(play).Center - new Vector2(0, 1.8f));
            Keys[] keys = new Keys[0];
            // The 0.3 dead zone keeps the net from dithering around the point. Both axes can be
            // pressed at once for a diagonal move.
            if (Math.Abs(d.X) > 0.3f)
                keys = keys.Append(d.X > 0 ? Keys.K : Keys.J).ToArray();
            if (Math.Abs(d.Y) > 0.3f)
                keys = keys.Append(d.Y > 0 ? Keys.I : Keys.M).ToArray();
            return keys;
        }

        [Fact]
        public void NetFollowsTheStickAndFacesItsWay()
        {
            using Playing play = new Playing(new Insects016::InsectsGarden_Program.InsectsGarden());
            Assert.Equal(23, play.Drawn.Count(p => p.Texture != null && p.Texture.StartsWith("flower")));
            XNACS1Primitive net = Net(play);
            Vector2 start = net.Center;

            // Four frames of K move the net 2 units, which is 0.5 a frame, and turn it to face
            // right.
            play.Frames(4, Keys.K);
            Assert.Equal("rnet", net.Texture);
            Assert.Equal(start.X + 2, net.CenterX, 3);
            play.Frames(2, Keys.J, Keys.I);
            Assert.Equal("lnet", net.Texture);
            // The diagonal is normalised: two frames at 0.5 move x back by 2 × 0.5 × √0.5 ≈ 0.707,
            // not by the full 1.
            Assert.Equal(start.X + 2 - 2 * 0.5f * MathF.Sqrt(0.5f), net.CenterX, 3);
            play.Frames(200, Keys.K);
            // Two hundred frames right would pass the edge, so this shows the net is held inside
            // the world.
            Assert.Equal(play.World.WorldMax.X, net.MaxBound.X, 3);
        }

        [Fact]
        public void TouchedInsectIsCountedAndReplaced()
        {
            using Playing play = new Playing(new Insects016::InsectsGarden_Program.InsectsGarden());
            play.Frame();
            // The first frame brings out the first insect, recorded as one squirt.
            Assert.Equal(1, play.Count("squirt"));
            XNACS1Primitive insect = Insect(play);

            // The insect is looked up again on each frame, so the net follows it as it moves.
            Assert.True(play.Until("netted", 500, () => Toward(play, Insect(play).Center)));

            Assert.StartsWith("Number of insects touched:1  Insect Timer: ", play.Bottom);
            Assert.Equal(2, play.Count("squirt"));
            // The old primitive is gone from the drawn set and a different one has taken its
            // place.
            Assert.DoesNotContain(insect, play.Drawn);
            Assert.NotSame(insect, Insect(play));
        }

        [Fact]
        public void InsectIsReplacedWhenItsTimeRunsOut()
        {
            using Playing play = new Playing(new Insects016::InsectsGarden_Program.InsectsGarden());
            play.Frame();
            // the net keeps away; an insect that is touched all the same is followed by the next
            for (int tries = 0; tries < 5 && play.Count("netted") == tries; tries++)
            {
                XNACS1Primitive insect = Insect(play);
                // The countdown is the last word of the bottom status, and each new insect starts
                // between 100 and 199.
                int timer = int.Parse(play.Bottom.Substring(play.Bottom.LastIndexOf(' ') + 1));
                Assert.InRange(timer, 100, 199);
                // The timer drops by one each frame, and the inner loop ends early if the insect
                // is replaced first.
                for (int i = 0; i < timer && Insect(play) == insect; i++)
                {
                    Assert.EndsWith("Insect Timer: " + (timer - i), play.Bottom);
                    play.Frame(Toward(play, insect.Center, -1));
                }
                Assert.NotSame(insect, Insect(play));
            }
            // The loop goes on only while every insect was netted, so it ends after the first
            // timeout. squirt = netted + 2 then counts the starting insect, the replacement after
            // each catch, and the one after the timeout.
            Assert.Equal(play.Count("netted") + 1, play.Count("squirt") - 1);
            // Fewer than five catches shows the loop really ended on a timeout.
            Assert.True(play.Count("netted") < 5);
        }

        static XNACS1Primitive Insect017(Playing play)
        {
            // SingleOrDefault returns null in the gaps between insects in this build.
            return play.Drawn.SingleOrDefault(p => p.Texture != null && p.Texture.StartsWith("Insect"));
        }

        /// <summary>Frames until an insect is out.</summary>
        static XNACS1Primitive NextInsect(Playing play)
        {
            // There is no frame limit, so this waits as long as no insect appears.
            while (Insect017(play) == null)
                play.Frame();
            return Insect017(play);
        }

        [Fact]
        public void InsectCaughtNearTheNetScoresByItsTypeAndOneLeftAloneIsMissed()
        {
            using Playing play = new Playing(new InsectsGarden());
            Assert.Equal(150, play.Drawn.Count(p => p.Texture != null && p.Texture.StartsWith("flower")));
            NextInsect(play);
            // Before any catch, the top status reports a miss.
            Assert.StartsWith("Missed This one!  New Insect will be gone in: ", play.Top);
            XNACS1Primitive insect = null;
            Assert.True(play.Until("netted", 2000, () =>
            {
                // The last insect seen is kept, so after it is netted and removed, insect still
                // holds it for its texture.
                insect = Insect017(play) ?? insect;
                return Insect017(play) == null ? new Keys[0] : Toward(play, insect.Center);
            }));
            // The texture's number after the six letters of "Insect" sets the score: a texture
            // "Insect3" gives (3 + 1) × 2 = 8.
            int score = (int.Parse(insect.Texture.Substring(6)) + 1) * 2;
            Assert.DoesNotContain(insect, play.Drawn);

            insect = NextInsect(play);
            int spotted = play.Count("squirt");
            Assert.StartsWith("Caught! Score=" + score + "  New Insect will be gone in: ", play.Top);
            // The percentage is 100 / spotted to two places. With one catch the average equals the
            // score, and the unused entries of the first five show −1.
            Assert.Equal("TotalSpotted:" + spotted + "  #Caught:1(" + (100f / spotted).ToString("F2") + "%) Score:(Total=" +
                         score + " Avg=" + score.ToString("F2") + ") First5Scores:[" + score + " -1 -1 -1 -1]", play.Bottom);

            // the next is left alone until its time runs out (one that wanders into the net all the same is followed by the next)
            int caught = 1;
            for (int tries = 0; tries < 5; tries++)
            {
                // The countdown is the last word of the top status.
                int timer = int.Parse(play.Top.Substring(play.Top.LastIndexOf(' ') + 1));
                // The inner loop ends early if a catch is counted before time runs out.
                for (int i = 0; i < timer && play.Count("netted") == caught; i++)
                {
                    Assert.EndsWith("gone in: " + (timer - i), play.Top);
                    play.Frame(Toward(play, insect.Center, -1));
                }
                // No new catch means the insect timed out.
                if (play.Count("netted") == caught)
                    break;
                // Another wandering catch: record it and wait for the next insect.
                caught = play.Count("netted");
                insect = NextInsect(play);
            }
            Assert.DoesNotContain(insect, play.Drawn);
            NextInsect(play);
            Assert.StartsWith("Missed This one!  New Insect will be gone in: ", play.Top);
            // The timeout leaves the caught count unchanged.
            Assert.Contains("  #Caught:" + caught + "(", play.Bottom);
        }

        [Fact]
        public void CatchCountsWithinReachAndKeepsTheFirstFiveScores()
        {
            using Playing play = new Playing(new InsectsGarden());
            // The collection is built on the running game so its status can be checked without
            // play.
            InsectCollection insects = new InsectCollection((InsectsGarden)play.Game);
            // Eight placements make TotalSpotted 8.
            for (int i = 0; i < 8; i++)
                insects.PlaceANewInsect();

            // The last argument is the score recorded for a catch. Points exactly 1.8 apart are
            // out of reach, so this 4 is never counted.
            Assert.False(insects.CatchInsect(10, 10, 10 + 1.8, 10, 4));
            // √(1.2² + 1.2²) ≈ 1.70 is within reach.
            Assert.True(insects.CatchInsect(10, 10, 11.2, 11.2, 2));   // 1.70 away
            for (int score = 4; score <= 12; score += 2)
                Assert.True(insects.CatchInsect(5, 5, 5, 5, score));

            // Six catches of eight is 75%. 2 + 4 + … + 12 = 42, an average of 7, and only the
            // first five scores are kept, so 12 is dropped.
            Assert.Equal("TotalSpotted:8  #Caught:6(75.00%) Score:(Total=42 Avg=7.00) First5Scores:[2 4 6 8 10]", insects.InsectsStatus());
        }
    }
}
