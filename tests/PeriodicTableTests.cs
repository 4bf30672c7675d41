/*
 * Runs two builds of a console periodic-table program through the same typed sessions and checks
 * what they print, then tests the table type directly. Each theory gets a build key from Parts,
 * Part turns it into an assembly, and Typed.Run feeds that assembly the given lines in order and
 * returns the printed text. The scripts rely on shared starting data: 1, 27, 71 and 91 hold
 * elements, while 5, 72, 90 and 113 are empty.
 */
extern alias Periodic022;
extern alias Periodic026;
using System.Reflection;
using Periodic022::StarterFiles;
using Xunit;

namespace Tests
{
    public class PeriodicTableTests
    {
        public static TheoryData<string> Parts = new TheoryData<string> { "022", "026" };

        static Assembly Part(string name)
        {
            // Any key but "022" selects the 026 build; the type named in each branch serves only
            // to locate its assembly.
            return name == "022" ? typeof(PeriodicTable).Assembly
                                 : typeof(Periodic026::StarterFiles.AppLauncher).Assembly;
        }

        [Theory, MemberData(nameof(Parts))]
        public void PrintsAllElementsAndMarksTheMissingSlots(string part)
        {
            string output = Typed.Run(Part(part), "1", "0", "");

            // Four filled slots out of 113 leave 109 missing lines.
            Assert.Equal(113 - 4, Typed.Count(output, ": <Missing>"));
            Assert.Contains("Atomic #:1\n\tName:Hydrogen\n\tSymbol:H\n\tAtomic Weight:1.008\n", output);
            // Slots print in order with no gap, so 90's placeholder sits right before 91's entry.
            Assert.Contains("Atomic #90: <Missing>\nAtomic #:91\n\tName:Protactinium", output);
            Assert.Contains("Atomic #113: <Missing>", output);
            Assert.Contains("Thank you for using the Periodic Table Program!", output);
        }

        [Theory, MemberData(nameof(Parts))]
        public void PrintsOneElementOrOffersToAddTheMissingOne(string part)
        {
            // Show 91; ask for 90 and decline; ask again, accept with Y and enter name, symbol and
            // weight; show 90; quit.
            string output = Typed.Run(Part(part), "2", "91", "2", "90", "n", "2", "90", "Y",
                                      "Thorium", "Th", "232.04", "2", "90", "0", "");

            Assert.Contains("Atomic #:91\n\tName:Protactinium\n\tSymbol:Pa\n\tAtomic Weight:231.0359\n" +
                            "\tThis element is an INNER TRANSITION METAL (aka RARE EARTH METAL)\n" +
                            "\tThis element is an ACTINIDE\n", output);
            // Only the two lookups made before 90 exists offer to add it; the third prints the new
            // element.
            Assert.Equal(2, Typed.Count(output, "There is no data for that element!\nWould you like to add it now?"));
            Assert.Contains("Element created!", output);
            Assert.Contains("Atomic #:90\n\tName:Thorium\n\tSymbol:Th\n\tAtomic Weight:232.04\n", output);
        }

        [Theory, MemberData(nameof(Parts))]
        public void AddsANewElementButNeverOverwritesOne(string part)
        {
            // 27 is refused; for 5 the weight prompt rejects "ten" and then -3 before taking
            // 10.81.
            string output = Typed.Run(Part(part), "3", "27", "3", "5", "Boron", "B", "ten", "-3", "10.81",
                                      "2", "5", "0", "");

            Assert.Contains("That element already has data (and you're not allowed to overwrite it!)\n" +
                            "Atomic #:27\n\tName:Cobalt", output);
            Assert.Contains("You need to type in a decimal number, no less than 0", output);
            Assert.Contains("You chose -3, which is less than the smallest allowed number (0)", output);
            Assert.Contains("Atomic #:5\n\tName:Boron\n\tSymbol:B\n\tAtomic Weight:10.81\n", output);
        }

        [Theory, MemberData(nameof(Parts))]
        public void EditKeepsABlankNameOrSymbolAndAlwaysAsksTheWeight(string part)
        {
            // An empty name keeps Lutetium while Lx and 175 replace the symbol and weight; 72 has
            // no data, and n declines adding it.
            string output = Typed.Run(Part(part), "4", "71", "", "Lx", "175", "4", "72", "n", "0", "");

            Assert.Contains("Here is the element's new info:\nAtomic #:71\n\tName:Lutetium\n\tSymbol:Lx\n" +
                            "\tAtomic Weight:175\n\tThis element is an INNER TRANSITION METAL (aka RARE EARTH METAL)\n" +
                            "\tThis element is a LANTHANIDE\n", output);
            Assert.Contains("There is no data for that element!", output);
        }

        [Theory, MemberData(nameof(Parts))]
        public void RefusesNonNumbersAndNumbersOutOfRange(string part)
        {
            // x, 5 and -1 fail the menu's 0 to 4 range before 2 is chosen; 0 and 114 then fail the
            // 1 to 113 atomic-number range before 27 is taken.
            string output = Typed.Run(Part(part), "x", "5", "-1", "2", "0", "114", "27", "0", "");

            Assert.Contains("You need to type in a whole number, no less than 0, and no greater than 4", output);
            Assert.Contains("You chose 5, which is larger than the largest allowed number (4)", output);
            Assert.Contains("You chose -1, which is less than the smallest allowed number (0)", output);
            Assert.Contains("You chose 0, which is less than the smallest allowed number (1)", output);
            Assert.Contains("You chose 114, which is larger than the largest allowed number (113)", output);
            Assert.Contains("\tName:Cobalt\n\tSymbol:Co\n\tAtomic Weight:58.9332\n\tThis element is a TRANSITION METAL\n", output);
        }

        [Fact]
        public void TableHoldsNumbersOneTo113AndIgnoresOthers()
        {
            PeriodicTable table = new PeriodicTable();
            Assert.Equal(113, table.MaxAtomicNumber);
            Assert.False(table.ElementHasData(0));
            Assert.False(table.ElementHasData(114));
            Assert.False(table.ElementHasData(90));
            Assert.Equal(91, table.getElement(91).getAtomicNumber());
            Assert.Null(table.getElement(2));

            // Writes outside 1 to 113 are dropped; the write at 0 must also leave slot 1
            // untouched, while 113 itself is stored.
            table.setElement(114, new Element(114, "Flerovium", "Fl", 289));
            table.setElement(0, new Element(0, "None", "N", 0));
            table.setElement(113, new Element(113, "Nihonium", "Nh", 286));

            Assert.False(table.ElementHasData(114));
            Assert.Equal("Hydrogen", table.getElement(1).getName());
            Assert.Equal("Nihonium", table.getElement(113).getName());
        }
    }
}
