using NUnit.Framework;

namespace TestCodeCoverage
{
    [TestFixture]
    public class MyClassTest
    {
        /// <summary>
        /// The sum Main prints; 299999 squared overflows int without the cast in InnerClass.
        /// </summary>
        [Test]
        public void SumsSquaresBelowN()
        {
            Assert.AreEqual(8999955000050000d, new MyClass().DoStuffN(300000));
        }

        [Test]
        public void ZeroOrNegativeNGivesZero()
        {
            Assert.AreEqual(0d, new MyClass().DoStuffN(0));
            Assert.AreEqual(0d, new MyClass().DoStuffN(-5));
        }
    }
}
