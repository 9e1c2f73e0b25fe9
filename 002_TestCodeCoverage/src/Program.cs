/*
 * Prints a label, then the sum of squares of 0 through 299999 as a double.
 */
using System;

namespace TestCodeCoverage
{
    class Program
    {
        static void Main(string[] args)
        {
            MyClass myCls = new MyClass();

            Console.WriteLine("Results is ..... ");

            Console.WriteLine(myCls.DoStuffN(300000));
        }
    }
}
