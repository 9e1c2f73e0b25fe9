/*
 * Sums the squares of 0 through n-1, one nested object per index squaring it at construction.
 */
namespace TestCodeCoverage
{
    public class MyClass
    {
        public MyClass() { }

        /**method that does stuff based on the both class*/
        public double DoStuffN(int n)
        {
            double total = 0;
            // n = 3 gives 0 + 1 + 4 = 5; n of zero or less gives 0.
            for (int c = 0; c < n; c++)
            {
                InnerClass obj = new InnerClass(c);

                total += obj.getResults();
            }
            return total;
        }

        public class InnerClass
        {
            private double result;
            public InnerClass(int n)
            {
                // Casting first keeps large n squared out of int overflow.
                result = (double)n * n;
            }
            public double getResults()
            {
                return result;
            }
        }
    }
}
