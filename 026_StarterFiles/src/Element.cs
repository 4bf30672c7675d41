/*
 * Element methods have empty bodies: the constructor keeps no arguments and getters return zero.
 */
namespace StarterFiles
{
    class Element
    {
        public Element(int num, string name, string sym, double w) { }

        public void Print() { }

        public int getAtomicNumber() { return 0; }
        public double getWeight() { return 0.0; }
        public void setWeight(double weight) { }
    }
}
