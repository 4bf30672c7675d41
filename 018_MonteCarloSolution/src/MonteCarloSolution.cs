/*
 * Creates a MonteCarloIntegrator and hands program control to its RunProgram method.
 */
using System;
using System.Linq;

namespace MonteCarloSolution
{
    class Program
    {
        static void Main(string[] args)
        {
            MonteCarloIntegrator integrator = new MonteCarloIntegrator();
            integrator.RunProgram();
        }
    }
}
