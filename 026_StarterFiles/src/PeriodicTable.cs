/*
 * Stores elements in a fixed array indexed by atomic number minus one and fills four sample slots
 * at construction; ElementHasData, MaxAtomicNumber, getElement and setElement return false, zero,
 * null or nothing.
 */
namespace StarterFiles
{
    class PeriodicTable
    {
        private Element[] m_theElements;

        public PeriodicTable()
        {
            // 113 slots cover atomic numbers 1 to 113; any slot not set stays null, e.g. Cobalt,
            // number 27, goes to index 26.
            m_theElements = new Element[113];

            //The H element
            m_theElements[0] = new Element(1, "Hydrogen", "H", 1.0008);

            //Co - Cobalt
            m_theElements[26] = new Element(27, "Cobalt", "Co", 58.9332);

            //Lu - Lutetium
            m_theElements[70] = new Element(71, "Lutetium", "Lu", 174.96);

            //Pa - Protactinium
            m_theElements[89] = new Element(90, "Protactinium", "Pa", 231.0359);
        }

        public bool ElementHasData(int atomicNum) { return false; }
        public int MaxAtomicNumber { get { return 0; } }
        public Element getElement(int atomicNum) { return null; }
        public void setElement(int atomicNum, Element e) { }
    }
}
