/*
 * Tests NameValuePair. A new instance must report null for both Name and Value. Writing either
 * property must read back each of the shared TestStrings while the other property stays null.
 */
using NUnit.Framework;

namespace EVRARO.IVF.Feeding.Calculator.Domain
{
    [TestFixture]
    public class NameValuePairFixture
    {
        [Test]
        public void CheckConstructor()
        {
            NameValuePair testValue = new NameValuePair();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Value);
        }

        [Test]
        public void CheckName()
        {
            NameValuePair testValue = new NameValuePair();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Value);

            // Reusing one instance for all four strings checks that each write replaces the
            // previous one.
            foreach (string value in Constants.TestStrings)
            {
                testValue.Name = value;
                Assert.AreEqual(value, testValue.Name);
                // Value staying null after every write to Name shows that the two properties are
                // stored separately.
                Assert.IsNull(testValue.Value);
            }
        }

        [Test]
        public void CheckValue()
        {
            NameValuePair testValue = new NameValuePair();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Value);

            foreach (string value in Constants.TestStrings)
            {
                testValue.Value = value;
                Assert.AreEqual(value, testValue.Value);
                Assert.IsNull(testValue.Name);
            }
        }
    }
}
