using System;

namespace MonteCarloSolution
{
    class MonteCarloIntegrator
    {
        public void RunProgram()
        {
            Console.WriteLine("Welcome To The MonteCarlo Circle Area Estimator!!\n");

            //Set up our random and "places" (number of points tested)            
            Random rng = new Random();
            // With 1 point the estimate can only be 0 or the full 10000, so early rows show large
            // errors.
            int[] sampleSizes = { 1, 10, 100, 500, 1000, 5000, 10000, 50000, 100000, 500000 }; //Total points to sample                   
            double[] errors = new double[sampleSizes.Length]; //What is the error for each test (% off the expected value)

            //Our bounding constants
            double maxX = 100;
            double maxY = 100;
            double circleRadius = 10;           
            double circleCenterX = 50;
            double circleCenterY = 50;

            //Test the different sample sizes
            for (int i = 0; i < sampleSizes.Length; i++)
            {
                // One Random instance is shared across all runs so each sample size draws a fresh
                // sequence, not a repeat of the previous one.
                errors[i] = Integrate(rng, maxX, maxY, circleCenterX, circleCenterY, circleRadius, sampleSizes[i]);
            }

            //Report the Values
            Console.WriteLine("Max X:            {0}", maxX);
            Console.WriteLine("Max Y:            {0}", maxY);
            Console.WriteLine("Radius of Circle: {0}", circleRadius);
            
            Console.WriteLine("Num Points      Off by (%)");
            for (int i = 0; i < sampleSizes.Length; i++)
            {
                Console.WriteLine("{0}\t\t{1}", sampleSizes[i], errors[i]);
            }         
            Console.WriteLine("Type <enter> to quit");
            // Keeps the console window open until Enter is pressed.
            Console.ReadLine();
        }

        //Here is our Monte Carlo Integration        
        private double Integrate(Random rng, double maxX, double maxY, double circleCenterX, double circleCenterY, double circleRadius, int howManyPoints)
        {
            Console.WriteLine("Max X:{0}",maxX);
            Console.WriteLine("Max Y:{0}",maxY);
            Console.WriteLine("Total Area of Surrounding Space: {0}", (maxX*maxY));
            Console.WriteLine("Basing our estimate on {0} randomly selected points", howManyPoints);

            double pointX, pointY;
            int countInside = 0;

            for (int i = 0; i < howManyPoints; i++)
            {
                //Grab a random point in the region and check its inside the circle
                getRandomPoint(rng, maxX,out pointX, maxY,out pointY);                
                // A point exactly on the edge counts as inside, since the comparison uses <=.
                if (pointIsInsideCircle(pointX, pointY, circleCenterX, circleCenterY, circleRadius))
                {
                    countInside++;
                }
            }
            return calculateError(howManyPoints, countInside, maxX, maxY, circleRadius);                            
        }
        private void getRandomPoint(Random rng,double maxX,out double x,double maxY, out double y)
        {
            //Get the X and Y values
            x = rng.NextDouble() * maxX;
            y = rng.NextDouble() * maxY;
        }
        private bool pointIsInsideCircle(double ptX,double ptY,double circX,double circY,double circR)
        {
            //The Pythagorean theorem gives the point's distance from the center,
            //which is compared to the radius.      
            double distanceFromCenter = Math.Sqrt(Math.Pow(circX - ptX, 2) + Math.Pow(circY - ptY, 2));

            return distanceFromCenter <= circR;
        }
        private double calculateError(int total,int cInside,double maxX,double maxY, double circR)
        {
            //Estimate the circle's area from the share of points that landed inside it
            double circleArea = Math.PI*circR * circR;
            // Area estimate = rectangle area times the fraction of hits, e.g. 314 of 1000 points
            // in a 100x100 box gives 10000*314/1000 = 3140. cInside is multiplied first, so an int
            // hit count becomes a fraction only after scaling.
            double totalArea = (maxX * maxY) * cInside / total;

            double errorBy = totalArea - circleArea;
            // Signed percentage: positive means overestimate. With radius 10 the true area is
            // about 314.16, so an estimate of 0 (no hits) reports -100%.
            double pctErrorBy = (errorBy/circleArea) * 100;

            Console.WriteLine("% of Randomly Picked Points Inside The Circle: {0}", 100.0 * cInside / total);
            Console.WriteLine("Estimated Total Area Of the Circle: {0}", totalArea);
            Console.WriteLine("Actual Total Area Of the Circle: {0}", (circleArea));
            Console.WriteLine("The estimate was off by {0}, which is {1}% of the real circle",errorBy,pctErrorBy);
            Console.WriteLine("************************************************************");

            return pctErrorBy;
        }
    }
}
