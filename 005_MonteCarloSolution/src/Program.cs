/*
 * Entry point: builds one integrator and runs it once; command-line arguments are ignored.
 */
namespace MonteCarloSolution
{
    class Program
    {
        static void Main(string[] args)
        {
            MonteCarloIntegrator calculator = new MonteCarloIntegrator();
            calculator.RunProgram();
        }
    }
}
