/*
 * Checks part 011's console binary search tree in two ways. Whole menu sessions are run through
 * Typed.Run with the part's assembly and a list of typed lines, and their output is searched for
 * expected text. Other tests call CBinarySearchTree directly. Reading the assertions, menu choice
 * 1 adds the first character typed, 3 prints the structural view, 4 the depth, 5 finds, 6 clones,
 * 7 balances, 8 runs the built-in checks and 0 clears. Depth here counts the nodes on the longest
 * path.
 */
extern alias BST011;
using System;
using System.Linq;
using System.Reflection;
using BST011::BSTSolution;
using Xunit;

namespace Tests
{
    public class BSTTests
    {
        static readonly Assembly Part = typeof(CBinarySearchTree).Assembly;

        [Fact]
        public void MenuRefusesNonNumbersAndNumbersOutsideZeroToNine()
        {
            // The empty line and "x" are the two non-integers; 12 and −1 are integers outside the
            // choices.
            string output = Typed.Run(Part, "x", "", "12", "-1", "9");

            Assert.Equal(2, Typed.Count(output, "You need to type in an integer"));
            Assert.Contains("You need to type in one of choices above.  You typed in: 12", output);
            Assert.Contains("You need to type in one of choices above.  You typed in: -1", output);
        }

        [Fact]
        public void AddsPrintsMeasuresAndFindsCharacters()
        {
            // "abc" adds only 'a', the second "m" is refused as a duplicate, and the empty line is
            // refused; t is then found and q is not.
            string output = Typed.Run(Part, "1", "m", "1", "abc", "1", "m", "1", "", "1", "t",
                                      "2", "3", "4", "5", "t", "5", "q", "9");

            Assert.Contains("m has been successfully added to the tree", output);
            Assert.Contains("a has been successfully added to the tree", output);
            Assert.Contains("I'm sorry, but m is already in the tree", output);
            Assert.Contains("You need to type in a at least one character!", output);
            Assert.Contains("going up to the highes/largest:\na, m, t", output);
            // Each structural line gives a node and its two children, with NULL where a child is
            // missing.
            Assert.Contains("Current data: m Left: a  Right: t \nCurrent data: a Left: NULL Right: NULL\n" +
                            "Current data: t Left: NULL Right: NULL\n", output);
            Assert.Contains("The tree currently as a depth of: 2", output);
            Assert.Contains("We DID find t in the tree!", output);
            Assert.Contains("We did NOT find q in the tree!", output);
        }

        [Fact]
        public void ClonesBalancesAndClearsTheTree()
        {
            // a, b and c added in order form a chain to the right, and the clone prints the same
            // chain. Balancing makes b the root with a and c as children, at depth 2. After 0
            // clears the tree, the structural view reports no values.
            string output = Typed.Run(Part, "1", "a", "1", "b", "1", "c", "6", "7", "4", "0", "3", "9");

            string chain = "Current data: a Left: NULL Right: b \nCurrent data: b Left: NULL Right: c \n";
            Assert.Contains("ORIGINAL tree:\n\n" + chain, output);
            Assert.Contains("CLONED tree:\n\n" + chain, output);
            Assert.Contains("POST-balance:\n\nCurrent data: b Left: a  Right: c \n", output);
            Assert.Contains("The tree currently as a depth of: 2", output);
            Assert.Contains("'structural' view\nThere are no values stored in the tree!", output);
        }

        [Fact]
        public void BuiltInChecksPassAndRunWhatTheyAnnounce()
        {
            string output = Typed.Run(Part, "8", "9");

            Assert.DoesNotContain("FAILED", output);
            Assert.DoesNotContain("ERROR", output);
            // Only the text after the depth-3 heading is used: the nine lines announced after "You
            // should see: " must equal, in order, the lines printed between the start and end
            // markers.
            string depthThree = output.Substring(output.IndexOf(" A SAMPLING OF DEPTH 3 TREES"));
            string[] announced = Lines(Between(depthThree, "You should see: ", "Start Of Test:"));
            string[] printed = Lines(Between(depthThree, "Start Of Test:", "End Of Test:"));
            Assert.Equal(10 - 1, announced.Length);
            Assert.Equal(announced, printed);
        }

        [Fact]
        public void AddRefusesDuplicatesAndFindFollowsTheOrder()
        {
            CBinarySearchTree tree = new CBinarySearchTree();
            Assert.False(tree.Find('a'));
            foreach (char c in "mfsaz")
                Assert.Equal(CBinarySearchTree.ErrorCode.Success, tree.Add(c));

            Assert.Equal(CBinarySearchTree.ErrorCode.AleadyInTree, tree.Add('s'));
            Assert.Equal("afmsz", new string(tree.GetAllInOrder()));
            Assert.True(tree.Find('a') && tree.Find('z') && tree.Find('m'));
            Assert.False(tree.Find('b'));
            // '~' sorts after every letter used, so it probes the rightmost empty branch.
            Assert.False(tree.Find('~'));
        }

        [Fact]
        public void DepthCountsTheLongestPath()
        {
            CBinarySearchTree tree = new CBinarySearchTree();
            Assert.Equal(0, tree.FindDepth());
            foreach (char c in "dbfac")
                tree.Add(c);
            // "dbfac" fills three full levels under d. Then e, g and h put h below g below f,
            // adding a fourth level.
            Assert.Equal(3, tree.FindDepth());
            tree.Add('e');
            tree.Add('g');
            tree.Add('h');
            Assert.Equal(4, tree.FindDepth());
        }

        [Fact]
        public void CloneIsACopyThatSharesNoNodes()
        {
            CBinarySearchTree tree = new CBinarySearchTree();
            // Cloning an empty tree gives an empty tree.
            Assert.Empty(tree.Clone().GetAllInOrder());
            foreach (char c in "dbf")
                tree.Add(c);

            CBinarySearchTree clone = tree.Clone();
            clone.Add('a');
            tree.Add('z');

            // Each side sees only its own later addition.
            Assert.Equal("abdf", new string(clone.GetAllInOrder()));
            Assert.Equal("bdfz", new string(tree.GetAllInOrder()));
            Assert.False(clone.Find('z'));
        }

        [Fact]
        public void BalanceKeepsTheValuesAndShortensAChain()
        {
            CBinarySearchTree tree = new CBinarySearchTree();
            tree.Balance();
            Assert.Equal(0, tree.FindDepth());
            foreach (char c in "abcdefg")
                tree.Add(c);
            // Seven letters in order form a chain of depth 7; balancing gives 3, keeps every value
            // and still refuses duplicates.
            Assert.Equal(7, tree.FindDepth());

            tree.Balance();

            Assert.Equal(3, tree.FindDepth());
            Assert.Equal("abcdefg", new string(tree.GetAllInOrder()));
            Assert.Equal(CBinarySearchTree.ErrorCode.AleadyInTree, tree.Add('d'));
        }

        static string Between(string text, string from, string to)
        {
            // The result starts right after the first occurrence of from and runs to the next
            // occurrence of to after it.
            int start = text.IndexOf(from) + from.Length;
            return text.Substring(start, text.IndexOf(to, start) - start);
        }

        static string[] Lines(string text)
        {
            // Blank lines are dropped and every line is trimmed, so spacing does not affect the
            // comparison.
            return text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }
    }
}
