/*
 * Plays the AlphabetHunt games of parts 008 and 009 through the Playing harness, feeding keys
 * frame by frame. It finds the hero, the background pages and the letter boxes among the drawn
 * primitives by texture, size and position, and it finds the score by parsing the bottom text.
 * Theories check what both parts share: scrolling, pausing, walking and jumping. Facts check part
 * 008's road letters and part 009's binary search tree of caught letters, including how the tree
 * is drawn, cloned, balanced and cleared. The last two facts test CBinarySearchTree and
 * CScoreSystem directly, without a game.
 */
extern alias Alphabet008;
extern alias Alphabet009;
using System;
using System.Linq;
using Alphabet009::AlphabetHunt;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace Tests
{
    public class AlphabetHuntTests
    {
        public static TheoryData<string> Parts = new TheoryData<string> { "008", "009" };

        static XNACS1Base Game(string part)
        {
            // Any part other than "008" gets part 009's game.
            return part == "008" ? new Alphabet008::AlphabetHunt.AlphabetHunt() : new AlphabetHunt();
        }

        static XNACS1Primitive Hero(Playing play)
        {
            // Single fails the test unless exactly one drawn primitive carries a hero texture,
            // whichever way it faces.
            return play.Drawn.Single(p => p.Texture == "HeroLeft" || p.Texture == "HeroRight");
        }

        static XNACS1Primitive[] Pages(Playing play)
        {
            return play.Drawn.Where(p => p.Texture == "bg").ToArray();
        }

        /// <summary>Letter boxes of the given width at the given height, left to right.</summary>
        static string Letters(Playing play, float y, float width)
        {
            // Matching uses exact float equality, so y and width must be the very values the game
            // draws with. Boxes without a one-character texture are skipped. Sorting by CenterX
            // reads the row left to right, so box "C" at x 1 and box "A" at x 2 give "CA".
            return string.Concat(play.Drawn.OfType<XNACS1Rectangle>()
                .Where(p => p.CenterY == y && p.Width == width && p.Texture?.Length == 1)
                .OrderBy(p => p.CenterX).Select(p => p.Texture));
        }

        static int Score(Playing play)
        {
            // 13 is the length of "Total Score: ", and the number runs to the next space, so "Tree
            // Depth: 2  Total Score: 130 | ..." gives 130.
            string score = play.Bottom.Substring(play.Bottom.IndexOf("Total Score: ") + 13);
            return int.Parse(score.Split(' ')[0]);
        }

        /// <summary>
        /// Frames until the cue plays; A is clicked whenever the hero is below the height that
        /// wanted gives (none: it walks the ground).
        /// </summary>
        static bool Until(Playing play, string cue, Func<float?> wanted)
        {
            bool jumped = false;
            return play.Until(cue, 6000, () =>
            {
                float? y = wanted();
                // A frame that presses A sets jumped, and the next frame then reads false, so A is
                // pressed at most every other frame and released in between.
                jumped = !jumped && y.HasValue && Hero(play).CenterY < y.Value;
                return jumped ? new[] { Keys.A } : new Keys[0];
            });
        }

        [Theory, MemberData(nameof(Parts))]
        public void BackgroundScrollsOnTwoSeamlessPagesAndStartPauses(string part)
        {
            using Playing play = new Playing(Game(part));
            play.Frame();
            XNACS1Primitive first = Pages(play)[0], second = Pages(play)[1];
            // With these numbers unit is 0.085 × 0.4235, about 0.036, so after one frame the first
            // page's centre is 21.25 − 0.036 ≈ 21.214.
            float unit = 42.5f / 500 * (720f / 1700);   // the scroll length over one cycle's frames
            Assert.Equal(42.5f / 2 - unit, first.CenterX, 3);
            Assert.False(second.Visible);

            // Enter toggles the pause: the page stays put for 50 frames, and a second Enter
            // resumes the scrolling.
            play.Press(Keys.Enter);
            float paused = first.CenterX;
            play.Frames(50);
            Assert.Equal(paused, first.CenterX);
            play.Press(Keys.Enter);

            play.Frames(700);
            Assert.True(second.Visible);
            // The two pages join without a gap when the first's right edge meets the second's left
            // edge to three places.
            Assert.Equal(first.MaxBound.X, second.MinBound.X, 3);
            Assert.True(first.MinBound.X < -24.5f);
            play.Frame(Keys.Escape);
            Assert.True(play.Exited);
        }

        [Theory, MemberData(nameof(Parts))]
        public void LeftStickWalksAndTurnsTheHeroAndAJumpComesBackDown(string part)
        {
            using Playing play = new Playing(Game(part));
            XNACS1Primitive hero = Hero(play);
            // Eleven frames of K move the hero ten steps of 0.3 from 3.2, ending at 6.2 and facing
            // right; J then turns it left and moves it back.
            play.Frames(11, Keys.K);
            Assert.Equal(3.2f + 10 * 0.3f, hero.CenterX, 3);
            Assert.Equal("HeroRight", hero.Texture);
            play.Frames(3, Keys.J);
            Assert.Equal("HeroLeft", hero.Texture);
            Assert.True(hero.CenterX < 3.2f + 10 * 0.3f);

            // One press plays the "fly" cue once; 15 frames later the hero is above 6.6, and after
            // 60 more it is back on the ground at exactly 2.6.
            play.Press(Keys.A);
            Assert.Equal(1, play.Count("fly"));
            play.Frames(15);
            Assert.True(hero.CenterY > 2.6f + 4);
            play.Frames(60);
            Assert.Equal(2.6f, hero.CenterY);
        }

        [Fact]
        public void TouchingARoadLetterScoresItsCodeAndAddsItToTheRow()
        {
            using Playing play = new Playing(Game("008"));
            char letter = ' ';
            // No keys are sent, so the hero stays on the ground and a road letter reaches it.
            // letter holds the first character of the first road texture found in the latest frame
            // before the cue.
            Assert.True(play.Until("removefly", 6000, () =>
            {
                XNACS1Primitive road = play.Drawn.FirstOrDefault(p => (p.Texture ?? "").EndsWith("_Walk"));
                if (road != null)
                    letter = road.Texture[0];
                return new Keys[0];
            }));
            play.Frame();

            Assert.Equal(" Got(" + letter + ")", play.Top);
            // The score equals the letter's character code, so an 'M' gives 77, and the letter is
            // the only box in the row.
            Assert.Equal("Total Score: " + (int)letter, play.Bottom);
            Assert.Equal("" + letter, Letters(play, 1, 18f / 39));

            // B plays the button cue and empties both the score and the row.
            play.Press(Keys.B);
            Assert.Equal(1, play.Count("button"));
            Assert.Equal("Total Score: 0", play.Bottom);
            Assert.Equal("", Letters(play, 1, 18f / 39));
        }

        [Theory]
        [InlineData("008", "_Walk", true)]   // the hero keeps in the air while a road letter passes beneath
        [InlineData("009", "Fly_", false)]   // a flying letter passes over the hero on the ground
        public void LettersThatScrollOutAreRemoved(string part, string kind, bool hover)
        {
            using Playing play = new Playing(Game(part));
            XNACS1Primitive letter = null;
            // The loop ends once the first matching letter has left the drawn set, or after 6000
            // frames; ??= keeps that first match.
            for (int i = 0; i < 6000 && (letter == null || play.Drawn.Contains(letter)); i++)
            {
                letter ??= play.Drawn.FirstOrDefault(p => (p.Texture ?? "").Contains(kind));
                // When hovering, A goes on even frames while the hero is below 7, keeping it off
                // the ground so the road letter passes beneath without touching it.
                play.Frame(hover && i % 2 == 0 && Hero(play).CenterY < 7 ? new[] { Keys.A } : new Keys[0]);
            }

            Assert.NotNull(letter);
            Assert.DoesNotContain(letter, play.Drawn);
            // A removed letter lies wholly left of x 0.
            Assert.True(letter.MaxBound.X < 0);
        }

        /// <summary>
        /// Tree node boxes are 18/60 square and letter boxes are 18/39 wide; both are matched by
        /// exact value.
        /// </summary>
        const float NODE = 18f / 60, CHAR = 18f / 39;

        static CBinarySearchTree Tree(Playing play)
        {
            // Reads the game's m_ScoreSystem field to reach the tree behind the score.
            return Playing.Field<CScoreSystem>(play.Game, "m_ScoreSystem").TheTree();
        }

        [Fact]
        public void CaughtFlyingLetterIsAddedToTheTree()
        {
            using Playing play = new Playing(Game("009"));
            // B first clears the tree, so the row at height 9.5 starts empty and the caught letter
            // is the only one in it.
            play.Press(Keys.B);
            Assert.Equal("", Letters(play, 9.5f, CHAR));
            int before = 0;
            char letter = ' ';
            Assert.True(Until(play, "removefly", () =>
            {
                // before is refreshed every frame, so it holds the score as it was just before the
                // catch.
                before = Score(play);
                // the letter box beside the nearest fly
                XNACS1Primitive fly = play.Drawn.OfType<XNACS1Rectangle>().Where(p => p.Width == 0.72f).OrderBy(p => p.CenterX).FirstOrDefault();
                if (fly == null)
                    return null;
                letter = fly.Texture[0];
                // Returning one below the fly's height makes the hero jump while it is lower than
                // that; with no fly on screen it just walks.
                return fly.CenterY - 1;
            }));

            Assert.Equal(" Added(" + letter + ")", play.Top);
            // A caught letter adds its code, so catching 'Q' raises the score by 81; the lower row
            // ends with the letter because that row keeps insertion order.
            Assert.Equal(before + letter, Score(play));
            Assert.True(Tree(play).Find(letter));
            Assert.Contains("" + letter, Letters(play, 9.5f, CHAR));
            Assert.EndsWith("" + letter, Letters(play, 1, CHAR));
        }

        [Fact]
        public void RoadLetterScoresOnlyWhenTheTreeHoldsIt()
        {
            using Playing play = new Playing(Game("009"));
            // With the tree just emptied, any road letter the hero touches is missing from it, so
            // its code is subtracted.
            play.Press(Keys.B);
            char letter = ' ';
            int before = 0;
            Assert.True(play.Until("removeroad", 6000, () =>
            {
                before = Score(play);
                XNACS1Primitive road = play.Drawn.FirstOrDefault(p => (p.Texture ?? "").EndsWith("_Walk"));
                if (road != null)
                    letter = road.Texture[0];
                return new Keys[0];
            }));

            Assert.Equal(" NotFound(" + letter + ")", play.Top);
            Assert.Equal(before - letter, Score(play));
            Assert.False(Tree(play).Find(letter));
        }

        [Fact]
        public void TreeIsDrawnUnderTheSortedLettersAndClonedBesideIt()
        {
            using Playing play = new Playing(Game("009"));
            play.Frame();
            string sorted = new string(Tree(play).GetAllInOrder());
            // In-order output must already be sorted, and the upper row must show exactly that;
            // the lower row is only checked for the same count.
            Assert.Equal(string.Concat(sorted.OrderBy(c => c)), sorted);
            Assert.Equal(sorted, Letters(play, 9.5f, CHAR));
            Assert.Equal(sorted.Length, Letters(play, 1, CHAR).Length);
            Assert.StartsWith("Tree Depth: " + Tree(play).FindDepth() + "  Total Score: ", play.Bottom);
            var tree = Nodes(play);
            // Each tree letter has one node box, and the root sits at (4.5, 9).
            Assert.Equal(sorted, string.Concat(tree.Select(n => n.Item1).OrderBy(c => c)));
            Assert.Contains(tree, n => n.Item2 == 4.5f && n.Item3 == 9);   // the root, the others below it

            // X toggles a clone drawn 9 to the right at the same heights, doubling the node boxes;
            // a second X leaves only the original again.
            play.Press(Keys.X);
            Assert.Equal(1, play.Count("button"));
            var both = Nodes(play);
            Assert.Equal(2 * tree.Length, both.Length);
            Assert.All(tree, n => Assert.Contains(both, m => m.Item1 == n.Item1 && MathF.Abs(m.Item2 - n.Item2 - 9) < 1e-3f && m.Item3 == n.Item3));
            play.Press(Keys.X);
            Assert.Equal(tree, Nodes(play));
        }

        /// <summary>The letter and centre of each of the trees' node boxes.</summary>
        static (string, float, float)[] Nodes(Playing play)
        {
            // Sorting the tuples by letter, then x, then y lets the results of two calls be
            // compared element by element.
            return play.Drawn.OfType<XNACS1Rectangle>().Where(p => p.Width == NODE && p.Height == NODE)
                .Select(p => (p.Texture, p.CenterX, p.CenterY)).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void YBalancesTheTreeAndBClearsEverything()
        {
            using Playing play = new Playing(Game("009"));
            play.Frame();
            int count = Tree(play).GetAllInOrder().Length;
            int depth = Tree(play).FindDepth();

            play.Press(Keys.Y);

            // A balanced depth here is floor(log2(count)), so 10 letters give 3. The test requires
            // the starting tree to be deeper than that.
            int balanced = (int)Math.Floor(Math.Log2(count));
            Assert.True(balanced < depth);
            Assert.StartsWith("Tree Depth: " + balanced + "  Total Score: ", play.Bottom);

            play.Press(Keys.B);
            // Y and B each play the button cue, hence two.
            Assert.Equal(2, play.Count("button"));
            Assert.StartsWith("Tree Depth: 0  Total Score: 0 |", play.Bottom);
            Assert.Empty(Nodes(play));
            Assert.Equal("", Letters(play, 9.5f, CHAR));
            Assert.Equal("", Letters(play, 1, CHAR));
        }

        [Fact]
        public void TreeRefusesDuplicatesAndFindsWhatItHolds()
        {
            CBinarySearchTree tree = new CBinarySearchTree();
            // Depth here counts edges. "MFSAZ" puts M at the root, F and S below it, and A and Z
            // below those, giving 2. Seven letters added in order form a chain of depth 6, and
            // balancing brings it to 2.
            Assert.Equal(0, tree.FindDepth());
            Assert.False(tree.Find('A'));
            foreach (char c in "MFSAZ")
                Assert.Equal(CBinarySearchTree.ErrorCode.Success, tree.Add(c));
            // A second 'S' is refused with AleadyInTree and changes nothing.
            Assert.Equal(CBinarySearchTree.ErrorCode.AleadyInTree, tree.Add('S'));
            Assert.Equal("AFMSZ", new string(tree.GetAllInOrder()));
            Assert.True(tree.Find('A') && tree.Find('Z'));
            Assert.False(tree.Find('B'));
            Assert.Equal(2, tree.FindDepth());

            CBinarySearchTree clone = tree.Clone();
            clone.Add('B');
            // Adding to the clone leaves the original without 'B', so the two share no nodes.
            Assert.False(tree.Find('B'));
            Assert.Equal("ABFMSZ", new string(clone.GetAllInOrder()));

            CBinarySearchTree chain = new CBinarySearchTree();
            foreach (char c in "ABCDEFG")
                chain.Add(c);
            Assert.Equal(6, chain.FindDepth());
            chain.Balance();
            Assert.Equal(2, chain.FindDepth());
            Assert.Equal("ABCDEFG", new string(chain.GetAllInOrder()));
        }

        [Fact]
        public void ScoreAddsNewLettersAndFoundOnesAndTakesAwayTheRest()
        {
            CScoreSystem score = new CScoreSystem();
            // GetStatus is null until something is scored.
            Assert.Null(score.GetStatus());
            score.ScoreByNew('B');
            score.ScoreByNew('B');
            // Added and then Duplicate for the same letter leave a net score of 0.
            Assert.Equal(" Added(B) Duplicate(B)", score.GetStatus());
            Assert.Equal(0, score.GetScore());
            score.ClearStatus();

            score.ScoreByFind('B');
            score.ScoreByFind('C');
            Assert.Equal(" Found(B) NotFound(C)", score.GetStatus());
            // Found adds 66 for 'B' and NotFound takes 67 for 'C', so from 0 the score is −1.
            // InsertionOrder holds 'B' once and does not hold 'C'.
            Assert.Equal('B' - 'C', score.GetScore());
            Assert.Equal(new[] { 'B' }, score.InsertionOrder);

            // ResetScores zeroes the score, empties the letters and sets its own status text.
            score.ResetScores();
            Assert.Equal("All scores reset", score.GetStatus());
            Assert.Equal(0, score.GetScore());
            Assert.Empty(score.GetAllChars());
        }
    }
}
