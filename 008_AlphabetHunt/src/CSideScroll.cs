using Microsoft.Xna.Framework;                  // Vector2
using XNACS1Lib;

namespace AlphabetHunt
{
    /// <summary>
    /// Scrolls one background image by drawing two copies side by side, so the screen never shows a
    /// gap.
    /// </summary>
    public class CSideScroll
    {
        private const float REF_WIDTH = 720;      // This is the bitmap width of the images used as inputs
        private const float kCyclePeriod = 500;   // How long a scroll cycle should last
        private float BackgroundImageWidth;
        private string BackgroundImageName;

        /// <summary>
        /// With a 1700-wide image, 720 / 1700 is about 0.4235.
        /// </summary>
        private float kViewPortion;    // Relates ImageWidth and ViewWidth ImageWidth * kViewPortion = ScollLength
        /// <summary>
        /// 500 / 0.4235 is about 1181 updates for one full cycle at rate 1.
        /// </summary>
        private float kPeriod;        // This is for UpdateScroll geting back to 0 : 
        // m_Unit * m_Period = m_ScollLength, a scroll cycle 
        private float m_Unit;  // scroll speed of each update
        private float m_CurrentXPosition; // current shoud be: 0<= xPos< m_ScollLength
        private float m_ViewWidth;   // so much can be seen
        private float m_ViewHeight;    // Can be used to choose background image
        private float m_HalfViewHeight;

        private float m_ScollLength; // This is the total length of parallax scroll
        private float m_Speed;  // How fast the scroll is. 

        private XNACS1Rectangle m_FirstPage;  // The first part of parallax scroll, updatePage alwyas show 
        private XNACS1Rectangle m_SecondPage; // This is shown when we reach the end of a cycle and passed by

        // This method initialize a CSideScroll. In this particular game, parallax scoll is used,
        // Parallax scroll allows us to use relative small background image to create interesting 
        // experiences
        // Explanation of algorithm used in this class(for parallax scrolling)
        // 
        // While update scroll, scroll xPosition is increased according to speed.
        // If current xPosition is more than scrollLength, we finished one cycle.
        // We keep look scroll at the range: 0 < xPos < scrollLength. Any object that
        // has exceed this scope must be updated by multiple of this range in order to 
        // continuous parallax effect.
        //
        // That is why we always update the first pages. And have a second pages in the scene
        // while the scroll is past the end of cycle.
        // We actually make 2 rectangle with width == scrollLength
        // assume the view screen width if 1000
        public CSideScroll(string bgImageName, int bgImageWidth, Vector2 worldSize)
        {
            BackgroundImageWidth = bgImageWidth;              // use whole background image width for parallax
            BackgroundImageName = bgImageName;
            // kViewPortion = Scolllength/BackgroundImageWidth, how much ScreenWidth shows on GameScene
            kViewPortion = REF_WIDTH / BackgroundImageWidth;   // --> Total length is: BackgroundImageWidth(bitmap pixels) * kViewPortion
            // kPeriod : BackgroundImageWidth(bitmap pixels) * kViewPortion / m_Speed
            kPeriod = kCyclePeriod / kViewPortion;

            m_ViewWidth = worldSize.X;
            m_ViewHeight = worldSize.Y;
            m_HalfViewHeight = 0.5f * worldSize.Y;
            // scrollLength = (widthOfBackgroundimage/widthOfBgReference) * worldSize.X, according to proporation of size between
            // background image and game scene. keep the length proportion
            m_ScollLength = m_ViewWidth / kViewPortion;

            m_CurrentXPosition = 0;

            // Chosen so that m_Unit * kPeriod equals m_ScollLength: one full cycle takes kPeriod
            // updates.
            m_Unit = m_ScollLength / kPeriod;
            m_Speed = m_Unit;

            // adding 2 rectangle to scene, 1st one is default, there is 2nd one while we over the end of cycles
            m_FirstPage = new XNACS1Rectangle(new Vector2(0, m_HalfViewHeight),
                                              m_ScollLength, m_ViewHeight, BackgroundImageName);
            // Starts at the same place as the first page; UpdateScrollPages moves it beside the
            // first page before it is shown.
            m_SecondPage = new XNACS1Rectangle(new Vector2(0, m_HalfViewHeight),
                                              m_ScollLength, m_ViewHeight, BackgroundImageName);
        }

        // This is called every frame to update parallax scroll.
        public void UpdateScroll()
        {
            // Adding speed to scroll
            m_CurrentXPosition += m_Speed;
            // Wraps in both directions so negative speeds from SetScrollSpeed also keep the
            // position in 0..m_ScollLength.
            if (m_CurrentXPosition > m_ScollLength)
            {
                // substract one cycle
                m_CurrentXPosition -= m_ScollLength;
            }
            if (m_CurrentXPosition < 0)
            {
                m_CurrentXPosition += m_ScollLength;
            }

            UpdateScrollPages();
        }

        public void SetScrollSpeed(float rate)
        {
            // rate is a multiple of the base speed; 0 stops the scroll and a negative value runs
            // it backwards.
            m_Speed = rate * m_Unit;
        }

        // Always update first page according to current position.
        // if the scroll exceeds the end of cycle,
        // a second page will be updated.
        private void UpdateScrollPages()
        {
            // Always update first page position.
            float leftMost = -m_CurrentXPosition;
            float rightMost = leftMost + m_ScollLength;
            // The page left edge sits at -position, so the image moves left as the position grows.
            m_FirstPage.CenterX = 0.5f * (leftMost + rightMost);     // so this will make the two images appear to move
            // based on the xform ...

            // Determine if we should display second page 
            // according to parallax scroll
            float rightViewWindow = m_CurrentXPosition + m_ViewWidth;

            // The second page is necessary when the right view Window
            // move to end of the cycle
            if (rightViewWindow > m_ScollLength)
            {
                // The second copy starts where the first one ends, so the seam lines up exactly.
                leftMost = rightMost;
                rightMost = leftMost + m_ScollLength;
                m_SecondPage.CenterX = 0.5f * (leftMost + rightMost);
                m_SecondPage.Visible = true;
            }
            else
            {
                // Hidden when the view ends before the first page does, so only one copy is drawn.
                m_SecondPage.Visible = false;
            }
        }

        // This allows use correctly update objects that are in parallax scroll world
        public float UpdatePosition(float pos)
        {
            // Shifts world objects by the same amount as the background each update so they seem
            // fixed to the ground.
            return (pos - m_Speed);
        }
    }
}
