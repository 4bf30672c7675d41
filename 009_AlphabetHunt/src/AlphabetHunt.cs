using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using XNACS1Lib;

namespace AlphabetHunt
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (AlphabetHunt game = new AlphabetHunt())
            {
                game.Run();
            }
        }
    }

    /// <summary>
    /// Main game: sets up the world, reads the pad each update, and redraws the tree and letter
    /// lists.
    /// </summary>
    public class AlphabetHunt : XNACS1Base
    {
        // Width of the world in meters ...
        const float WORLD_MIN_X = 0.0f;
        const float WORLD_MIN_Y = 0.0f;
        const float WORLD_WIDTH = 18.0f;

        // The elements of this game
        private CSideScroll m_BgScroll;
        private CAlphabetHero m_Hero;
        private CTreasureEngine m_TreasureEngine;
        private CScoreSystem m_ScoreSystem;

        // A binary tree representing the alphabet soup!
        private CBinarySearchTree m_ClonedTree;

        // Visual components
        private XNACS1PrimitiveSet m_CharListSet;   // ASCII list of received chars: whichever on screen
        private XNACS1PrimitiveSet m_CharArraySet;  // ASCII array of sorted characters on screen
        private XNACS1PrimitiveSet m_InOrderSet;    // visual "In order" print out
        private XNACS1PrimitiveSet m_CloneInOrderSet;    // visual "In order" print out

        protected override void InitializeWorld()
        {
            // create the world
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);

            // Null means no clone is on screen; the X button switches between null and a new copy.
            m_ClonedTree = null;

            // World components
            m_BgScroll = new CSideScroll("bg", 1700, World.WorldMax);  // bg size = 1700 by 905

            m_TreasureEngine = new CTreasureEngine(World.WorldMax, m_BgScroll);

            m_ScoreSystem = new CScoreSystem();
            m_InOrderSet = new XNACS1PrimitiveSet();
            m_CloneInOrderSet = new XNACS1PrimitiveSet();
            m_CharArraySet = new XNACS1PrimitiveSet();
            m_CharListSet = new XNACS1PrimitiveSet();

            m_Hero = new CAlphabetHero(World.WorldMax.X, World.WorldMax.Y, m_BgScroll);

            // Start processes
            for (int i = 0; i < 100; i++)
            {
                int index = (int)(CTreasureEngine.RandomNumber() * 26);
                m_ScoreSystem.ScoreByNew(CTreasureBox.kCharArray[index]);
            }
        }

        protected override void UpdateWorld()
        {
            // to exit the game
            if (ButtonState.Pressed == GamePad.Buttons.Back)
                Exit();

            if (GamePad.ButtonStartClicked())
                World.Paused = !World.Paused;

            if (GamePad.ButtonXClicked())   // Clone the tree: student should verify that the two trees are identical!
            {
                // The clone is a snapshot taken when X is pressed; later catches and balancing
                // change only the original.
                m_CloneInOrderSet.RemoveAllFromSet();
                if (null == m_ClonedTree)
                    m_ClonedTree = m_ScoreSystem.TheTree().Clone();
                else
                    m_ClonedTree = null;
                PlayACue("button");
            }

            if (GamePad.ButtonYClicked())   // Balance the tree
            {
                // Balancing rebuilds the tree, so the depth shown next update can drop.
                m_ScoreSystem.TheTree().Balance();
                PlayACue("button");
            }

            if (GamePad.ButtonBClicked())
            {
                // remove all scores
                m_ScoreSystem.ResetScores();

                // remove all visual components
                m_InOrderSet.RemoveAllFromSet();
                m_CloneInOrderSet.RemoveAllFromSet();
                m_CharArraySet.RemoveAllFromSet();
                m_CharListSet.RemoveAllFromSet();

                PlayACue("button");
            }

            if (!World.Paused)
            {
                // The status is cleared each update, so the top bar only gets text from events in
                // this update.
                m_ScoreSystem.ClearStatus();

                if (GamePad.ButtonAClicked())
                {
                    m_Hero.HeroJump();
                    PlayACue("fly");
                }

                // Update background position
                m_BgScroll.UpdateScroll();

                // Update Hero position and status
                m_Hero.SetHeroVelocity(GamePad.ThumbSticks.Left);
                m_Hero.UpdateHero();

                // Update treasure boxes
                m_TreasureEngine.UpdateTreasureEngine(m_Hero, m_ScoreSystem);

                // display the character tree
                CBinarySearchTree tree = m_ScoreSystem.TheTree();
                // 60 character widths span the screen; the in-order print starts a quarter of the
                // way across.
                float charWidth = World.WorldMax.X / 60.0f;
                Vector2 start = new Vector2();

                // display in order traversal of the original
                start.X = World.WorldMax.X / 4.0f;
                start.Y = 9.0f;
                tree.InOrderDraw(start, charWidth, m_InOrderSet);

                if (null != m_ClonedTree)
                {
                    // Three quarters of the way across, so the clone's print sits beside the
                    // original's.
                    start.X = start.X * 3.0f;
                    m_ClonedTree.InOrderDraw(start, charWidth, m_CloneInOrderSet);
                }

                // Echo the score to the bottom statuts bar
                string msg = "Tree Depth: " + tree.FindDepth() + "  Total Score: " + m_ScoreSystem.GetScore()
                    + " | A=jump Left thumb=left/right Y=balance X=clone B=clear";
                EchoToBottomStatus(msg);

                // Echo the score status to the top status bar if there is a status
                string resultMessage = m_ScoreSystem.GetStatus();
                // Null status means nothing happened, and the top bar keeps its last message.
                if (null != resultMessage)
                    EchoToTopStatus(resultMessage);

                // redraw the sorted characters
                ComputeScoreList(m_CharArraySet);

                // update the alphabet collection display
                FillCharList(1.0f, m_ScoreSystem.InsertionOrder, m_CharListSet);
            }
        }

        // Draw a list of chars
        private void FillCharList(float pos, System.Collections.Generic.List<char> list, XNACS1PrimitiveSet drawSet)
        {
            // clear set first
            drawSet.RemoveAllFromSet();

            // 39 widths with 1.5 spacing fit about 26 letters across the 18 wide screen, e.g.
            // width 0.46 and step 0.69.
            float charWidth = World.WorldMax.X / 39.0f;
            Vector2 start = new Vector2();

            // Fill in the ordered list
            start.X = charWidth * 0.5f;
            start.Y = pos;
            // The list grows with each new letter but never with duplicates, so it holds at most
            // 26 entries.
            for (int i = 0; i < list.Count; i++)
            {
                // Each letter's texture is named by the letter itself.
                string texString = ("" + list[i]);
                XNACS1Rectangle r = new XNACS1Rectangle(start, charWidth, charWidth, texString);
                drawSet.AddToSet(r);

                // go to next pos
                start.X = start.X + 1.5f * charWidth;
            }
        }

        // Draw an array of chars
        // Drawn in the charFont texture, which should contain the 26 capital chars
        private void ComputeCharArray(float pos, char[] chrArray, XNACS1PrimitiveSet drawSet)
        {
            // clear set first
            drawSet.RemoveAllFromSet();

            float charWidth = World.WorldMax.X / 39.0f;
            Vector2 start = new Vector2();

            // Fill in the ordered list
            start.X = charWidth * 0.5f;
            start.Y = pos;
            for (int i = 0; i < chrArray.Length; i++)
            {
                string texString = ("" + chrArray[i]);
                XNACS1Rectangle r = new XNACS1Rectangle(start, charWidth, charWidth, texString);
                drawSet.AddToSet(r);

                // go to next pos
                start.X = start.X + 1.5f * charWidth;
            }
        }

        // Modifies the m_CharArraySet according to the current scores
        private void ComputeScoreList(XNACS1PrimitiveSet drawSet)
        {
            // Drawn at height 9.5, just above the in-order print at 9.
            float pos = 9.5f;
            char[] contents = m_ScoreSystem.GetAllChars();
            ComputeCharArray(pos, contents, drawSet);
        }
    }
}
