// Stand-in for the 2D library the games were written for (XNACS1Lib): written here from what
// the games call; it is not that library.
using System;
using System.IO;
using FontStashSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XNACS1Lib
{
    /// <summary>
    /// A game in an 800 x 450 window: InitializeWorld once, then 60 frames a second, each reading
    /// the keys into GamePad, moving the travelling primitives unless the world is paused, and
    /// calling UpdateWorld. The primitives are drawn plain, then the two status lines; a cue is
    /// printed as "cue: NAME".
    /// </summary>
    public abstract class XNACS1Base : Game
    {
        internal const float WIDTH = 800;
        internal const float HEIGHT = 450;
        private const string FONT = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
        private const float STATUS_SIZE = 16;
        private const int DISC_SIZE = 128;
        private const float OUTLINE = 3;

        private static readonly Random s_Random = new Random();
        internal static string TopStatus { get; private set; } = "";
        internal static string BottomStatus { get; private set; } = "";

        private SpriteBatch m_Batch;
        private Texture2D m_Box;
        private Texture2D m_Disc;
        private FontSystem m_Fonts;

        public static XNACS1World World { get; private set; } = new XNACS1World();
        public static XNACS1GamePad GamePad { get; private set; } = new XNACS1GamePad();

        protected XNACS1Base()
        {
            World = new XNACS1World();
            GamePad = new XNACS1GamePad();
            TopStatus = BottomStatus = "";
            GraphicsDeviceManager graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = (int)WIDTH;
            graphics.PreferredBackBufferHeight = (int)HEIGHT;
            TargetElapsedTime = TimeSpan.FromSeconds(1.0 / 60);
        }

        protected abstract void InitializeWorld();
        protected abstract void UpdateWorld();

        public static void EchoToTopStatus(string message) { TopStatus = message; }
        public static void EchoToBottomStatus(string message) { BottomStatus = message; }

        /// <summary>There is no sound device: the cue's name is printed.</summary>
        public static void PlayACue(string cue) { Console.WriteLine("cue: " + cue); }

        public static float RandomFloat() { return (float)s_Random.NextDouble(); }
        public static float RandomFloat(float max) { return RandomFloat() * max; }
        public static float RandomFloat(float min, float max) { return min + RandomFloat() * (max - min); }
        public static int RandomInt(int max) { return s_Random.Next(max); }
        public static int RandomInt(int min, int max) { return s_Random.Next(min, max); }

        protected override void LoadContent()
        {
            m_Batch = new SpriteBatch(GraphicsDevice);
            m_Box = new Texture2D(GraphicsDevice, 1, 1);
            m_Box.SetData(new[] { Color.White });
            m_Disc = new Texture2D(GraphicsDevice, DISC_SIZE, DISC_SIZE);
            Color[] disc = new Color[DISC_SIZE * DISC_SIZE];
            Vector2 middle = new Vector2(DISC_SIZE / 2f);
            for (int i = 0; i < disc.Length; i++)
            {
                Vector2 pixel = new Vector2(i % DISC_SIZE + 0.5f, i / DISC_SIZE + 0.5f);
                disc[i] = Vector2.Distance(pixel, middle) <= DISC_SIZE / 2f ? Color.White : Color.Transparent;
            }
            m_Disc.SetData(disc);
            m_Fonts = new FontSystem();
            m_Fonts.AddFont(File.ReadAllBytes(FONT));
            InitializeWorld();
        }

        protected override void Update(GameTime gameTime)
        {
            Frame(Keyboard.GetState());
            base.Update(gameTime);
        }

        /// <summary>One frame on the given keys (the keyboard's, or a test's).</summary>
        protected void Frame(KeyboardState keys)
        {
            GamePad.Read(keys);
            if (!World.Paused)
                World.Travel();
            UpdateWorld();
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(World.BackgroundColor);
            m_Batch.Begin();
            foreach (XNACS1Primitive p in World.DrawSet)
            {
                if (p.Visible)
                    DrawPrimitive(p);
            }
            SpriteFontBase status = m_Fonts.GetFont(STATUS_SIZE);
            m_Batch.DrawString(status, TopStatus, new Vector2(4, 2), Color.Black);
            m_Batch.DrawString(status, BottomStatus, new Vector2(4, HEIGHT - STATUS_SIZE - 6), Color.Black);
            m_Batch.End();
            base.Draw(gameTime);
        }

        /// <summary>The shape in OutsideColor, a copy inset by the outline in CenterColor, the label on top.</summary>
        private void DrawPrimitive(XNACS1Primitive p)
        {
            Texture2D shape = p is XNACS1Circle ? m_Disc : m_Box;
            Vector2 at = World.ToScreen(p.Center);
            Vector2 size = p.Size * World.PixelsPerUnit;
            Vector2 inset = size - new Vector2(2 * Math.Min(0.15f * Math.Min(size.X, size.Y), OUTLINE));
            Vector2 origin = new Vector2(shape.Width, shape.Height) / 2;
            Vector2 texture = new Vector2(shape.Width, shape.Height);
            m_Batch.Draw(shape, at, null, p.OutsideColor, -p.Rotation, origin, size / texture, SpriteEffects.None, 0);
            m_Batch.Draw(shape, at, null, p.CenterColor, -p.Rotation, origin, inset / texture, SpriteEffects.None, 0);
            if (!string.IsNullOrEmpty(p.Label))
            {
                SpriteFontBase font = m_Fonts.GetFont(Math.Clamp(0.6f * Math.Min(size.X, size.Y), 8, 32));
                m_Batch.DrawString(font, p.Label, at - font.MeasureString(p.Label) / 2, p.LabelColor);
            }
        }
    }
}
