using System;

namespace StarterFiles
{
    /// <summary>
    /// The atomic number is set only by the constructor and has no setter, so an element's place in
    /// the table cannot change after it is created.
    /// </summary>
    class Element
    {
        private int m_atomicNumber;
        private string m_name;
        private string m_symbol;
        private double m_weight;

        /// <summary>
        /// This method is called the "constructor" of the class
        /// It's called when we want to create a new "instance" of this
        /// class (when it's the day to create the Hydrogen element, for
        /// instance)
        /// </summary>
        /// <returns></returns>
        public Element(int num, string name, string sym, double w)
        {
            m_atomicNumber = num;
            m_name = name;
            m_symbol = sym;
            m_weight = w;
        }


        /// <summary>
        /// This method displays basic info about the element
        /// It also tells whether the element's place in the table is:
        ///      a transition metal
        ///      a lanthanide / actinide
        /// </summary>
        public void Print()
        {
            // Write is used instead of WriteLine because each branch below ends the line itself,
            // either with its metal note or with an empty WriteLine.
            Console.Write("Atomic #:{0}\n\tName:{1}\n\tSymbol:{2}\n\tAtomic Weight:{3}",
            m_atomicNumber, m_name, m_symbol, m_weight);

            // Determine if the part of the table this element is in is a
            // transition metal.  We only say they're transition metals IF
            // the place in the table says they are.  Some elements (such as
            // lithium, sodium, iron, etc.) could be transition metals, but
            // the place where they are in the table is NOT a transition metal.
            // So, we can't just assume that THIS instance of element is a transition metal.
            // The only way we can know it's a transition metal is if its atomic number
            // is in a range where the table thinks it's a transition metal.
            //
            // This merely tells us whether the place in the table we're at is a transition
            // metal location...if you create an instance of this class
            // that puts some other element at this spot (with a different atomic number
            // that puts the element at a different sport), the element you've 
            // created won't really actually be a transition metal.  So, be sure you
            // use this feature only after you've determined the spot in the table
            // is a transition metal
            if ( (m_atomicNumber >= 21 && m_atomicNumber <= 30) ||
                 (m_atomicNumber >= 39 && m_atomicNumber <= 48) ||
                 (m_atomicNumber >= 72 && m_atomicNumber <= 80) ||
                 (m_atomicNumber >= 104 && m_atomicNumber <= 110)
                )
            {
                Console.WriteLine("\n\tThis element is a TRANSITION METAL");
            }
            else if (  (m_atomicNumber >= 57 && m_atomicNumber <= 71) ||
                      (m_atomicNumber >= 89 && m_atomicNumber <= 103)
                )
            {
                Console.Write("\n\tThis element is an INNER TRANSITION METAL (aka RARE EARTH METAL)");

                // The outer test has already limited the number to one of the two ranges, so
                // exactly one of these branches prints.
                if (m_atomicNumber >= 57 && m_atomicNumber <= 71)
                {
                    Console.WriteLine("\n\tThis element is a LANTHANIDE");
                }
                else if(m_atomicNumber >= 89 && m_atomicNumber <= 103)
                {
                    Console.WriteLine("\n\tThis element is an ACTINIDE");
                }
            }
            else
            {
                Console.WriteLine("");    // to simply insert a blank line
            }
        }


        /// <summary>
        /// Provides getter and setter methods for all of the instance variables
        /// </summary>
        /// <returns></returns>
        #region getter and setter methods for our instance variables 

        public int getAtomicNumber()
        {
            return this.m_atomicNumber;
        }


        public string getName()
        {
            return this.m_name;
        }
        public void setName(string name)
        {
            this.m_name = name;
        }


        public string getSymbol()
        {
            return this.m_symbol;
        }
        public void setSymbol(string sym)
        {
            this.m_symbol = sym;
        }


        public double getWeight()
        {
            return this.m_weight;
        }
        public void setWeight(double weight)
        {
            this.m_weight = weight;
        }
        #endregion
    }
}
