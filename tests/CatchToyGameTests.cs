/*
 * Drives several builds of the catch-toy game, chosen through extern aliases, frame by frame
 * through the Playing harness, and also calls their toy and list classes directly. The theories
 * run the same play checks on builds 007 and 015 through Parts and Game. The facts test the 015
 * list order, the bounce logic of the 007 and 015 toys, and the 014 fifteen-toy queue. Helpers
 * pick out the carton and the toys among the drawn primitives by texture, and steer the carton
 * toward the lowest toy with J and K. Tests that build classes without a game first set the static
 * world to a 128-wide world with its origin at zero, because the positions they check depend on
 * it.
 */
extern alias CatchToy007;
extern alias CatchToy014;
extern alias CatchToy015;
extern alias ListOfToysExample;
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;
using Toy015 = CatchToy015::CatchToyGame_Program.ToyObject;
using Speed015 = CatchToy015::CatchToyGame_Program.ToyDropSpeed;

namespace Tests
{
    public class CatchToyGameTests
    {
        /// <summary>
        /// Build names fed to every theory. 014 is not in the list: its game starts with a full
        /// queue and writes other status text, so it has its own facts.
        /// </summary>
        public static TheoryData<string> Parts = new TheoryData<string> { "007", "015" };

        /// <summary>
        /// Any name other than 007 or 014 gives the 015 game.
        /// </summary>
        static XNACS1Base Game(string part)
        {
            if (part == "007")
                return new CatchToy007::CatchToyGame_Program.CatchToyGame();
            if (part == "014")
                return new CatchToy014::CatchToyGame_Program.CatchToyGame();
            return new CatchToy015::CatchToyGame_Program.CatchToyGame();
        }

        static XNACS1Primitive Carton(Playing play)
        {
            // Single throws unless exactly one primitive has the carton texture, so this also
            // checks that one carton is drawn.
            return play.Drawn.Single(p => p.Texture == "carton");
        }

        /// <summary>The toys still drawn, lowest first: the one dropping, then the waiting row.</summary>
        static XNACS1Primitive[] Toys(Playing play)
        {
            // Every drawn primitive other than the carton counts as a toy. The falling toy sorts
            // first because it is below the row at the top.
            return play.Drawn.Where(p => p.Texture != "carton").OrderBy(p => p.CenterY).ToArray();
        }

        /// <summary>The left stick toward the lowest toy, so the carton follows it.</summary>
        static Keys[] Chase(Playing play)
        {
            // Toys(play)[0] throws when no toy is drawn, so Chase is only used while a toy is out.
            float toy = Toys(play)[0].CenterX, carton = Carton(play).CenterX;
            // J moves the carton left and K moves it right. Within one unit either way no key is
            // pressed, so the carton stops instead of overshooting the toy.
            return toy < carton - 1 ? new[] { Keys.J } : toy > carton + 1 ? new[] { Keys.K } : new Keys[0];
        }

        [Theory, MemberData(nameof(Parts))]
        public void QueuesFastToysBeforeSlowOnesAlongTheTop(string part)
        {
            using Playing play = new Playing(Game(part));
            // The first A finds the list empty, so its toy drops at once: one bnew and one adrop
            // are recorded, and that toy is not in the waiting row.
            play.Press(Keys.A);
            Assert.Equal(1, play.Count("bnew"));
            Assert.Equal(1, play.Count("adrop"));

            foreach (Keys key in new[] { Keys.A, Keys.B, Keys.A, Keys.B })
                play.Press(key);

            // A has been pressed three times and B twice. The dropped first toy still counts
            // toward bnew, but the status counts only the four that wait.
            Assert.Equal(3, play.Count("bnew"));
            Assert.Equal(2, play.Count("anew"));
            Assert.Equal("Animals Left: 2  Tools Left: 2", play.Bottom);
            // Skip(1) leaves out the falling toy, and rightmost-first order is queue order from
            // the front. So "aabb" puts both B toys ahead of the A toys, even though the presses
            // alternated.
            XNACS1Primitive[] row = Toys(play).Skip(1).OrderByDescending(p => p.CenterX).ToArray();
            Assert.Equal("aabb", string.Concat(row.Select(p => p.Texture[0])));
            for (int i = 0; i < 4; i++)
            {
                // Slots are 2 × 2.56 apart, counted from the right. i = 0 gives 4 × 5.12 − 2.56 =
                // 17.92 and i = 3 gives 5.12 − 2.56 = 2.56, the leftmost slot.
                Assert.Equal((4 - i) * 2 * 2.56f - 2.56f, row[i].CenterX, 3);
                // Every waiting toy sits 2.2 × 2.56 = 5.632 below the top edge of the world.
                Assert.Equal(play.World.WorldMax.Y - 2.2f * 2.56f, row[i].CenterY, 3);
            }
        }

        [Theory, MemberData(nameof(Parts))]
        public void CartonCatchesEachToyForItsScoreAndTheNextOneDrops(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Frames(60, Keys.J);   // the carton waits at the left, where toys start
            // B on an empty list drops its toy at once. The A that follows waits, and the status
            // shows it as one tool left.
            play.Press(Keys.B);
            play.Press(Keys.A);
            Assert.Equal("Animals Left: 0  Tools Left: 1", play.Bottom);
            XNACS1Primitive fast = Toys(play)[0];
            // Zeroing the X velocity makes the toy fall straight down from where it entered, so
            // the carton is already underneath.
            fast.Velocity = new Vector2(0, -fast.Speed);   // too fast to chase: it falls straight

            // Until is expected to return true once "netted" is counted within 200 frames,
            // pressing Chase's keys on each frame.
            Assert.True(play.Until("netted", 200, () => Chase(play)));
            // The fast toy is worth 5.
            Assert.Equal("Total Score: 5    Toys Missed: 0", play.Top);
            // One more frame lets the game take the waiting toy from the list, leaving it empty.
            play.Frame();
            Assert.Equal("Animals Left: 0  Tools Left: 0", play.Bottom);
            Assert.True(play.Until("netted", 200, () => Chase(play)));

            // The slow toy adds 1, making 6. adrop is still 1, recorded only for the first drop,
            // although two toys fell.
            Assert.Equal("Total Score: 6    Toys Missed: 0", play.Top);
            Assert.Equal(1, play.Count("adrop"));
            Assert.Empty(Toys(play));
        }

        [Theory, MemberData(nameof(Parts))]
        public void ToyReachingTheBottomIsMissed(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Press(Keys.A);

            // the carton runs right while the toy falls from the left
            Assert.True(play.Until("bdrop", 200, () => new[] { Keys.K }));

            // The score stays at 0, and the toy that reached the bottom counts as missed.
            Assert.Equal("Total Score: 0    Toys Missed: 1", play.Top);
            Assert.Empty(Toys(play));
        }

        [Theory, MemberData(nameof(Parts))]
        public void LeftStickMovesTheCartonWithinTheWorldAndBackExits(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Frames(10, Keys.J);
            // From its start at x = 64, ten frames of J at one unit per frame leave the carton at
            // 54.
            Assert.Equal(64 - 10, Carton(play).CenterX, 3);

            play.Frames(100, Keys.K);
            // A hundred frames to the right would carry the carton far past 128, so equality here
            // shows its right edge is held at the world's edge.
            Assert.Equal(play.World.WorldMax.X, Carton(play).MaxBound.X, 3);
            Assert.False(play.Exited);

            play.Frame(Keys.Escape);
            Assert.True(play.Exited);
        }

        [Fact]
        public void ListKeepsFastToysAheadOfSlowOnesUntilEmptyAndAfter()
        {
            // World is static on XNACS1Base. With no game running, this sets a 128-wide world with
            // origin zero so the toy positions are predictable.
            XNACS1Base.World.SetWorldCoordinate(Vector2.Zero, 128);
            var queue = new CatchToy015::CatchToyGame_Program.ListOfToys();
            Assert.True(queue.isEmpty());
            Assert.Null(queue.RemoveNextToy());

            foreach (Speed015 speed in new[] { Speed015.Low, Speed015.High, Speed015.Low, Speed015.High })
                queue.AddToy(speed);
            // CurrentToyCount writes its counts to the static BottomStatus instead of returning
            // them, so the status is read from there.
            queue.CurrentToyCount();
            Assert.Equal("Animals Left: 2  Tools Left: 2", XNACS1Base.BottomStatus);

            // Both High toys, worth 5, come out before the Low ones, worth 1, whatever order they
            // were added in.
            Assert.Equal(new[] { 5, 5, 1 }, new[] { queue.RemoveNextToy(), queue.RemoveNextToy(), queue.RemoveNextToy() }.Select(t => t.ToyScore));
            queue.AddToy(Speed015.High);   // the only slow toy left stays behind it
            queue.AddToy(Speed015.Low);
            Assert.Equal(new[] { 5, 1, 1 }, new[] { queue.RemoveNextToy(), queue.RemoveNextToy(), queue.RemoveNextToy() }.Select(t => t.ToyScore));
            // Three removals after the two additions empty the list again.
            Assert.True(queue.isEmpty());
            queue.CurrentToyCount();
            Assert.Equal("Animals Left: 0  Tools Left: 0", XNACS1Base.BottomStatus);

            // Once emptied, the list takes new toys, and a High toy still goes ahead of the Low
            // toy added before it.
            queue.AddToy(Speed015.Low);
            queue.AddToy(Speed015.High);
            queue.AddToy(Speed015.Low);
            queue.CurrentToyCount();
            Assert.Equal("Animals Left: 1  Tools Left: 2", XNACS1Base.BottomStatus);
            Assert.Equal(5, queue.RemoveNextToy().ToyScore);
        }

        [Fact]
        public void ToyBouncesOffTheSidesAndExpiresAtTheBottom()
        {
            XNACS1Base.World.SetWorldCoordinate(Vector2.Zero, 128);
            // Method groups are passed so that the same checks run on two unrelated ToyObject
            // types through their common XNACS1Rectangle base.
            var toy007 = new CatchToy007::CatchToyGame_Program.ToyObject(CatchToy007::CatchToyGame_Program.ToyDropSpeed.High);
            BouncesAndExpires(toy007, toy007.Update, toy007.Expired);
            Toy015 toy015 = new Toy015(Speed015.High);
            BouncesAndExpires(toy015, toy015.Update, toy015.Expired);
        }

        static void BouncesAndExpires(XNACS1Rectangle toy, Action update, Func<bool> expired)
        {
            // Starting one unit from the left wall and moving left, one Update puts the centre at
            // 2.56 and turns VelocityX to +1, while VelocityY is kept.
            toy.Center = new Vector2(1, 30);
            toy.Velocity = new Vector2(-1, -1);
            update();
            Assert.Equal(2.56f, toy.CenterX, 3);
            Assert.Equal(1, toy.VelocityX, 3);
            Assert.Equal(-1, toy.VelocityY, 3);

            // From x = 127, still moving right after the first bounce, Update holds the toy at 128
            // − 2.56 and turns its X velocity back to −1.
            toy.Center = new Vector2(127, 30);
            update();
            Assert.Equal(128 - 2.56f, toy.CenterX, 3);
            Assert.Equal(-1, toy.VelocityX, 3);
            // A bounce off a side does not expire the toy.
            Assert.False(expired());

            // Two units above the bottom and moving down, one Update is enough to expire it.
            toy.Center = new Vector2(60, 2);
            toy.Velocity = new Vector2(0, -1);
            update();
            Assert.True(expired());
        }

        [Fact]
        public void QueueOfFifteenDropsOneToyAtATimeThatBouncesOrIsCaught()
        {
            using Playing play = new Playing(Game("014"));
            // 014 starts with fifteen toys waiting, spaced 5.12 apart: (74.24 − 2.56) / 14 = 5.12.
            XNACS1Primitive[] row = Toys(play).OrderByDescending(p => p.CenterX).ToArray();
            Assert.Equal(15, row.Length);
            Assert.Equal(74.24f, row[0].CenterX, 3);
            Assert.Equal(2.56f, row[14].CenterX, 3);
            // The row sits 5.632 below the top, as in the 015 row.
            Assert.All(row, toy => Assert.Equal(play.World.WorldMax.Y - 5.632f, toy.CenterY, 3));

            // The first frame takes the front toy, leaving fourteen.
            play.Frame();
            Assert.Equal(1, play.Count("anew"));
            Assert.Equal("Total toys in the queue: 14", play.Bottom);
            play.Press(Keys.A);
            Assert.Equal("Total toys in the queue: 15", play.Bottom);
            // With fifteen waiting again, the rightmost slot at 74.24 is filled once more, so the
            // waiting toys are laid out by their place in the queue.
            Assert.Equal(74.24f, Toys(play).Skip(1).Max(p => p.CenterX), 3);

            // flying (2, -1) from the right of the row, it comes back off the right wall onto the carton
            Assert.True(play.Until("netted", 100, () => new Keys[0]));
            // This build writes "toys Missed" in lower case, unlike "Toys Missed" in the 015
            // status.
            Assert.Equal("Total Score: 1    toys Missed: 0", play.Top);
        }

        [Fact]
        public void ToyThatBouncesOffTheBottomAndReachesTheTopIsMissed()
        {
            using Playing play = new Playing(Game("014"));
            // Holding J keeps the carton at the far left while the toy flies on. In this build
            // adrop is recorded when a toy is missed.
            Assert.True(play.Until("adrop", 200, () => new[] { Keys.J }));

            Assert.Equal("Total Score: 0    toys Missed: 1", play.Top);
            Assert.Equal(0, play.Count("netted"));
            // Fifteen less the toy dropped at the start and the one dropped after the miss leaves
            // 13.
            Assert.Equal("Total toys in the queue: 13", play.Bottom);   // the next toy drops
        }

        [Fact]
        public void ToyQueueIsFirstInFirstOutAndPlacesTheFrontToyFarthestRight()
        {
            XNACS1Base.World.SetWorldCoordinate(Vector2.Zero, 128);
            // The 014 list's AddToy takes no speed.
            var queue = new CatchToy014::CatchToyGame_Program.ListOfToys();
            // An empty list gives null instead of throwing.
            Assert.Null(queue.GetNextToy());
            queue.AddToy();
            queue.AddToy();
            queue.AddToy();
            var first = queue.GetNextToy();
            var second = queue.GetNextToy();
            Assert.True(first.CenterX > second.CenterX);
            // With n toys the front sits at 2.56 + (n − 1) × 5.12, so 12.8 for three, as 74.24 is
            // for fifteen.
            Assert.Equal(12.8f, first.CenterX, 3);
            // The row is 5.632 below y = 72, the top of the world set above.
            Assert.Equal(72 - 5.632f, first.CenterY, 3);
            queue.CurrentToyCount();
            // Of the three toys added, two have been taken, so one is counted.
            Assert.Equal("Total toys in the queue: 1", XNACS1Base.BottomStatus);

            // These arguments place the toy in the leftmost slot, x = 2.56.
            second.ComputePosition(10, 9);
            Assert.Equal(2.56f, second.CenterX, 3);
        }

        [Fact]
        public void ListBaseExampleLinesUpThreeToys()
        {
            // Typed.Run runs the example assembly, and the text it returns is compared exactly on
            // the next line.
            string output = Typed.Run(typeof(ListOfToysExample::ListOfToysExample.ToyList).Assembly);

            // Three toys sit 5.12 apart, with the front at the right. 12.799999 is how the float
            // 12.8 prints, and 66.368 is 72 − 5.632.
            Assert.Equal("Toy 0: {X:12.799999 Y:66.368}\nToy 1: {X:7.68 Y:66.368}\nToy 2: {X:2.56 Y:66.368}\n", output);
        }
    }
}
