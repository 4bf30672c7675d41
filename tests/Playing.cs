using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace Tests
{
    /// <summary>
    /// Plays a game the way its window does: InitializeWorld once, then frames that hand the
    /// gamepad a key state, move the travelling primitives and run UpdateWorld. Keeps the cues.
    /// </summary>
    sealed class Playing : IDisposable
    {
        private readonly TextWriter m_Console = Console.Out;
        private readonly StringWriter m_Printed = new StringWriter();
        public readonly XNACS1Base Game;

        public Playing(XNACS1Base game)
        {
            Console.SetOut(m_Printed);
            Game = game;
            Call("InitializeWorld");
        }

        public void Frame(params Keys[] keys)
        {
            Call("Frame", new KeyboardState(keys));
        }

        public void Frames(int count, params Keys[] keys)
        {
            for (int i = 0; i < count; i++)
                Frame(keys);
        }

        /// <summary>A key down for one frame, then let go.</summary>
        public void Press(Keys key)
        {
            Frame(key);
            Frame();
        }

        /// <summary>Frames on the keys that choose gives, until the cue plays (at most max frames).</summary>
        public bool Until(string cue, int max, Func<Keys[]> choose)
        {
            int before = Count(cue);
            for (int i = 0; i < max && Count(cue) == before; i++)
                Frame(choose());
            return Count(cue) > before;
        }

        public string Cues { get { return m_Printed.ToString(); } }

        public int Count(string cue)
        {
            return Cues.Split('\n').Count(line => line.TrimEnd() == "cue: " + cue);
        }

        public string Top { get { return XNACS1Base.TopStatus; } }
        public string Bottom { get { return XNACS1Base.BottomStatus; } }
        public XNACS1World World { get { return XNACS1Base.World; } }
        public List<XNACS1Primitive> Drawn { get { return XNACS1Base.World.DrawSet; } }

        public bool Exited
        {
            get { return (bool)typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game); }
        }

        /// <summary>Equal to a thousandth on each axis.</summary>
        public static void Near(Vector2 expected, Vector2 actual)
        {
            Xunit.Assert.Equal(expected.X, actual.X, 3);
            Xunit.Assert.Equal(expected.Y, actual.Y, 3);
        }

        /// <summary>A private field of the game or of one of its parts.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            Console.SetOut(m_Console);
            Game.Dispose();
        }

        private void Call(string method, params object[] args)
        {
            try
            {
                typeof(XNACS1Base).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Game, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
