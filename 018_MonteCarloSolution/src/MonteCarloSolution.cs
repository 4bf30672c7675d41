using System;
using System.Linq;

namespace MonteCarloSolution
{
    class Program
    {
        static void Main(string[] args)
        {
            MonteCarloIntegrator Program = new MonteCarloIntegrator();
            Program.RunProgram();
        }
    }
}
