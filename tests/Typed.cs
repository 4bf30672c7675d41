using System;
using System.IO;
using System.Reflection;

// Console redirection is global, so no two tests may run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs a console part's Main on typed lines and returns what it printed.</summary>
    static class Typed
    {
        public static string Run(Assembly part, params string[] lines)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetIn(new Lines(string.Join("\n", lines) + "\n"));
            Console.SetOut(output);
            try { part.EntryPoint.Invoke(null, new object[] { new string[0] }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            finally { Console.SetIn(oldIn); Console.SetOut(oldOut); }
            return output.ToString();
        }

        /// <summary>How many times part stands in text.</summary>
        public static int Count(string text, string part)
        {
            return text.Split(part).Length - 1;
        }

        /// <summary>Input that runs out fails the test, where a prompt would loop on null forever.</summary>
        class Lines : StringReader
        {
            public Lines(string text) : base(text) { }
            public override string ReadLine()
            {
                return base.ReadLine() ?? throw new EndOfStreamException("the program asked for more input");
            }
        }
    }
}
