using System;

namespace StarterFiles
{
    /// <summary>
    /// Slot i of the array holds atomic number i + 1; every public member takes an atomic number
    /// and converts it to an index.
    /// </summary>
    class PeriodicTable
    {
        private Element[] m_theElements;
        


        /// <summary>
        /// The constructor for PeriodicTable
        /// </summary>
        public PeriodicTable()
        {
            // Need to create an array that can hold all of the elements in the periodic table
            // In this case, our array is only big enough to hold up to the 113th element
            // (The Element at index 0 of our array will actually be atomic number "1")
            // So, the last element in the list should have an atomic number of 113, which is at index 112
            m_theElements = new Element[113];

            // Need to be sure to populate the locations where we actually know the spots in the table
            // where a given element should go
            // (At this point, we only have four elements to populate)
            // This also helps to make a point of something happening in C Sharp which doesn't 
            // happen in some other languages --
            // C Sharp is nice enough that by default all spots in our array are filled with the
            // special constant "null" -- meaning that no object is instantiated there (no instance
            // of class Element lives at that point in the array)
            m_theElements[0] = new Element(1, "Hydrogen", "H", 1.008);
            // The index is always the atomic number minus one: Cobalt, number 27, goes at index
            // 26.
            m_theElements[26] = new Element(27, "Cobalt", "Co", 58.9332);
            m_theElements[70] = new Element(71, "Lutetium", "Lu", 174.96);
            m_theElements[90] = new Element(91, "Protactinium", "Pa", 231.0359);
        }


        /// <summary>
        /// Since we have some places in the Periodic Table that either don't yet exist, or
        /// are still looking for a real element, this method can be used to make sure
        /// that a given element actually exists in a location in the periodic table.
        /// Checking here first avoids a "NullReferenceException" when
        /// an element is used.
        /// This method provides a single spot where it's very explicit
        /// that there's a valid element to check for.
        /// </summary>
        /// <param name="atomicNum"></param>
        /// <returns></returns>
        public bool ElementHasData(int atomicNum)
        {
            // This changes only the local copy; the caller's atomic number is not affected.
            atomicNum--;    // just to make it easier -- we know that if atomic number is 1, then 
                            // we're really interested in what's at index 0 of our array

            // First make sure that atomicNum is an index value which is less than the
            // length of the array, and not below zero
            // If it's not, then we're trying to access
            // an element which doesn't exist in the variable "m_theElements"
            // Next, we need to check for a "null" value.
            // The >>and<< operator "short circuits": as soon as one part evaluates
            // to false, the rest is never evaluated.  This prevents
            // indexing into an array position that doesn't exist.  For instance, if
            // "atomicNum" is 200, then we'll see that "atomicNum < m_theElements.Length"
            // evaluates to false, so the whole expression is simply false,
            // and we never get an out of range exception!
            return atomicNum < m_theElements.Length && atomicNum >= 0 && m_theElements[atomicNum] != null;
        }


        /// <summary>
        /// How many elements can be stored in the periodic table?
        /// </summary>
        public int MaxAtomicNumber
        {
            get
            {
                // The length equals the highest atomic number because atomic numbers start at 1,
                // while indexes start at 0.
                return m_theElements.Length;
            }
        }



        /// <summary>
        /// Get the element with the indicated atomic number, or null if the
        /// periodic table doesn't have an element at that location
        /// </summary>
        /// <param name="atomicNum"></param>
        /// <returns></returns>
        public Element getElement(int atomicNum)
        {
            if (!ElementHasData(atomicNum)){
                return null;
            } else {
                // This is reached only after ElementHasData has confirmed the index is in range
                // and the slot is not null.
                atomicNum = atomicNum - 1;	// our array index is actually one less than the std element's #

                return m_theElements[atomicNum];
            }
        }


        /// <summary>
        /// Sets the element at a given atomic number's index
        /// </summary>
        /// <param name="atomicNum">The atomic number of the element</param>
        /// <param name="e">The element we want to store/remember at this location</param>
        public void setElement(int atomicNum, Element e)
        {
            // An out-of-range atomic number is ignored silently, and passing a null element
            // empties the slot.
            atomicNum = atomicNum - 1;	// our array index is actually one less than the std element's #

            // make sure the specified element index is valid
            if (atomicNum >= 0 && atomicNum < m_theElements.Length) {
                // change the element
                m_theElements[atomicNum] = e;
            }
        }

    }
}
