using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    /// <summary>
    /// Scrolls a background by keeping two copies of one texture side by side and wrapping the
    /// position at one page length.
    /// </summary>
    public class CSideScroll
    {
        const float REF_WIDTH = 720;   // This is specific for the background image used!!!
        const float kCyclePeriod = 500; // Scrolling of background texture is periodic

        // Information about background texture
        private float BackgroundImageWidth;
        private string BackgroundImageName;

        // Computational ratios
        private float kViewPortion;
        private float kPeriod;
        private float m_Unit;

        // Viewing state of the secenery
        private float m_CurrentXPosition;
        private float m_ViewWidth;
        private float m_ViewHeight;
        private float m_HalfViewHeight;
        private float m_ScollLength;

        // Scrolling state of the secenery
        private float m_Speed;          // Positive speed -> right

        // The two display pages
        private XNACS1Rectangle m_FirstPage;
        private XNACS1Rectangle m_SecondPage;

        public CSideScroll(string bgImageName, int bgImageWidth, Vector2 worldSize)
        {
            BackgroundImageWidth = bgImageWidth;
            BackgroundImageName = bgImageName;

            // With the 1700 wide image, kViewPortion is 720 / 1700, about 0.42, so one page spans
            // about 2.36 view widths.
            kViewPortion = REF_WIDTH / BackgroundImageWidth;
            // Dividing by the view portion makes a full page wrap take about 1180 updates at rate
            // 1.
            kPeriod = kCyclePeriod / kViewPortion;

            m_ViewWidth = worldSize.X;
            m_ViewHeight = worldSize.Y;
            m_HalfViewHeight = 0.5f * worldSize.Y;
            m_ScollLength = m_ViewWidth / kViewPortion;

            m_CurrentXPosition = 0;

            // One unit is the step per update at rate 1; with the 18 wide world a page is about
            // 42.5 wide and m_Unit about 0.036.
            m_Unit = m_ScollLength / kPeriod;
            m_Speed = m_Unit;

            m_FirstPage = new XNACS1Rectangle(new Vector2(0, m_HalfViewHeight),
                   m_ScollLength, m_ViewHeight, BackgroundImageName);

            // Both pages start at the same spot; UpdateScrollPages places them before the first
            // draw.
            m_SecondPage = new XNACS1Rectangle(new Vector2(0, m_HalfViewHeight),
                   m_ScollLength, m_ViewHeight, BackgroundImageName);
        }


        // Move the scene according to the current speed
        public void UpdateScroll()
        {
            m_CurrentXPosition += m_Speed;
            // The wrap keeps m_CurrentXPosition within 0 to m_ScollLength for steps smaller than
            // one page, so the first page always covers the left edge.
            if (m_CurrentXPosition > m_ScollLength)
            {
                // moved to the right and exceeded page length
                m_CurrentXPosition -= m_ScollLength;
            }
            if (m_CurrentXPosition < 0)
            {
                // moved left and exceeded the page length
                m_CurrentXPosition += m_ScollLength;
            }

            // Update the rectangles position to the scroll position
            UpdateScrollPages();
        }

        // Set the scrolling speed to rate * m_Unit
        public void SetScrollSpeed(float rate)
        {
            m_Speed = rate * m_Unit;
        }

        // Update the scroll pages for the current view bounds
        private void UpdateScrollPages()
        {
            // The first page's left edge sits at minus the scroll offset, so the view shows the
            // texture from that offset on.
            float l = -m_CurrentXPosition;
            float r = l + m_ScollLength;
            m_FirstPage.CenterX = 0.5f * (l + r);

            // Only need a second page already moved out a page length
            float viewRight = m_CurrentXPosition + m_ViewWidth;
            // The second page is placed right after the first only when the view reaches past the
            // first page's end.
            if (viewRight > m_ScollLength)
            {
                // update the position of the second page
                l = r;
                r = l + m_ScollLength;
                m_SecondPage.CenterX = 0.5f * (l + r);
                m_SecondPage.Visible = true;
            }
            else // the second page is not needed
                m_SecondPage.Visible = false;
        }

        // Update positions
        // Warning: this is hacking!
        public float UpdatePosition(float pos)
        {
            // Items in the world move left by the scroll step each update, so they keep pace with
            // the background.
            return pos -= m_Speed;   // simulate the fact that the background is moving!
        }
    }
}
