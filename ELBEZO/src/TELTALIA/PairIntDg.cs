/*
 * Holds a mutable pair of integers in the public fields first and second, which start at zero and
 * can be set together through Set or the two-argument constructor.
 */
namespace TELTALIA
{
    public class PairIntDg
    {
        public PairIntDg() 
        {
            first = 0;
            second = 0;
        }

        public PairIntDg(int a, int b)
        {
            first = a;
            second = b;
        }

        private PairIntDg(PairIntDg pr)
        {
            first = pr.first;
            second = pr.second;
        }

        public void Set(int a, int b)
        {
            first = a;
            second = b;
        }

        public int first;
        public int second;
    } // class PairIntDg
}
