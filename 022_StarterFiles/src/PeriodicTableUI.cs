using System;
using System.Linq;


namespace StarterFiles
{
    /// <summary>
    /// This is the class which is responsible for running the user interface for the periodic table program.
    /// In this exercise, you shouldn't need to change anything in this class!
    /// You just need to focus on your PeriodicTable class, and Element class
    /// </summary>
    class PeriodicTableUI
    {
        // these are static members to make working with our menu options
        // easier and more readable
        private const int QUIT = 0;
        /// <summary>
        /// These values must match the numbers printed in the menu and the 0..4 range passed to
        /// getValidUserInput, so adding an option means changing all three places.
        /// </summary>
        private const int PRINTALL = 1;
        private const int PRINTONE = 2;
        private const int ADDELEMENT = 3;
        private const int EDITELEMENT = 4;

        // this is the actual periodic table
        // The user interface needs to have an instance of the actual
        // table which it should be working with and displaying
        private PeriodicTable m_theTable;

        /// <summary>
        /// The UI owns the only table, so every added or edited element lives only as long as this
        /// object does.
        /// </summary>
        public PeriodicTableUI()
        {
            m_theTable = new PeriodicTable();
        }

        /// <summary>
        /// Runs the program.  It will loop, printing out the menu, 
        /// and performing the proper actions, until the user chooses to quit.
        /// </summary>
        public void RunProgram()
        {
            Console.WriteLine("Welcome to the Periodic Table Program!\n\n");

            int userMenuChoice;

            // A do-while is used so the menu is shown at least once before the quit check runs.
            do
            {
                // print our menu options
                Console.WriteLine("\nPlease select from the following menu of options:");
                Console.WriteLine("0) Quit the program");
                Console.WriteLine("1) Print all the elements");
                Console.WriteLine("2) Print out a particular element");
                Console.WriteLine("3) Add a new element");
                Console.WriteLine("4) Edit an existing element");

                // The range 0..4 means the default branch below can only be reached if a constant
                // is changed without widening this range.
                userMenuChoice = getValidUserInput(0, 4);

                switch (userMenuChoice)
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
                    // Nothing is done here; the loop condition compares against QUIT and ends
                    // the program.
                    case QUIT:
                        break;  // script will exit on its own
                    default:
                        Console.WriteLine("ERROR: You've selected an option which isn't supported!");
                        break;
                }
            } while (userMenuChoice != QUIT);
            Console.WriteLine("\nThank you for using the Periodic Table Program!");
            Console.WriteLine("(Please press the <Enter> key to exit)");
            // Waits for Enter so the console window stays open long enough to read the goodbye
            // message.
            Console.ReadLine();
        }



        /// <summary>
        /// Prints out all elements in the periodic table
        /// </summary>
        private void printAllElements()
        {
            // Atomic numbers start at 1 and MaxAtomicNumber is inclusive, so the loop runs 1..113
            // rather than over array indexes 0..112.
            for (int i = 1; i <= m_theTable.MaxAtomicNumber; i++)
            {
                if (m_theTable.ElementHasData(i))
                {
                    // This is called only after ElementHasData returns true, because getElement
                    // returns null for an empty slot.
                    m_theTable.getElement(i).Print();
                }
                else
                {
                    Console.WriteLine("Atomic #{0}: <Missing>", i);
                }
            }
        }

        private void printOneElement()
        {
            // Figure out what the atomic number should be by asking the user
            // for input. 
            Console.WriteLine("What is the atomic number of the element you would like to print?");
            Console.WriteLine("Valid atomic numbers range from 1 to {0}", m_theTable.MaxAtomicNumber);
            // The range is limited to valid atomic numbers, so ElementHasData never sees an
            // out-of-range value from here.
            int atomicNumber = getValidUserInput(1, m_theTable.MaxAtomicNumber);

            // If the atomic number's place in the periodic table has an actual element,
            // print the element
            if (m_theTable.ElementHasData(atomicNumber))
            {
                m_theTable.getElement(atomicNumber).Print();
            }

            // If there is no data in the periodic table for that atomic number,
            //     check to see if the user wants to add it.  
            else
            {
                // An empty slot is not an error here; the user is offered the chance to fill it.
                addElementIfUserWantsTo(atomicNumber);
            }

        }

        /// <summary>
        /// This method obtains user input to get the atomic number of the element the user wants to
        /// add (and then actually add that element).
        /// This method doesn't need to do anything other than ask for the atomic number
        /// (using the getValidUserInput() method)
        /// and then passing that int along to the addElement() method
        /// </summary>
        private void addElementGetInput()
        {
            // ask the user what the atomic number of the new element should be
            Console.WriteLine("What is the atomic number of the element you would like to add?");
            Console.WriteLine("Note that you can't replace an existing element");
            Console.WriteLine("Valid atomic numbers range from 1 to {0}", m_theTable.MaxAtomicNumber);
            // The choice is not checked for existing data here, because addElement does that check
            // itself.
            int atomicNumber = getValidUserInput(1, m_theTable.MaxAtomicNumber);

            // now we've got the user's choice of atomic number in the variable "atomicNumber"

            // now that we have that int, it's time to use a method which will add an element!
            addElement(atomicNumber);
        }


        /// <summary>
        /// Asks the user if they want to add an element to a particular location in the periodic table.
        /// If they type in 'Y' or 'y' when asked, then this method should call the method called addElement()
        /// and pass it along the intended atomic number
        /// </summary>
        private void addElementIfUserWantsTo(int atomicNum)
        {
            Console.WriteLine("There is no data for that element!");

            Console.WriteLine("Would you like to add it now? (type 'y' or 'Y' to do so!)");

            // Read returns an int, and casting it to char takes only the first character typed; if
            // input has ended, the cast gives a character that matches neither 'y' nor 'Y'.
            char userInput = (char)Console.Read();
            // This throws away the rest of the line, including the newline, so the next ReadLine
            // does not return it as an empty answer.
            Console.ReadLine();     // necessary b/c Read() only pulls a single char from input

            if ('y' == userInput || 'Y' == userInput)
            {
                addElement(atomicNum);
            }
        }


        /// <summary>
        /// Actually creates and adds an element for a user.
        /// This method should obtain all the info for an Element
        /// (its name, symbol, and atomic weight) from the user,
        /// create the corresponding element
        /// (just uses the user's info, along with the atomic number
        /// that was passed in to build the appropriate element)
        /// and then (finally) place the newly created element
        /// into the appropriate place in the periodic table
        /// (that's the part that finally makes it a part of the table
        /// and causes the program to remember that the element is there
        /// at that point in the table)
        /// </summary>
        /// <param name="atomicNum"></param>
        private void addElement(int atomicNum)
        {
            // before adding, make sure that there's not already an element in the table at that same atomic number
            if (m_theTable.ElementHasData(atomicNum))
            {
                // Adding never replaces an existing element; editElement is the only way to change
                // one.
                Console.WriteLine("That element already has data (and you're not allowed to overwrite it!)");
                m_theTable.getElement(atomicNum).Print();
                return;
            }

            Console.WriteLine("There is no data for that element, so you can add your own");

            Console.WriteLine("What is the element's name?");
            // Name and symbol are taken as typed, so an empty line stores an empty string.
            string theName = Console.ReadLine();

            Console.WriteLine("What is the element's symbol?");
            string theSymbol = Console.ReadLine();

            Console.WriteLine("What is the element's atomic weight?");
            // Zero is accepted as a weight, and there is effectively no upper limit.
            double theAtomicWeight = getValidUserInputDouble(0, double.MaxValue);

            // at this point we have all the info needed to create our element

            // now we'll just create the element, and then add it to our list
            Element theElement = new Element(atomicNum, theName, theSymbol, theAtomicWeight);
            // The atomic number passed in is used both inside the element and for its slot, so
            // Print's metal ranges match the position in the table.
            m_theTable.setElement(atomicNum, theElement);

            Console.WriteLine("Element created!");
        }


        private void editElement()
        {
            Console.WriteLine("What is the atomic number of the element you would like to edit?");
            Console.WriteLine("Valid atomic numbers range from 1 to {0}", m_theTable.MaxAtomicNumber);
            int atomicNumber = getValidUserInput(1, m_theTable.MaxAtomicNumber);

            // If the theTable doesn't have any element with that atomic number, then offer an
            // opportunity to add it
            if (!m_theTable.ElementHasData(atomicNumber))
            {
                // Editing an empty slot falls through to the add flow, so the user never edits a
                // null element.
                addElementIfUserWantsTo(atomicNumber);
            }
            // though, if the table does have an element with that atomic number (a.k.a. that table position
            // doesn't contain the "null" value), then go ahead and provide the ability to edit
            else
            {
                // get the existing element
                Element elemToEdit = m_theTable.getElement(atomicNumber);

                // show the existing element's name / symbol / atomic weight
                Console.WriteLine("Here is the element's current info:");
                elemToEdit.Print();

                // get a name from the user
                Console.WriteLine("What would you like the new name to be? (press enter on blank line to remain unchanged)");
                string newName = Console.ReadLine();

                // If nothing is typed in that first blank line (signifying that the user
                // doesn't want to change the name), skip this code
                if ("" != newName)      
                {
                    elemToEdit.setName(newName);
                }

                // get a symbol from the user
                Console.WriteLine("What would you like the new symbol to be? (press enter on blank line to remain unchanged)");
                string newSymbol = Console.ReadLine();

                // If nothing is typed in that first blank line (signifying that the user
                // doesn't want to change the symbol),  skip this code
                if ("" != newSymbol)
                {
                    elemToEdit.setSymbol(newSymbol);
                }

                // get an atomic weight from the user
                Console.WriteLine("What would you like the new weight to be?");
                // Unlike name and symbol, the weight has no keep-unchanged option, so a value must
                // always be typed in again.
                double newWeight = getValidUserInputDouble(0, double.MaxValue);
                // The element is the same object stored in the table, so no setElement call is
                // needed after changing it.
                elemToEdit.setWeight(newWeight);

                // Having told the element what its new name, symbol, and atomic weight should be,
                // the element is now all changed
                // The periodic table holds this very same instance of element, so
                // it already sees the changes

                // Telling the user what the element's new info looks like
                Console.WriteLine("Here is the element's new info:");
                elemToEdit.Print();
            }

        }

        /// <summary>
        /// Obtains a double from the user (querries for and reads it from the console)
        /// This method won't return until the user has provided a valid number --
        /// And won't return until the number the user provides is between the two values
        /// "min" and "max" (with "max" being included in the set of valid values)
        /// </summary>
        /// <returns></returns>
        private double getValidUserInputDouble(double min, double max)
        {
            double theInput;
            bool inValidInput;
            string line;

            // The assignment inside the condition records whether parsing failed, so the loop body
            // can pick the right message; if parsing fails, the range checks run on the zero that
            // TryParse sets. "NaN" parses but is no number, so it counts as a failed parse.
            while (
                        (inValidInput = !double.TryParse(line = Console.ReadLine(), out theInput) || double.IsNaN(theInput))
                        || theInput < min || theInput > max
                )
            {
                // At the end of the input no more lines can come, so the program ends here.
                if (null == line) Environment.Exit(0);
                if (inValidInput)
                {
                    // The prompt is not repeated; the loop just waits for the next line.
                    Console.WriteLine("You need to type in a decimal number, no less than {0}, and no greater than {1}", min, max);
                }
                else if (theInput < min)
                {
                    Console.WriteLine("You chose {0}, which is less than the smallest allowed number ({1})", theInput, min);
                }
                else if (theInput > max)
                {
                    Console.WriteLine("You chose {0}, which is larger than the largest allowed number ({1})", theInput, max);
                }
            }

            // Reached only when parsing succeeded and min <= theInput <= max, with both ends
            // included.
            return theInput;

        }

        /// <summary>
        /// Obtains an int from the user (querries for and reads it from the console)
        /// This method won't return until the user has provided a valid int --
        /// And won't return until the int the user provides is between the two values
        /// "min" and "max" (with "max" being included in the set of valid values)
        /// </summary>
        /// <returns></returns>
        private int getValidUserInput(int min, int max)
        {
            int theInput;
            bool inValidInput;
            string line;

            // This follows the same pattern as getValidUserInputDouble; int.TryParse rejects
            // decimals such as "2.5", as well as values outside the int range.
            while (
                        (inValidInput = !int.TryParse(line = Console.ReadLine(), out theInput))
                        || theInput < min || theInput > max
                )
            {
                // At the end of the input no more lines can come, so the program ends here.
                if (null == line) Environment.Exit(0);
                if (inValidInput)
                {
                    Console.WriteLine("You need to type in a whole number, no less than {0}, and no greater than {1}", min, max);
                }
                else if (theInput < min)
                {
                    Console.WriteLine("You chose {0}, which is less than the smallest allowed number ({1})", theInput, min);
                }
                else if (theInput > max)
                {
                    Console.WriteLine("You chose {0}, which is larger than the largest allowed number ({1})", theInput, max);
                }
            }

            return theInput;
        }

    }
}
