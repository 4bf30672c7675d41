/*
 * Runs two builds of the Monte Carlo program through Typed.Run with one empty input line, and
 * checks the printed text with regular expressions. Numbers pulls out every number that follows a
 * given label, so the tests can compare the sample sizes, the last error, and the percentages and
 * areas line by line.
 */
extern alias MonteCarlo005;
extern alias MonteCarlo018;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class MonteCarloTests
    {
        public static TheoryData<string> Parts = new TheoryData<string> { "005", "018" };

        static Assembly Part(string name)
        {
            // Any name other than 005 selects 018.
            return name == "005" ? typeof(MonteCarlo005::MonteCarloSolution.Program).Assembly
                                 : typeof(MonteCarlo018::MonteCarloSolution.Program).Assembly;
        }

        static double[] Numbers(string output, string label)
        {
            // The label is escaped so it is matched literally. The group takes an optional sign,
            // digits and dots, and an exponent such as E-05. Invariant culture makes '.' always
            // parse as the decimal point.
            return Regex.Matches(output, Regex.Escape(label) + @" (-?[0-9.]+(E[+-]?[0-9]+)?)")
                .Select(m => double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
        }

        [Theory, MemberData(nameof(Parts))]
        public void EstimatesTheAreaForTenSampleSizesAndWaitsForEnter(string part)
        {
            // The empty line answers the closing "Type <enter> to quit" prompt.
            string output = Typed.Run(Part(part), "");

            int[] sizes = { 1, 10, 100, 500, 1000, 5000, 10000, 50000, 100000, 500000 };
            Assert.Equal(sizes, Numbers(output, "Basing our estimate on").Select(n => (int)n));
            Assert.Contains("Num Points      Off by (%)", output);
            foreach (int size in sizes)
                Assert.Matches(@"\n" + size + @"\t\t-?[0-9.E+-]+\r?\n", output);
            // Carriage returns are dropped so the check holds whichever newline the console
            // writes.
            Assert.EndsWith("Type <enter> to quit\n", output.Replace("\r", ""));
            // The last "which is" value is the error for 500000 points.
            double last = Numbers(output, "which is").Last();
            Assert.InRange(last, -5, 5);   // 500000 points come within a few percent
        }

        [Theory, MemberData(nameof(Parts))]
        public void PrintsTheShareOfPointsInsideAsAPercentage(string part)
        {
            string output = Typed.Run(Part(part), "");

            double[] percents = Numbers(output, "% of Randomly Picked Points Inside The Circle:");
            double[] areas = Numbers(output, "Estimated Total Area Of the Circle:");
            // One line for each of the ten sample sizes.
            Assert.Equal(10, percents.Length);
            for (int i = 0; i < percents.Length; i++)
            {
                Assert.InRange(percents[i], 0, 100);
                // the 100 x 100 box: area = 10000 * share = 100 * percentage
                Assert.Equal(areas[i], percents[i] * 100, 6);
            }
        }
    }
}
