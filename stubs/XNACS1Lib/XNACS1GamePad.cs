// Stand-in for the 2D library the games were written for (XNACS1Lib): written here from what
// the games call; it is not that library.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XnaButtons = Microsoft.Xna.Framework.Input.Buttons;

namespace XNACS1Lib
{
    /// <summary>
    /// The gamepad, played on the keyboard: A B X Y are A B X Y, Back is Escape, Start is Enter,
    /// the left stick I M J K, the right stick the arrow keys, the triggers Q and E, the D-pad's
    /// left and right F and H. A stick or trigger key held is full deflection.
    /// </summary>
    public class XNACS1GamePad
    {
        private GamePadState m_State;
        private GamePadState m_Previous;

        public GamePadButtons Buttons { get { return m_State.Buttons; } }
        public GamePadThumbSticks ThumbSticks { get { return m_State.ThumbSticks; } }
        public GamePadTriggers Triggers { get { return m_State.Triggers; } }
        public GamePadDPad Dpad { get { return m_State.DPad; } }

        public bool ButtonAClicked() { return Clicked(XnaButtons.A); }
        public bool ButtonBClicked() { return Clicked(XnaButtons.B); }
        public bool ButtonXClicked() { return Clicked(XnaButtons.X); }
        public bool ButtonYClicked() { return Clicked(XnaButtons.Y); }
        public bool ButtonBackClicked() { return Clicked(XnaButtons.Back); }
        public bool ButtonStartClicked() { return Clicked(XnaButtons.Start); }

        /// <summary>True only in the frame the button goes down.</summary>
        private bool Clicked(XnaButtons button)
        {
            return m_State.IsButtonDown(button) && m_Previous.IsButtonUp(button);
        }

        /// <summary>
        /// Takes one frame's key state: each frame hands it the keyboard, and a test may hand it
        /// keys of its own.
        /// </summary>
        public void Read(KeyboardState keys)
        {
            XnaButtons pressed = 0;
            if (keys.IsKeyDown(Keys.A)) pressed |= XnaButtons.A;
            if (keys.IsKeyDown(Keys.B)) pressed |= XnaButtons.B;
            if (keys.IsKeyDown(Keys.X)) pressed |= XnaButtons.X;
            if (keys.IsKeyDown(Keys.Y)) pressed |= XnaButtons.Y;
            if (keys.IsKeyDown(Keys.Escape)) pressed |= XnaButtons.Back;
            if (keys.IsKeyDown(Keys.Enter)) pressed |= XnaButtons.Start;

            m_Previous = m_State;
            m_State = new GamePadState(
                new GamePadThumbSticks(Stick(keys, Keys.I, Keys.M, Keys.J, Keys.K),
                                       Stick(keys, Keys.Up, Keys.Down, Keys.Left, Keys.Right)),
                new GamePadTriggers(Held(keys, Keys.Q), Held(keys, Keys.E)),
                new GamePadButtons(pressed),
                new GamePadDPad(ButtonState.Released, ButtonState.Released,
                                keys.IsKeyDown(Keys.F) ? ButtonState.Pressed : ButtonState.Released,
                                keys.IsKeyDown(Keys.H) ? ButtonState.Pressed : ButtonState.Released));
        }

        private static float Held(KeyboardState keys, Keys key)
        {
            return keys.IsKeyDown(key) ? 1 : 0;
        }

        private static Vector2 Stick(KeyboardState keys, Keys up, Keys down, Keys left, Keys right)
        {
            return new Vector2(Held(keys, right) - Held(keys, left), Held(keys, up) - Held(keys, down));
        }
    }
}
