using System.Collections.Generic;
using Microsoft.Xna.Framework;                  // Vector2
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace AlphabetHunt
{
    // in the Alphabet Hunt game, the main avatar character looks for alphabets 
    // and picks them up; the collected alphabets are kept in the order they were 
    // picked up and shown at the bottom of the screen, above a scrolling background.
  
    public class AlphabetHunt : XNACS1Base
    {
        private const float WORLD_MIN_X = 0;
        private const float WORLD_MIN_Y = 0;

        private const float WORLD_WIDTH = 18;

        private CSideScroll m_BgScroll;
        private CAlphabetHero m_Hero;
        private CTreasureEngine m_TreasureEngine;
        private CScoreSystem m_ScoreSystem;

        // these are the set of rectangles used to display the status-bar, each rectangle
        // containing an character in the game
        private XNACS1PrimitiveSet m_CharListSet;        // this allows all the alphabet characters to be seen
        protected override void InitializeWorld()
        {
            // set the World-Coordinate within the normalized display wordl from 0 -> 1
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            // 1700 must match the pixel width of the "bg" image, or the scroll proportions come
            // out wrong.
            m_BgScroll = new CSideScroll("bg", 1700, World.WorldMax);

            // the treasure engine relies on the CSideScroll to update the 
            // postion of the treausre boxes -- as they are part of the scrolling world
            m_TreasureEngine = new CTreasureEngine(World.WorldMax, m_BgScroll);

            // this accumulates the score as a list of alphabets
            m_ScoreSystem = new CScoreSystem();

            // this draws that character that are collected as Status within this game
            m_CharListSet = new XNACS1PrimitiveSet();

            // this is the alphabet hero that is the user avatar
            m_Hero = new CAlphabetHero(World.WorldMax.X, World.WorldMax.Y, m_BgScroll);
        }

        protected override void UpdateWorld()
        {
            // if press Back-button on controller
            if (ButtonState.Pressed == GamePad.Buttons.Back)
            {
                Exit();
            }

            // if press Start-button on controller
            if (GamePad.ButtonStartClicked())
            {
                // Start still toggles pause while paused, because this check runs before the
                // paused check.
                World.Paused = !World.Paused;
            }

            // if press B-button on controller
            if (GamePad.ButtonBClicked())
            {
                m_ScoreSystem.ResetScores();
                PlayACue("button");
            }

            if (!World.Paused)
            {
                // Cleared every running frame, so a status line only shows for the frame it was
                // set in; while paused, the reset message stays.
                m_ScoreSystem.ClearStatus();
                if (GamePad.ButtonAClicked())
                {
                    m_Hero.HeroJump();
                    PlayACue("fly");
                }

                // this is what would give the scroll some parallax effect within this world
                m_BgScroll.UpdateScroll();
                m_Hero.SetHeroVelocity(GamePad.ThumbSticks.Left);
                m_Hero.UpdateHero();
                // Runs after the hero moves, so collisions use this frame's hero position.
                m_TreasureEngine.UpdateTreasureEngine(m_Hero, m_ScoreSystem);
            }

            // draw the status bar
            // Status drawing
            XNACS1Base.EchoToBottomStatus("Total Score: " + m_ScoreSystem.GetScore());
            string s = m_ScoreSystem.GetStatus();
            if (s != null)
            {
                XNACS1Base.EchoToTopStatus(s);
            }
            // Rebuilt every frame, even while paused, so a score reset shows at once.
            FillCharList(1, m_ScoreSystem.InsertionOrder, m_CharListSet);
        }

        // this method rebuilds the display list so that the collected characters are shown
        private void FillCharList(float pos, List<char> list, XNACS1PrimitiveSet drawSet)
        {
            drawSet.RemoveAllFromSet();

            // Fits about 26 letters across: each one takes 1.5 steps, and 26 * 1.5 = 39.
            float step = XNACS1Base.World.WorldMax.X / 39;
            Vector2 nextPos = new Vector2();
            nextPos.X = step * 0.5f;
            nextPos.Y = pos;

            for (int i = 0; i < list.Count; i++)
            {
                // Turns the char into a texture name that matches the letter asset.
                string s = "" + list[i];
                XNACS1Rectangle obj = new XNACS1Rectangle(nextPos, step, step, s);
                drawSet.AddToSet(obj);
                nextPos.X += 1.5f * step;
            }
        }
    }
}
