/*
 * Runs an interactive console menu that drives a single CBinarySearchTree of characters until the
 * user picks option 9 or standard input ends. Each pass prints the menu, reads one line, checks
 * that it is an integer from 0 to 9, clears the screen and dispatches to one tree operation. The
 * local tree variable is the only shared state: option 0 replaces it, Add and Balance change it in
 * place, and Clone builds a second tree that is printed and then dropped. Options 1 and 5 read a
 * second line and use only its first character.
 */
using System;

namespace BSTSolution
{
    class ConsoleUI
    {

        /// <summary>
        /// Blocks inside the loop until keepRunning is cleared by choice 9 or ReadLine returns
        /// null, so it only returns when the user is finished.
        /// </summary>
        public void RunProgram()
        {
            // Starts empty; every menu option reads this one variable, so replacing it (choice 0)
            // is how the tree is cleared rather than removing nodes one by one.
            CBinarySearchTree tree = new CBinarySearchTree();
            // Only case 9 sets this to false; the null-input break is the other way out of the
            // loop.
            bool keepRunning = true;

            // The full menu is redrawn on every pass, including after a rejected choice, because
            // each rejection ends with continue.
            while( keepRunning )
            {
                System.Console.WriteLine();
                System.Console.WriteLine();
                System.Console.WriteLine("Welcome to the console based, Binary Search Tree exercising program!");
                System.Console.WriteLine();
                System.Console.WriteLine("Your options at this point are:");
                System.Console.WriteLine();
                System.Console.WriteLine("\t0) Clear the tree (drop all values)");
                System.Console.WriteLine("\t1) Add a value to the tree");
                System.Console.WriteLine("\t2) Print all the values in the tree, in order\n\t\t(lowest value to highest value)");
                System.Console.WriteLine("\t3) Print out the structure of the tree\n\t\t(pre-order traversal)");
                System.Console.WriteLine("\t4) Print out the depth of the tree");
                System.Console.WriteLine("\t5) Search the tree, in an attempt to find a particular character");
                System.Console.WriteLine("\t6) Clone the tree");
                System.Console.WriteLine("\t7) Balance the tree");
                System.Console.WriteLine("\t8) Run the unit tests");
                System.Console.WriteLine("\t9) Exit this program");


                System.Console.WriteLine();
                System.Console.WriteLine("Type in the number corresponding to your choice, then press the 'Enter' key");
                System.Console.Write("> "); // no "\n"

                int choice;
                // Non-numeric input, or an empty line, fails TryParse and restarts the loop.
                // ReadLine returns null at end of input, and the program then ends as if 9 was
                // chosen.
                String line = System.Console.ReadLine();
                if( null == line )
                    break;
                if( !int.TryParse( line, out choice ) )
                {
                    System.Console.WriteLine("You need to type in an integer");
                    continue;
                }
                // Guarantees the switch below handles every value that gets past here; for example
                // 10 or -1 prints this message and the menu is shown again without the screen
                // being cleared.
                if( choice < 0 || choice > 9 )
                {
                    System.Console.WriteLine("You need to type in one of choices above.  You typed in: {0}", choice);
                    continue;
                }

                // Clearing happens only after a valid choice, so error messages stay visible above
                // the redrawn menu, while the chosen action's output starts on a fresh screen.
                System.Console.Clear();

                switch( choice )
                {
                    case 0:
                    {
                        // reset the tree
                        tree = new CBinarySearchTree();
                    }
                    break;
                    case 1:
                    {
                        // Add a character
                        System.Console.WriteLine("What character would you like to add? (Type in the character, then press 'Enter'");
                        System.Console.Write("> "); // no "\n"

                        String str = System.Console.ReadLine();
                        // An empty line or end of input is rejected; continue here jumps to the
                        // next while iteration, not just out of the switch, so no Add is
                        // attempted.
                        if( null == str || 0 >= str.Length )
                        {
                            System.Console.WriteLine("You need to type in a at least one character!");
                            continue;
                        }

                        // Only the first character is used, so typing "abc" adds 'a'. Only the two
                        // codes below produce a message; any other returned code prints nothing.
                        CBinarySearchTree.ErrorCode errCode = tree.Add( str[0] );
                        switch( errCode )
                        {
                            case CBinarySearchTree.ErrorCode.AleadyInTree:
                                System.Console.WriteLine("I'm sorry, but {0} is already in the tree, and duplicate values are not allowed", str[0]);
                            break;
                            case CBinarySearchTree.ErrorCode.Success:
                                System.Console.WriteLine("{0} has been successfully added to the tree", str[0]);
                            break;
                        }
                    }
                    break;
                    case 2:
                    {
                        // Print all the values in the tree (in order)
                        System.Console.WriteLine("Here are all the values in the tree, starting with the lowest/smallest, and going up to the highes/largest:");
                        char[] valArray = tree.GetAllInOrder();
                        // The separator is written before every element except the first, so
                        // ['a','b','c'] prints "a, b, c" with no trailing comma and no final
                        // newline; an empty array prints nothing after the heading.
                        for( int cnt = 0; cnt < valArray.Length; ++cnt )
                        {
                            if( 0 < cnt )
                                System.Console.Write(", ");
                            System.Console.Write("{0}", valArray[cnt]);
                        }
                    }
                    break;
                    case 3:
                    {
                        // Print the tree structure
                        System.Console.WriteLine("Here are all the values in the tree:");
                        System.Console.WriteLine("\t(Pre-order traversal - 'structural' view");
                        // PrintStructure writes its own output to the console; this method only
                        // supplies the heading.
                        tree.PrintStructure();
                    }
                    break;
                    case 4:
                    {
                        // Find the depth of the tree
                        System.Console.WriteLine("The tree currently as a depth of: {0}", tree.FindDepth());
                    }
                    break;
                    case 5:
                    {
                        // Search (find) the tree for a character
                        System.Console.WriteLine("What character would you like to search for? (Type in the character, then press 'Enter'");
                        System.Console.Write("> "); // no "\n"

                        String str = System.Console.ReadLine();
                        // Same check as for adding: empty or null input skips the search and
                        // restarts the menu loop.
                        if( null == str || 0 >= str.Length )
                        {
                            System.Console.WriteLine("You need to type in a at least one character!");
                            continue;
                        }

                        // find the node
                        System.Console.WriteLine("Searching for {0}", str[0]);
                        // Find returns a bool and is given only the first character typed, so
                        // "xyz" searches for 'x'.
                        if( tree.Find(str[0]) )
                        {
                            System.Console.WriteLine("We DID find {0} in the tree!", str[0]);
                        }
                        else
                        {
                            System.Console.WriteLine("We did NOT find {0} in the tree!", str[0]);
                        }
                    }
                    break;
                    case 6:
                    {
                        System.Console.WriteLine("Cloning the tree:");

                        System.Console.WriteLine("First: here is a 'Structural' (pre-order) view of the data in the ORIGINAL tree:");
                        System.Console.WriteLine();
                        tree.PrintStructure();
                        System.Console.WriteLine();

                        // The clone is held only in this block's local, so once the block ends the
                        // menu keeps working with the original tree; printing both lets the two
                        // structures be compared on screen.
                        CBinarySearchTree clonedTree = tree.Clone();

                        System.Console.WriteLine("Next: here is a 'Structural' (pre-order) view of the data in the CLONED tree:");
                        System.Console.WriteLine();
                        clonedTree.PrintStructure();
                        System.Console.WriteLine();
                        System.Console.WriteLine("Now discarding the CLONEd tree, and continuing to execute with the original:");
                    }
                    break;
                    case 7:
                    {
                        System.Console.WriteLine("Balancing the tree:");

                        System.Console.WriteLine("First: here is a 'Structural' (pre-order) view of the data in the tree, PRE-balance:");
                        System.Console.WriteLine();
                        tree.PrintStructure();
                        System.Console.WriteLine();

                        // Balance changes this same object, which is why the post-balance print
                        // uses tree again and every later menu option sees the balanced shape.
                        tree.Balance();

                        System.Console.WriteLine("Next: here is a 'Structural' (pre-order) view of the data in the tree, POST-balance:");
                        System.Console.WriteLine();
                        tree.PrintStructure();
                        System.Console.WriteLine();
                        System.Console.WriteLine("The program will now continue, using the newly balanced tree");
                    }
                    break;
                    case 8:
                    {
                        // We'll make this a bit eaiser on the tester by making this execute the Unit Tests
                        CBinarySearchTree_Tests tests = new CBinarySearchTree_Tests();
                        tests.RunAllTests();
                    }
                    break;
                    case 9:
                    {
                        // The while condition is checked only after the switch finishes, so the
                        // loop ends right after this case.
                        keepRunning = false;
                    }
                    break;
                }
            }
        }
    }
}
