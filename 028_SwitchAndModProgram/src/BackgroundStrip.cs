/*
 * Lays full-height vertical strips, each STRIP_WIDTH wide, across the world, with colors cycling
 * through seven rainbow colors from left to right. The public GetColor uses the same rule, strip
 * index modulo PERIOD, so it returns the color of the strip drawn under any x coordinate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
namespace SwitchAndMod_Program
{
    class BackgroundStrip
    {
        const int PERIOD = 7;
        public const float STRIP_WIDTH = 10;
        public BackgroundStrip()
        {
            // The center starts half a strip left of 0 and moves before each strip is made, so
            // centers fall at 5, 15, 25 and so on. The last strip can extend past WorldMax.X.
            Vector2 dACenter = new Vector2(-STRIP_WIDTH / 2, XNACS1Base.World.WorldMax.Y * 0.5f);
            while (dACenter.X < XNACS1Base.World.WorldMax.X)
            {
                dACenter.X += STRIP_WIDTH;
                Color cColor = GetColor(dACenter.X);
                XNACS1Rectangle cRectangle = new XNACS1Rectangle(dACenter, STRIP_WIDTH, XNACS1Base.World.WorldMax.Y);
                cRectangle.CenterColor = cColor;
                cRectangle.OutsideColor = cColor;
            }
        }
        private Color GetColor(int iColor)
        {
            Color cColor = Color.LightCyan;
            // Only indices 0 to 6 have a color. Anything else, such as the negative remainder
            // produced by x below -10, stays LightCyan.
            switch (iColor)
            {
                case 0: cColor = Color.Red; break;
                case 1: cColor = Color.Orange; break;
                case 2: cColor = Color.Yellow; break;
                case 3: cColor = Color.Green; break;
                case 4: cColor = Color.Blue; break;
                case 5: cColor = Color.Indigo; break;
                case 6: cColor = Color.Violet; break;
            }
            return cColor;
        }

        public Color GetColor(float x)
        {
            int color = TranslateLocationToColor(x, STRIP_WIDTH, PERIOD);
            return GetColor(color);
        }

        private int TranslateLocationToColor(float xLocation, float width, int howManyColors)
        {
            // The strip holding x, counted from 0, wraps around after howManyColors strips.
            int color = (int)(xLocation / width) % howManyColors;
            return color;
        }
    }
}
