/*
 * Each RunProgram call writes the same greeting line to standard output twice, through two calls
 * to one helper.
 */
using System;

namespace MonteCarloSolution
{
    class MonteCarloIntegrator
    {
        public void RunProgram()
        {
            trivialExampleMethod();
            trivialExampleMethod();
        }

        private void trivialExampleMethod()
        {
            Console.WriteLine("Hello, World!");
        }
    }
}
