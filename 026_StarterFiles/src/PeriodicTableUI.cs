using System;

namespace StarterFiles
{
    class PeriodicTableUI
    {
        /// <summary>
        /// These values must match the numbers printed in the menu in RunProgram. Renumbering one
        /// side without the other sends choices to the wrong handler.
        /// </summary>
        const int QUIT = 0, PRINTALL = 1, PRINTONE = 2;
        const int ADDELEMENT = 3, EDITELEMENT = 4;
        private PeriodicTable m_theTable;

        public PeriodicTableUI()
        {
            m_theTable = new PeriodicTable();
        }
        public void RunProgram()
        {
            Console.WriteLine("Welcome to the Periodic Table Program!\n\n");
            int userInput;
            do
            {
                Console.WriteLine("\nPlease select from the following menu of options:");
                Console.WriteLine("0) Quit the program");
                Console.WriteLine("1) Print all the elements");
                Console.WriteLine("2) Print out a particular element");
                Console.WriteLine("3) Add a new element");
                Console.WriteLine("4) Edit an existing element");

                // The range 0 to 4 covers exactly QUIT through EDITELEMENT, so the default case is
                // reached only if the constants and this range drift apart.
                userInput = getValidUserInput(0, 4);

                switch (userInput)
                {
                    case PRINTALL:
                        printAllElements();
                        break;
                    case PRINTONE:
                        printOneElement();
                        break;
                    case ADDELEMENT:
                        addElementGetInput();
                        break;
                    case EDITELEMENT:
                        editElement();
                        break;
                    case QUIT:
                        break;
                    default:
                        Console.WriteLine("ERROR: You've selected an option which isn't supported!");
                        break;
                }
            }
            while (userInput != QUIT);

            Console.WriteLine("\nThank you for using the Periodic Table Program!");
            Console.WriteLine("(Please press the <Enter> key to exit)");
            // Waits for Enter so the console window stays open until the user has read the goodbye
            // message.
            Console.ReadLine();
        }

        private void printAllElements() { }

        private void printOneElement()
        {
            Console.WriteLine("What is the atomic number of the element you would like to print?");
            Console.WriteLine("Valid atomic numbers range from 1 to {0}", m_theTable.MaxAtomicNumber);

            // The bounds come from the table, so the printed range and the accepted range stay in
            // step.
            int atomicNum = getValidUserInput(1, m_theTable.MaxAtomicNumber);
        }

        private void addElementGetInput()
        {
            Console.WriteLine("What is the atomic number of the element you would like to add?");
            Console.WriteLine("Note that you can't replace an existing element");
            Console.WriteLine("Valid atomic numbers range from 1 to {0}" , m_theTable.MaxAtomicNumber);
            int atomicNum = getValidUserInput(1, m_theTable.MaxAtomicNumber);
            addElement(atomicNum);
        }

        /// <summary>
        /// Only a first character of y or Y adds the element. Any other answer, including an empty
        /// line, leaves the table unchanged.
        /// </summary>
        private void addElementIfUserWantsTo(int atomicNum)
        {
            Console.WriteLine("There is no data for that element!");
            Console.WriteLine("Would you like to add it now? (type 'y' or 'Y' to do so!)");
            // Console.Read returns just the first character typed, and the rest of the line stays
            // buffered until the next read.
            char userAnswer = (char)Console.Read();   //userAnswer might equal y or Y
            Console.ReadLine();  //Clear out the rest of the line/current input

            if ( ('y' == userAnswer) || ('Y' == userAnswer) )
            {
                addElement(atomicNum);
            }
        }

        private void addElement(int atomicNum) { }

        private void editElement()
        {
            Console.WriteLine("What is the atomic number of the element you would like to edit?");
            Console.WriteLine("Valid atomic numbers range from 1 to {0}", m_theTable.MaxAtomicNumber);
            int atomicNum = getValidUserInput(1, m_theTable.MaxAtomicNumber);
        }

        //Recommended functions:
        private double getValidUserInputDouble(double min, double max)
        {
            // Same loop as getValidUserInput but for decimals. Both bounds are inclusive, so
            // typing exactly min or max is accepted.
            double userInput;   //Hold reference of user entered value
            bool notANumber;

            //Boolean expression says to continue looping until a valid
            //double is entered which is in the correct range:
            while ((notANumber = !Double.TryParse(Console.ReadLine(), out userInput)) ||
                (userInput < min || userInput > max))
            {
                //Double.TryParse evaluated to false if the user input
                //wasn't a number at all, like if the user typed 'squid'
                if (notANumber)
                {
                    Console.WriteLine("You need to type in a decimal number, " +
                        "no less than {0}, and no greater than {1}", min, max);
                }
                //Double.TryParse evaluated to true in one of the following cases:
                else if (userInput < min)
                {
                    Console.WriteLine("You chose {0}, which is less than the smallest allowed number ({1})", userInput, min);
                }
                else if (userInput > max)
                {
                    Console.WriteLine("You chose {0}, which is larger than the largest allowed number ({1})", userInput, max);
                }
            }//End while loop, valid double is entered in correct range.

            // Reached only after a successful parse with the value inside min..max.
            return userInput;
        }

        /// <summary>
        /// Reads whole lines until one parses as an int within min..max inclusive. For example,
        /// with 0 and 4 it rejects "squid", -1 and 5, and accepts 3. If min is greater than max, no
        /// input can satisfy the range.
        /// </summary>
        private int getValidUserInput(int min, int max)
        {
            int userInput;   //Hold reference of user entered value
            bool notANumber;

            //Boolean expression says to continue looping until a valid
            //whole number is entered which is in the correct range:
            while ((notANumber = !int.TryParse(Console.ReadLine(), out userInput)) ||
                (userInput < min || userInput > max))
            {
                //int.TryParse evaluated to false if the user input
                //wasn't a number at all, like if the user typed 'squid'
                if (notANumber)
                {
                    Console.WriteLine("You need to type in a whole number, " +
                        "no less than {0}, and no greater than {1}", min, max);
                }
                //int.TryParse evaluated to true in one of the following cases:
                else if (userInput < min)
                {
                    Console.WriteLine("You chose {0}, which is less than the smallest allowed number ({1})", userInput, min);
                }
                else if (userInput > max)
                {
                    Console.WriteLine("You chose {0}, which is larger than the largest allowed number ({1})", userInput, max);
                }
            }//End while loop, valid whole number is entered in correct range.

            // Reached only after a successful parse with the value inside min..max.
            return userInput;
        }
    }
}
