using System;

namespace BSTSolution {

class CBinarySearchTree_Tests {

	public void RunAllTests () {
		Console.WriteLine ("====================================================");
		Console.WriteLine ("============ TESTS: ADDING TO THE TREE =============");
		Console.WriteLine ("====================================================");
		AddOne ();
		AddTwoL ();
		AddTwoR ();
		AddThreeB ();
		AddThreeLL ();
		AddThreeLR ();
		AddThreeRL ();
		AddThreeRR ();
		// Passing 0 asks for a fresh clock-based seed, so each run builds a differently shaped
		// tree. Pass a fixed nonzero value to make the run repeatable.
		AddABunch (0);

		Console.WriteLine ("====================================================");
		Console.WriteLine ("============ TESTS: PRINTING THE TREE ==============");
		Console.WriteLine ("====================================================");
		PrintOne ();
		PrintTwoL ();
		PrintTwoR ();
		PrintThreeB ();
		PrintThreeLL ();
		PrintThreeLR ();
		PrintThreeRL ();
		PrintThreeRR ();
		// Same seed rule as AddABunch: 0 picks a new clock-based seed each run.
		PrintABunch (0);

		Console.WriteLine ("====================================================");
		Console.WriteLine ("====== TESTS: PRINTING THE DEPTH OF THE TREE =======");
		Console.WriteLine ("====================================================");
		DepthOne ();
		DepthTwo ();
		DepthThree ();
		DepthMore ();

		Console.WriteLine ("====================================================");
		Console.WriteLine ("============ TESTS: SEARCHING THE TREE =============");
		Console.WriteLine ("====================================================");
		FindEmpty ();
		FindOne ();
		FindTwoL ();
		FindTwoR ();
		FindThreeB ();
		FindMore ();

		Console.WriteLine ("====================================================");
		Console.WriteLine ("============== TESTS: CLONING THE TREE =============");
		Console.WriteLine ("====================================================");
		CloneEmpty ();
		CloneOne ();
		CloneTwoL ();
		CloneTwoR ();
		CloneThreeB ();
		CloneThreeLL ();
		CloneThreeLR ();
		CloneThreeRL ();
		CloneThreeRR ();

		Console.WriteLine ("====================================================");
		Console.WriteLine ("============ TESTS: BALANCING THE TREE =============");
		Console.WriteLine ("====================================================");
		BalanceEmpty ();
		BalanceOne ();
		BalanceThreeR ();
		BalanceThreeL ();
		BalanceThreeLR ();
		BalanceThreeRL ();
		BalanceMore ();
	}


	/*
	 * Non-Unit Test (Helper Method)
	 *
	 * Checks that the return value of an Add operation is Success (and not
	 * something else).  This is done in situations where we don't expect to have
	 * difficulty with the Add.  If Add doesn't work, we can mark all of the tests
	 * after it as 'failures' (when they might actually work).
	 */
	public void checkAddReturnValueSuccess (CBinarySearchTree.ErrorCode ec) {
		// Classifies an Add result. Success prints nothing, so a clean run shows only the expected
		// lines. Every other code is reported, which makes a broken Add visible before the later
		// checks in the same test are read.
		switch (ec) {
		case CBinarySearchTree.ErrorCode.AleadyInTree:
			Console.WriteLine ("**** TEST FAILED: Value already in tree ****");
			break;
		case CBinarySearchTree.ErrorCode.Success:
			break;
		default:
			// Catches any ErrorCode value other than the two handled above. A new code added to
			// the tree therefore shows up here rather than being silently ignored.
			Console.WriteLine ("**** ERROR: Return value of {0} not supported by tests! ****", ec);
			break;
		}
	}


	/*
	 * TEST OBJECTIVE: Create and add a single item to an empty tree.
	 * This also tests 'PrintStructure'
	 */
	public void AddOne () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ();
		Console.WriteLine (" ADD A SINGLE ITEM TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// PrintStructure lists each node with its two children, writing NULL where a child is
		// absent.
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ();

		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// add a some value to the tree - any supported type could be used
		checkAddReturnValueSuccess (BST.Add ('a'));

		// print the tree structure - no need to check for special conditions. Any exception should be caught in the PrintStructure method
		BST.PrintStructure ();

		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	/*
	 * TEST OBJECTIVE: Create and add to two items to an empty tree successively in order to get a specific result.
	 * This also tests 'funnelDown'.
	 * You should see the following 2 deep tree. 
	 */
	public void AddTwoR () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();

		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();

		Console.WriteLine (" ADD TWO ITEMS (RIGHTWARD) TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// Expected lines follow the order node, then its left subtree, then its right subtree; the
		// root comes first.
		Console.WriteLine ("Current data: a Left: NULL Right: b");
		Console.WriteLine ("Current data: b Left: NULL Right: NULL");
		Console.WriteLine ();

		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));

		// do not catch any exceptions.  They may indicate problems with the 
		// structure of the binary search tree
		BST.PrintStructure ();

		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to two items to an empty tree successively in order to get a specific result.
	 * This also tests 'funnelDown'.
	 * You should see the following 2 deep tree. 
	 */
	public void AddTwoL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();

		Console.WriteLine (" ADD TWO ITEMS (LEFTWARD) TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: b Left: a  Right: NULL");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ();

		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));

		// do not catch any exceptions.  They may indicate problems with the 
		// structure of the binary search tree
		BST.PrintStructure ();

		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively in order to get a specific, balanced result.
	 * This also tests 'funnelDown'.
	 * You should see the following 2 deep tree. 
	 */
	public void AddThreeB () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" ADD THREE ITEMS (Balanced) TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// With m inserted first, a goes left and t goes right. The result is one root with two
		// leaves, so the printout has three lines in root, left, right order.
		Console.WriteLine ("Current data: m Left: a  Right: t");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ("Current data: t Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		
		// do not catch any exceptions.  They may indicate problems with the 
		// structure of the binary search tree
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively in order to get a specific result.
	 * This also tests 'funnelDown'.
	 */
	public void AddThreeLR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" ADD THREE ITEMS (Left-Right) TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// b is greater than a but less than m, so it becomes a's right child beneath m's left
		// branch.
		Console.WriteLine ("Current data: m Left: a  Right: NULL");
		Console.WriteLine ("Current data: a Left: NULL Right: b");
		Console.WriteLine ("Current data: b Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		// do not catch any exceptions.  They may indicate problems with the 
		// structure of the binary search tree
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively in order to get a specific result.
	 * This also tests 'funnelDown'.
	 */
	public void AddThreeLL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" ADD THREE ITEMS (Left-Left) TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// Each later value is smaller than the one before it, so every node hangs off the left of
		// its parent and the tree becomes a left chain.
		Console.WriteLine ("Current data: m Left: b  Right: NULL");
		Console.WriteLine ("Current data: b Left: a  Right: NULL");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// do not catch any exceptions.  They may indicate problems with the 
		// structure of the binary search tree
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively in order to get a specific result.
	 * This also tests 'funnelDown'.
	 */
	public void AddThreeRL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" ADD THREE ITEMS (Right-Left) TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// t is less than z, so it goes left under z, which is itself on m's right.
		Console.WriteLine ("Current data: m Left: NULL Right: z");
		Console.WriteLine ("Current data: z Left: t  Right: NULL");
		Console.WriteLine ("Current data: t Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('z'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		
		// do not catch any exceptions.  They may indicate problems with the 
		// structure of the binary search tree
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively in order to get a specific result.
	 * This also tests 'funnelDown'.
	 */
	public void AddThreeRR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" ADD THREE ITEMS (Right-Right) TO AN EMPTY TREE");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// Ascending inserts build a right-leaning chain three nodes deep.
		Console.WriteLine ("Current data: m Left: NULL Right: t");
		Console.WriteLine ("Current data: t Left: NULL Right: z");
		Console.WriteLine ("Current data: z Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		checkAddReturnValueSuccess (BST.Add ('z'));
		
		// do not catch any exceptions.  They may indicate problems with the 
		// structure of the binary search tree
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}



	/*
	 * TEST OBJECTIVE: Create and add lots of items (in random order) to the BST
	 *
	 * This also tests that funnelDown works on several scenarios
	 */
	public void AddABunch (int seedValue) {

		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();


		
		Console.WriteLine (" ADD ~128 ITEMS (Random Order) TO AN EMPTY TREE");
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// the pseudo-random number generator
		Random rand;


		// a seed value of 0 means: seed with the current clock ticks
		if (seedValue != 0)
			rand = new Random (seedValue);
		else {
			Console.WriteLine ("Given 0 as the seed value - randomly generating a new value!");

			// Casting the long tick count to int keeps only its low 32 bits, so the seed can be
			// negative. The seed is printed below so a failing shape can be reproduced by passing
			// that value in place of 0.
			seedValue = (int)DateTime.Now.Ticks;

			rand = new Random (seedValue);
		}


		
		// This printed seed is the only record of the insertion order used. Without it a failure
		// seen in a random run cannot be repeated.
		Console.WriteLine ("Starting Seed Value: {0}", seedValue);
		Console.WriteLine ();
		Console.WriteLine ("You should see no errors, then the message 'Done!' ");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// initialize an array of characters we will use as the source of 127 
		// test values
		char[] rg = new char[127];
		for (int i = 1; i < 128; i++) {
			// Fills the array with the character codes 1 through 127, each exactly once. The tree
			// should therefore never report a duplicate, and any "already in tree" message points
			// at Add itself. Code 0 is left out because the loop starts at 1.
			rg[i-1] = (char)(i);
		}
		
		// scramble the letters in the character array
		for (int i = 0; i < rg.Length; i++) {
			// Swaps position i with a random index anywhere in the array. Swapping only moves
			// values around, so the array still holds every code exactly once; only the insertion
			// order, and with it the tree's shape, changes.
			int bound = rand.Next (0, rg.Length);
			char tempVal = rg[bound];
			rg[bound] = rg[i];
			rg[i] = tempVal;			
		}
		
		// iterate from index 0 through the last index of the array
		for (int i = 0; i < rg.Length; i++) {
			CBinarySearchTree.ErrorCode ec;
			
			// value at index i is added to the tree
			ec = BST.Add (rg[i]);

			// checks for the successful addition to the BST
			checkAddReturnValueSuccess(ec);
		}
		
		// this conclusion indicates no unexpected exceptions were raised (e.g.
		// like one caused by a linked tree)
		Console.WriteLine ();
		Console.WriteLine ("Done!");
		
		// Test: End
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	
	
	//====================================================
	//====================================================
	//============ TESTS: PRINTING THE TREE ==============
	//====================================================
	//====================================================
	
	
	
	
	// prints the items of the array separated by commas
	private void PrintArray (char[] rg) {
		for (int i = 0; i < rg.Length; i++) {
			// A separator is written only before items after the first, so there is no trailing
			// comma. An empty array prints nothing at all.
			if (i > 0) Console.Write (", ");
			Console.Write (rg[i]);
		}
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add a single item to an empty tree.  
	 * This also tests 'GetAllInOrder'
	 */
	public void PrintOne () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ();
		Console.WriteLine (" PRINT A SINGLE ITEM (In-Order)");
		Console.WriteLine ("You should see (via GetAllInOrder): ");
		Console.WriteLine ("a");
		Console.WriteLine ();
		Console.WriteLine ();

		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// add a some value to the tree - any supported type could be used
		checkAddReturnValueSuccess (BST.Add ('a'));

		// An in-order walk returns the values sorted regardless of tree shape. For that reason the
		// Two and Three variants expect the same line whichever insertion order produced them.
		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	/*
	 * TEST OBJECTIVE: Create and add to two items to an empty tree successively, then print them in order.
	 * This also tests 'funnelDown'.
	 */
	public void PrintTwoR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" PRINT TWO ITEMS (RIGHTWARD)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("a, b");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	/*
	 * TEST OBJECTIVE: Create and add to two items to an empty tree successively, then print them in order.
	 * This also tests 'funnelDown'.
	 */
	public void PrintTwoL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" PRINT TWO ITEMS (LEFTWARD)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("a, b");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively, then print them in order.
	 * This also tests 'funnelDown'.
	 */
	public void PrintThreeB () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" PRINT THREE ITEMS (Balanced)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("a, m, t");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		
		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively, then print them in order.
	 * This also tests 'funnelDown'.
	 */
	public void PrintThreeLR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" PRINT THREE ITEMS (Left-Right)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("a, b, m");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively, then print them in order.
	 * This also tests 'funnelDown'.
	 */
	public void PrintThreeLL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" PRINT THREE ITEMS (Left-Left)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("a, b, m");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));

		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively, then print them in order.
	 * This also tests 'funnelDown'.
	 */
	public void PrintThreeRL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" PRINT THREE ITEMS (Right-Left)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("m, t, z");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('z'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		
		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Create and add to three (3) items to an empty tree successively, then print them in order.
	 * This also tests 'funnelDown'.
	 */
	public void PrintThreeRR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		
		Console.WriteLine (" PRINT THREE ITEMS (Right-Right)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("m, t, z");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		checkAddReturnValueSuccess (BST.Add ('z'));
		
		PrintArray (BST.GetAllInOrder ());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}



	/*
	 * TEST OBJECTIVE: Create and add lots of items (in random order) to the BST, then print them in order
	 *
	 * This also tests that funnelDown works on several scenarios
	 */
	public void PrintABunch (int seedValue) {

		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();


		
		Console.WriteLine (" ADD ~128 ITEMS (Random Order) TO AN EMPTY TREE, THEN PRINT");
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// the pseudo-random number generator
		Random rand;

		// a seed value of 0 means: seed with the current clock ticks
		if (seedValue != 0)
			rand = new Random (seedValue);
		else {
			Console.WriteLine ("Given 0 as the seed value - randomly generating a new value!");

			// Same rule as AddABunch: the truncated tick count becomes the seed. It is printed so
			// the same insertion order can be replayed.
			seedValue = (int)DateTime.Now.Ticks;

			rand = new Random (seedValue);
		}



		Console.WriteLine ("Starting Seed Value: {0}", seedValue);
		Console.WriteLine ();
		Console.WriteLine ("You should see no errors, then 127 characters (in order), then the message 'Done!' ");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// initialize an array of characters we will use as the source of 127 
		// test values
		char[] rg = new char[127];
		for (int i = 1; i < 128; i++) {
			// Same source set as AddABunch: codes 1 through 127, each once. A correct in-order
			// listing prints exactly these 127 characters in ascending code order.
			rg[i-1] = (char)(i);
		}
		
		// scramble the letters in the character array
		for (int i = 0; i < rg.Length; i++) {
			// As in AddABunch, only the order changes, not the set of values. The in-order output
			// must therefore come out sorted whatever seed is used.
			int bound = rand.Next (0, rg.Length);
			char tempVal = rg[bound];
			rg[bound] = rg[i];
			rg[i] = tempVal;			
		}
		
		// iterate from index 0 through the last index of the array
		for (int i = 0; i < rg.Length; i++) {
			CBinarySearchTree.ErrorCode ec;
			
			// value at index i is added to the tree
			ec = BST.Add (rg[i]);
			
			// checks for the successful addition to the BST
			checkAddReturnValueSuccess(ec);
		}
		
		// Expected output is the 127 codes in ascending order. Codes below 32 are control
		// characters, so parts of the line may not show as visible glyphs.
		PrintArray(BST.GetAllInOrder());
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");

	}

	
	
	
	
	//====================================================
	//====================================================
	//====== TESTS: PRINTING THE DEPTH OF THE TREE =======
	//====================================================
	//====================================================
	



	public void checkTreeDepth (CBinarySearchTree bst, int depth) {
		// Depth here counts nodes along the longest root-to-leaf path, so a single node is depth 1
		// (see DepthOne), not 0.
		int bstDepth = bst.FindDepth ();
		if (bstDepth != depth) {
			// A mismatch prints a line. A match prints nothing, so a passing depth check adds no
			// output beside the "Tree Depth" line.
			Console.WriteLine ("**** TEST FAILED: Tree supposed to be depth {0}, but is actually depth {1}****", depth, bst.FindDepth ());
		}
	}


	/*
	 * TEST OBJECTIVE: Checks that a tree with a single value in it returns a depth of 1
	 */
	public void DepthOne () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ();
		Console.WriteLine (" THE DEPTH 1 TREE");
		Console.WriteLine ("You should see: ");
		Console.WriteLine ("Tree Depth: 1");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		Console.WriteLine ("Tree Depth: {0}", BST.FindDepth ());
		checkTreeDepth (BST, 1);
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");

	}



	/*
	 * TEST OBJECTIVE: Validate the depth of the tree
	 *
	 * This also tests that funnelDown works
	 */
	public void DepthTwo () {
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" ALL DEPTH 2 TREES");
		Console.WriteLine ("You should see: ");
		
		Console.WriteLine ("Tree Depth (a,b): 2");
		Console.WriteLine ("Tree Depth (b,a): 2");
		// b, a, c gives b as root with one child on each side. That is two levels, so the depth is
		// 2 even though the tree holds three nodes.
		Console.WriteLine ("Tree Depth (b,a,c): 2");
		
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		Console.WriteLine ("Tree Depth (a,b): {0}", BST.FindDepth ());
		
		checkTreeDepth (BST, 2);
	
		// initialize a new BST
		BST = new CBinarySearchTree ();
		
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (b,a): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 2);

		// initialize a new BST
		BST = new CBinarySearchTree ();

		// Have the funnelDown method act in a very specific way to test a specific sub-scenario
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (b,a,c): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 2);
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * Try a bunch of depth 3 trees
	 */
	public void DepthThree () {
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" A SAMPLING OF DEPTH 3 TREES");
		Console.WriteLine ("You should see: ");
		
		// Each sequence in this group has a longest path of exactly three nodes. For example,
		// e,g,h,a,b takes the path e-g-h on the right and e-a-b on the left.
		Console.WriteLine ("Tree Depth (c,b,a): 3");
		Console.WriteLine ("Tree Depth (c,a,b): 3");
		Console.WriteLine ("Tree Depth (d,b,a,c): 3");
		Console.WriteLine ("Tree Depth (e,f,g): 3");
		Console.WriteLine ("Tree Depth (e,g,f): 3");
		Console.WriteLine ("Tree Depth (e,g,f,h): 3");
		Console.WriteLine ("Tree Depth (e,g,f,h,a): 3");
		Console.WriteLine ("Tree Depth (e,g,h,a,b): 3");
		Console.WriteLine ("Tree Depth (e,g,b,a): 3");
		
		Console.WriteLine ();
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		Console.WriteLine ("Tree Depth (c,b,a): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		Console.WriteLine ("Tree Depth (c,a,b): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('d'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		
		Console.WriteLine ("Tree Depth (d,b,a,c): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('e'));
		checkAddReturnValueSuccess (BST.Add ('f'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (e,f,g): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('e'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		checkAddReturnValueSuccess (BST.Add ('f'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (e,g,f): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('e'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		checkAddReturnValueSuccess (BST.Add ('f'));
		checkAddReturnValueSuccess (BST.Add ('h'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (e,g,f,h): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('e'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		checkAddReturnValueSuccess (BST.Add ('f'));
		checkAddReturnValueSuccess (BST.Add ('h'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (e,g,f,h,a): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);
		



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('e'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		checkAddReturnValueSuccess (BST.Add ('h'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (e,g,h,a,b): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('e'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (e,g,b,a): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 3);
		
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * Try a bunch of whacky tall trees
	 */
	public void DepthMore () {
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" A SMALL SAMPLING OF DEPTH 4+ TREES");
		Console.WriteLine ("You should see: ");
		
		Console.WriteLine ("Tree Depth (d,c,b,a): 4");
		Console.WriteLine ("Tree Depth (a,b,c,d): 4");
		// Five strictly ascending inserts make a chain of five nodes, so the depth equals the item
		// count.
		Console.WriteLine ("Tree Depth (a,b,c,d,e): 5");
		// In this tree the longest path is m-q-t-w-z, five nodes, so the depth is 5. The other
		// branches, n, r and u, are shorter.
		Console.WriteLine ("Tree Depth (m,q,n,t,r,w,u,z): 5");
		
		Console.WriteLine ();
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		checkAddReturnValueSuccess (BST.Add ('d'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		Console.WriteLine ("Tree Depth (d,c,b,a): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 4);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('d'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (a,b,c,d): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 4);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('d'));
		checkAddReturnValueSuccess (BST.Add ('e'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (a,b,c,d,e): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 5);



		BST = new CBinarySearchTree ();

		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('q'));
		checkAddReturnValueSuccess (BST.Add ('n'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		checkAddReturnValueSuccess (BST.Add ('r'));
		checkAddReturnValueSuccess (BST.Add ('w'));
		checkAddReturnValueSuccess (BST.Add ('u'));
		checkAddReturnValueSuccess (BST.Add ('z'));
		
		// print the tree depth - it should work, no matter what you think it 
		// 'should' be
		Console.WriteLine ("Tree Depth (m,q,n,t,r,w,u,z): {0}", BST.FindDepth ());
		
		// this test is not a sure thing.  Do not worry about its result.
		checkTreeDepth (BST, 5);
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	
	
	
	//====================================================
	//====================================================
	//============ TESTS: SEARCHING THE TREE =============
	//====================================================
	//====================================================
	
	// helper method for testing Find (each print should be a one-line statement to make it easier to find errors)
	private void printFindResult (CBinarySearchTree bst, char target) {
		// Keeps each Find result on a single line, so a wrong answer can be matched against the
		// expected block line by line.
		if (bst.Find (target))
			Console.WriteLine ("The value '{0}' IS present in the tree", target);
		else
			Console.WriteLine ("The value '{0}' is NOT present in the tree", target);
	}



	/*
	 * TEST OBJECTIVE: Check for the presence of an item in an empty tree.
	 */
	public void FindEmpty () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// this simple value will allow us to check the results of a search on the tree
		char junk = 'a';
		
		// print info about the test
		Console.WriteLine ();		
		Console.WriteLine (" FIND IN AN EMPTY TREE");
		Console.WriteLine ("You should see: ");
		Console.WriteLine ();		
		// An empty tree must report absence rather than fail on a missing root.
		Console.WriteLine ("The value 'a' is NOT present in the tree");
		Console.WriteLine ();
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		
		// search for the 'junk' value on the tree
		printFindResult(BST, junk);
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
		
	}
	

	/*
	 * TEST OBJECTIVE: Check for the presence of an item in a tree with one item.
	 */
	public void FindOne () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();

		// this simple value will allow us to check the results of a search on the tree
		char junk = 'a';
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();		
		Console.WriteLine (" FIND IN A TREE WITH ONE ITEM");
		Console.WriteLine ("You should see: ");
		Console.WriteLine ();		
		Console.WriteLine ("The value 'b' IS present in the tree");
		// a falls below b and c falls above it. Both misses stop at an empty child of the only
		// node.
		Console.WriteLine ("The value 'a' is NOT present in the tree");
		Console.WriteLine ("The value 'c' is NOT present in the tree");
		Console.WriteLine ();
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		checkAddReturnValueSuccess (BST.Add ('b'));

		// search for the existing value on the tree
		printFindResult (BST, 'b');

		// search for the 'junk' value on the tree
		printFindResult (BST, junk);

		junk = 'c';
		
		// search for the 'junk' value on the tree
		printFindResult (BST, junk);
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
		
		
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Check for the presence of items in a tree with two items.
	 */
	public void FindTwoL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();		
		Console.WriteLine (" FIND IN A TREE WITH TWO ITEMS (Leftward)");
		Console.WriteLine ("You should see: ");
		Console.WriteLine ();		
		Console.WriteLine ("The value 'm' IS present in the tree");
		Console.WriteLine ("The value 'g' IS present in the tree");
		Console.WriteLine ("The value 'a' is NOT present in the tree");
		// h is greater than g but less than m, so the search ends at g's empty right child.
		Console.WriteLine ("The value 'h' is NOT present in the tree");
		Console.WriteLine ("The value 'z' is NOT present in the tree");
		Console.WriteLine ();
		
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// add a couple of items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('g'));

		// search for some items (in fact all of them) in the tree 
		printFindResult (BST, 'm');

		printFindResult (BST, 'g');

		printFindResult (BST, 'a');

		printFindResult (BST, 'h');

		printFindResult (BST, 'z');
			
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
		
		
	}
	

	/*
	 * TEST OBJECTIVE: Check for the presence of items in a tree with two items.
	 */
	public void FindTwoR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();		
		Console.WriteLine (" FIND IN A TREE WITH TWO ITEMS (Rightward)");
		Console.WriteLine ("You should see: ");
		Console.WriteLine ();		
		Console.WriteLine ("The value 'm' IS present in the tree");
		Console.WriteLine ("The value 't' IS present in the tree");
		Console.WriteLine ("The value 'a' is NOT present in the tree");
		// n lies between m and t, so the miss ends at t's empty left child.
		Console.WriteLine ("The value 'n' is NOT present in the tree");
		Console.WriteLine ("The value 'z' is NOT present in the tree");
		Console.WriteLine ();
		
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// add a couple of items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('t'));

		// search for some items (in fact all of them) in the tree 
		printFindResult (BST, 'm');

		printFindResult (BST, 't');

		printFindResult (BST, 'a');

		printFindResult (BST, 'n');

		printFindResult (BST, 'z');
			
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
		
		
	}
	
	
	
	
	


	
	
	/*
	 * TEST OBJECTIVE: Check for the presence of items in a tree with three items.
	 */
	public void FindThreeB () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();		
		Console.WriteLine (" FIND IN A TREE WITH THREE ITEMS (Balanced)");
		Console.WriteLine ("You should see: ");
		Console.WriteLine ();		
		Console.WriteLine ("The value 'm' IS present in the tree");
		Console.WriteLine ("The value 't' IS present in the tree");
		Console.WriteLine ("The value 'g' IS present in the tree");
		Console.WriteLine ("The value 'a' is NOT present in the tree");
		Console.WriteLine ("The value 'h' is NOT present in the tree");
		// o falls between m and t and ends at t's empty left child. h falls between g and m and
		// ends at g's empty right child.
		Console.WriteLine ("The value 'o' is NOT present in the tree");
		Console.WriteLine ("The value 'z' is NOT present in the tree");
		Console.WriteLine ();
		
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// add a couple of items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		checkAddReturnValueSuccess (BST.Add ('g'));

		// search for some items (in fact all of them) in the tree 
		printFindResult (BST, 'm');

		printFindResult (BST, 't');

		printFindResult (BST, 'g');

		printFindResult (BST, 'a');

		printFindResult (BST, 'h');

		printFindResult (BST, 'o');

		printFindResult (BST, 'z');
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");		
	}
	


	/*
	 * TEST OBJECTIVE: Check for the presence of items in a larger tree.
	 */
	public void FindMore () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();		
		Console.WriteLine (" FIND IN A LARGER TREE");
		Console.WriteLine ("You should see: ");
		Console.WriteLine ();		
		Console.WriteLine ("The value 'm' IS present in the tree");
		Console.WriteLine ("The value 't' IS present in the tree");
		Console.WriteLine ("The value 'n' IS present in the tree");
		Console.WriteLine ("The value 'o' IS present in the tree");
		Console.WriteLine ("The value 'g' IS present in the tree");
		Console.WriteLine ("The value 'b' IS present in the tree");
		Console.WriteLine ("The value 'a' IS present in the tree");
		Console.WriteLine ("The value 'c' IS present in the tree");
		// The resulting tree has m as the root. g and t are its children, n sits left of t with o
		// below it on the right, and b sits left of g with a and c beneath it. d and f fall
		// between c and g, l between g and m, q between o and t, and z beyond t. Each of these
		// misses ends at a different empty child.
		Console.WriteLine ("The value 'd' is NOT present in the tree");
		Console.WriteLine ("The value 'f' is NOT present in the tree");
		Console.WriteLine ("The value 'l' is NOT present in the tree");
		Console.WriteLine ("The value 'q' is NOT present in the tree");
		Console.WriteLine ("The value 'z' is NOT present in the tree");
		Console.WriteLine ();
		
		
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		

		// add a couple of items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		checkAddReturnValueSuccess (BST.Add ('n'));
		checkAddReturnValueSuccess (BST.Add ('o'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('c'));


		// search for some items (in fact all of them) in the tree 
		printFindResult (BST, 'm');

		printFindResult (BST, 't');

		printFindResult (BST, 'n');

		printFindResult (BST, 'o');

		printFindResult (BST, 'g');

		printFindResult (BST, 'b');

		printFindResult (BST, 'a');

		printFindResult (BST, 'c');

		printFindResult (BST, 'd');

		printFindResult (BST, 'f');

		printFindResult (BST, 'l');

		printFindResult (BST, 'q');

		printFindResult (BST, 'z');
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");		
	}
	
	
	
	
	
	
	//====================================================
	//====================================================
	//============== TESTS: CLONING THE TREE =============
	//====================================================
	//====================================================
	
	
	
	
	/*
	 * TEST OBJECTIVE: Clone an empty tree
	 */
	public void CloneEmpty () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree (); 
		
		// print info about the test
		Console.WriteLine ();
		Console.WriteLine (" CLONE AN EMPTY TREE");
		Console.WriteLine ("You should see something SIMILAR to (via PrintStructure): ");
		Console.WriteLine ();
		// Only similar wording is required, since the empty-tree message text belongs to
		// PrintStructure.
		Console.WriteLine ("<There is no data in the tree>");
		Console.WriteLine ();

		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();

		// attempt to clone an empty BST and print the resulting tree
		BST.Clone ().PrintStructure ();

		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with a single item
	 */
	public void CloneOne () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREE CONTAINING A SINGLE ITEM");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add one arbitrary item to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with two items
	 */
	public void CloneTwoR () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREE CONTAINING TWO ITEMS (Right-ward)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: a Left: NULL Right: b");
		Console.WriteLine ("Current data: b Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with two items
	 */
	public void CloneTwoL () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREE CONTAINING TWO ITEMS (Left-ward)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: b Left: a  Right: NULL");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with three items
	 */
	public void CloneThreeB () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREW WITH THREE ITEMS (Balanced)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: m Left: a  Right: t");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ("Current data: t Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with three items
	 */
	public void CloneThreeLR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREE WITH THREE ITEMS (Left-Right)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: m Left: a  Right: NULL");
		Console.WriteLine ("Current data: a Left: NULL Right: b");
		Console.WriteLine ("Current data: b Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with three items
	 */
	public void CloneThreeLL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREE WITH 3 ITEMS (Left-Left)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: m Left: b  Right: NULL");
		Console.WriteLine ("Current data: b Left: a  Right: NULL");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with three items
	 */
	public void CloneThreeRL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREE WITH THREE ITEMS (Right-Left)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: m Left: NULL Right: z");
		Console.WriteLine ("Current data: z Left: t  Right: NULL");
		Console.WriteLine ("Current data: t Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('z'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Clone a tree with three items
	 */
	public void CloneThreeRR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" CLONE A TREE WITH THREE ITEMS (Right-Right)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: m Left: NULL Right: t");
		Console.WriteLine ("Current data: t Left: NULL Right: z");
		Console.WriteLine ("Current data: z Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('t'));
		checkAddReturnValueSuccess (BST.Add ('z'));
		
		// attempt to clone a BST and print the resulting tree
		BST.Clone ().PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	//====================================================
	//====================================================
	//============ TESTS: BALANCING THE TREE =============
	//====================================================
	//====================================================
	
	
	
	// Attempt to balance an empty tree
	public void BalanceEmpty () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree (); 
		
		// print info about the test
		Console.WriteLine ();
		Console.WriteLine (" BALANCING AN EMPTY TREE");
		Console.WriteLine ("You should see something SIMILAR to (via PrintStructure): ");
		Console.WriteLine ();
		// Balance on an empty tree must leave it empty and must not throw.
		Console.WriteLine ("<There is no data in the tree>");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// attempt to balance an empty BST and print the resulting tree
		BST.Balance ();
		BST.PrintStructure ();

		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	

	
	/*
	 * TEST OBJECTIVE: Balance a tree with a single item
	 */
	public void BalanceOne () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" BALANCE A TREE CONTAINING A SINGLE ITEM");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// A single node is already balanced, so it should come back unchanged.
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add one arbitrary item to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// attempt to balance a BST and print the resulting tree
		BST.Balance ();
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Balance a tree with three items
	 */
	public void BalanceThreeR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" BALANCE A TREE CONTAINING THREE  ITEMS (RR)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// Three values always balance to the middle value as the root with one leaf on each side.
		// All four three-item orders in this section expect this same output.
		Console.WriteLine ("Current data: b Left: a Right: c");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ("Current data: c Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add three items to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		
		// attempt to balance a BST and print the resulting tree
		BST.Balance ();
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	



	/*
	 * TEST OBJECTIVE: Balance a tree with three items
	 */
	public void BalanceThreeL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" BALANCE A TREE CONTAINING THREE  ITEMS (LL)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: b Left: a Right: c");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ("Current data: c Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add three items to the tree
		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		
		// attempt to balance a BST and print the resulting tree
		BST.Balance ();
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Balance a tree with three items
	 */
	public void BalanceThreeLR () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" BALANCE A TREE CONTAINING THREE  ITEMS (LR)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: b Left: a Right: c");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ("Current data: c Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add three items to the tree
		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		// attempt to balance a BST and print the resulting tree
		BST.Balance ();
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Balance a tree with three items
	 */
	public void BalanceThreeRL () {
		
		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" BALANCE A TREE CONTAINING THREE ITEMS (RL)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		Console.WriteLine ("Current data: b Left: a Right: c");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ("Current data: c Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add three items to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		
		// attempt to balance a BST and print the resulting tree
		BST.Balance ();
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
	
	
	
	/*
	 * TEST OBJECTIVE: Balance a tree with 15 items
	 */
	public void BalanceMore () {

		// initialize a BST
		CBinarySearchTree BST = new CBinarySearchTree ();
		
		// print info about the test
		Console.WriteLine ("================================");
		Console.WriteLine ();
		Console.WriteLine (" BALANCE A TREE CONTAINING TWO ITEMS (Right-ward)");
		Console.WriteLine ("You should see (via PrintStructure): ");
		Console.WriteLine ();
		// Sorted inserts of a through o build a right chain 15 nodes deep. Balancing should give a
		// full tree of depth 4 with h, the 8th of 15 values, at the root. Each subtree is in turn
		// rooted at its own middle value: d and l, then b, f, j and n.
		Console.WriteLine ("Current data: h Left: d  Right: l");
		Console.WriteLine ("Current data: d Left: b  Right: f");
		Console.WriteLine ("Current data: b Left: a  Right: c");
		Console.WriteLine ("Current data: a Left: NULL Right: NULL");
		Console.WriteLine ("Current data: c Left: NULL Right: NULL");
		Console.WriteLine ("Current data: f Left: e  Right: g");
		Console.WriteLine ("Current data: e Left: NULL Right: NULL");
		Console.WriteLine ("Current data: g Left: NULL Right: NULL");
		
		Console.WriteLine ("Current data: l Left: j  Right: n");
		Console.WriteLine ("Current data: j Left: i  Right: k");
		Console.WriteLine ("Current data: i Left: NULL Right: NULL");
		Console.WriteLine ("Current data: k Left: NULL Right: NULL");
		Console.WriteLine ("Current data: n Left: m  Right: o");
		
		Console.WriteLine ("Current data: m Left: NULL Right: NULL");
		Console.WriteLine ("Current data: o Left: NULL Right: NULL");
		Console.WriteLine ();
		
		// Test: Start
		Console.WriteLine ("Start Of Test:");
		Console.WriteLine ();
		
		// add some items to the tree
		checkAddReturnValueSuccess (BST.Add ('a'));
		checkAddReturnValueSuccess (BST.Add ('b'));
		checkAddReturnValueSuccess (BST.Add ('c'));
		checkAddReturnValueSuccess (BST.Add ('d'));
		checkAddReturnValueSuccess (BST.Add ('e'));
		checkAddReturnValueSuccess (BST.Add ('f'));
		checkAddReturnValueSuccess (BST.Add ('g'));
		checkAddReturnValueSuccess (BST.Add ('h'));
		checkAddReturnValueSuccess (BST.Add ('i'));
		checkAddReturnValueSuccess (BST.Add ('j'));
		checkAddReturnValueSuccess (BST.Add ('k'));
		checkAddReturnValueSuccess (BST.Add ('l'));
		checkAddReturnValueSuccess (BST.Add ('m'));
		checkAddReturnValueSuccess (BST.Add ('n'));
		checkAddReturnValueSuccess (BST.Add ('o'));

		// attempt to balance a BST and print the resulting tree
		BST.Balance ();
		BST.PrintStructure ();
		
		// Test: End
		Console.WriteLine ();
		Console.WriteLine ("End Of Test:");
	}
}

}
