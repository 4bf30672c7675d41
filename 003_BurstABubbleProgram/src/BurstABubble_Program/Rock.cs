/*
 * Defines a falling projectile that starts at 1.2 times the launcher velocity and draws with the
 * "rock" texture; from (0.5, 0.5) it starts at (0.6, 0.6).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BurstABubble_Program
{
    class Rock : Projectile
    {
        public override bool DoObjectUpdate()
        {
            // Gravity is applied before the base move, so each frame's step already uses the
            // lowered vertical speed.
            ApplyGravity();
            return base.DoObjectUpdate();
        }

        public override void GetUserInitInfo(Vector2 initV)
        {
            m_Speed = initV * 1.2f;
        }
        protected override string GetTexture()
        {
            return "rock";
        }
    }
}
