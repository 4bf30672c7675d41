using Microsoft.Xna.Framework;

namespace BurstABubble_Program
{
    class Fireworks : Projectile
    {
        public override bool DoObjectUpdate()
        {
            //No ApplyGravity() call before the base move! Fireworks ignores gravity.
            return base.DoObjectUpdate();
        }

        public override void GetUserInitInfo(Vector2 initV)
        {
            // Scales the launch velocity by 1.1, so (0.5, 0.5) becomes (0.55, 0.55).
            m_Speed = initV * 1.1f;
        }

        protected override string GetTexture()
        {
            return "explosion";
        }
    }
}
