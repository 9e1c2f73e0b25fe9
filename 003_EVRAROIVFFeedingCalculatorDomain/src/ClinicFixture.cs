/*
 * Tests that a Clinic behaves as a set of separate properties. Each test builds a new Clinic and
 * first asserts that all thirteen of its properties start out null. It then writes one property
 * and checks two things: the written value reads back, and every other property stays null. The
 * tests share no state except the read-only Constants.TestStrings array, so they can run in any
 * order. The tests expect two rules about links between properties. Assigning Name also makes ID
 * report the same value. StateCode and State do not fill each other, and neither do UnitName and
 * Units.
 */
using NUnit.Framework;

namespace EVRARO.IVF.Feeding.Calculator.Domain
{
    /// <summary>
    /// NUnit finds this class through the TestFixture attribute and runs each method marked Test
    /// separately. No setup method is defined, so every test creates its own Clinic and repeats the
    /// null baseline checks.
    /// </summary>
    [TestFixture]
    public class ClinicFixture
    {
        /// <summary>
        /// Checks only the defaults. A newly built Clinic must report null for every property,
        /// including the State and Units objects. A constructor that filled in any default, such as
        /// an empty string or a new Unit, would fail here and in the same baseline block at the top
        /// of every other test.
        /// </summary>
        [Test]
        public void CheckConstructor()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);
        }

        /// <summary>
        /// Covers the one linked pair in the class. The test never writes ID directly and reads it
        /// only after writing Name, so it expects ID to mirror Name.
        /// </summary>
        [Test]
        public void CheckNameAndID()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            // Name and ID are both null before any write, so ID is not generated when the Clinic
            // is constructed. It appears only once Name is set.
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            // The same Clinic is reused for every string, so each write replaces the previous one.
            // For example, after "Hello" both Name and ID must read "Hello". After "World" both
            // must read "World", which shows that ID follows the current Name rather than keeping
            // the first value assigned.
            foreach (string value in Constants.TestStrings)
            {
                testValue.Name = value;
                Assert.AreEqual(value, testValue.Name);
                Assert.AreEqual(value, testValue.ID);
                // The address, contact, state and unit properties must stay null, so setting Name
                // may change nothing except Name and ID.
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// Writes only Address1, then checks that it reads back and that the others stay null.
        /// Here, as in each single-string test that follows, ID must stay null. Together these
        /// tests show that ID depends only on Name.
        /// </summary>
        [Test]
        public void CheckAddress1()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            // Four different strings are written in turn to one instance, which checks that the
            // setter replaces earlier values instead of keeping the first one. If TestStrings were
            // empty, the loop would not run and only the defaults would be tested.
            foreach (string value in Constants.TestStrings)
            {
                testValue.Address1 = value;
                Assert.AreEqual(value, testValue.Address1);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// Address2 is tested separately from Address1. The assertion that Address1 stays null
        /// would fail if both address lines shared one stored value.
        /// </summary>
        [Test]
        public void CheckAddress2()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            // Each pass writes the next string and checks that only Address2 changed.
            foreach (string value in Constants.TestStrings)
            {
                testValue.Address2 = value;
                Assert.AreEqual(value, testValue.Address2);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// City gets the same round-trip and separation check as the address lines.
        /// </summary>
        [Test]
        public void CheckCity()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            foreach (string value in Constants.TestStrings)
            {
                // The current string must read back from City, while Name, ID and both address
                // lines stay null.
                testValue.City = value;
                Assert.AreEqual(value, testValue.City);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// StateCode is a plain string on Clinic. Writing it must leave the State object null, so
        /// the code string is not used to build or look up a State.
        /// </summary>
        [Test]
        public void CheckStateCode()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            foreach (string value in Constants.TestStrings)
            {
                // Every string in TestStrings is written here, so StateCode accepts any string and
                // does not check the length or format of a code.
                testValue.StateCode = value;
                Assert.AreEqual(value, testValue.StateCode);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// PostalCode gets the same round-trip and separation check.
        /// </summary>
        [Test]
        public void CheckPostalCode()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            foreach (string value in Constants.TestStrings)
            {
                // Only PostalCode may change. The phone and contact fields after it must stay
                // null.
                testValue.PostalCode = value;
                Assert.AreEqual(value, testValue.PostalCode);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// Phone and Fax are tested separately, and each test asserts that the other stays null,
        /// which would catch the two sharing one stored value.
        /// </summary>
        [Test]
        public void CheckPhone()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            foreach (string value in Constants.TestStrings)
            {
                // After each write only Phone holds a value.
                testValue.Phone = value;
                Assert.AreEqual(value, testValue.Phone);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// Fax is tested the same way as Phone. The assertion that Phone stays null covers the
        /// other direction of the check.
        /// </summary>
        [Test]
        public void CheckFax()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            foreach (string value in Constants.TestStrings)
            {
                testValue.Fax = value;
                Assert.AreEqual(value, testValue.Fax);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// EMail gets the same round-trip and separation check as the other contact fields.
        /// </summary>
        [Test]
        public void CheckEMail()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            foreach (string value in Constants.TestStrings)
            {
                testValue.EMail = value;
                Assert.AreEqual(value, testValue.EMail);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.UnitName);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// UnitName is a string on Clinic, separate from the Units object. Writing it must leave
        /// Units null, the same rule that the StateCode test applies to State.
        /// </summary>
        [Test]
        public void CheckUnitName()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            foreach (string value in Constants.TestStrings)
            {
                // Each string must read back from UnitName while the Units object stays null.
                testValue.UnitName = value;
                Assert.AreEqual(value, testValue.UnitName);
                Assert.IsNull(testValue.ID);
                Assert.IsNull(testValue.Name);
                Assert.IsNull(testValue.Address1);
                Assert.IsNull(testValue.Address2);
                Assert.IsNull(testValue.City);
                Assert.IsNull(testValue.StateCode);
                Assert.IsNull(testValue.State);
                Assert.IsNull(testValue.PostalCode);
                Assert.IsNull(testValue.Phone);
                Assert.IsNull(testValue.Fax);
                Assert.IsNull(testValue.EMail);
                Assert.IsNull(testValue.Units);
            }
        }

        /// <summary>
        /// Unlike the string tests, this test writes State once with a single object instead of
        /// looping over TestStrings. It then checks both the object as a whole and each of its
        /// members.
        /// </summary>
        [Test]
        public void CheckState()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            State value;
            // Only StateCode and StateName are set on the State. Its Name and Value keep whatever
            // the State type gives them, and the checks below only require that they read back the
            // same through the Clinic.
            value = new State();
            value.StateCode = "XY";
            value.StateName = "ABCD";
            testValue.State = value;
            // AreEqual compares the whole object through its Equals method. The member checks that
            // follow confirm that Name, Value, StateCode and StateName each come back unchanged
            // through Clinic.State.
            Assert.AreEqual(value, testValue.State);
            Assert.AreEqual(value.Name, testValue.State.Name);
            Assert.AreEqual(value.Value, testValue.State.Value);
            Assert.AreEqual(value.StateCode, testValue.State.StateCode);
            Assert.AreEqual(value.StateName, testValue.State.StateName);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            // Clinic.StateCode stays null even though the assigned State carries the code "XY", so
            // Clinic does not copy the code out of its State object.
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.Units);
            Assert.IsNull(testValue.UnitName);
        }

        /// <summary>
        /// Units is assigned a single Unit that carries only a UnitName. The test then checks that
        /// the object reads back and that no string property on Clinic is filled in from it.
        /// </summary>
        [Test]
        public void CheckUnits()
        {
            Clinic testValue = new Clinic();
            Assert.IsNotNull(testValue);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            Assert.IsNull(testValue.UnitName);
            Assert.IsNull(testValue.Units);

            Unit value;
            value = new Unit();
            value.UnitName = "Some Unit";
            testValue.Units = value;
            // The object must read back equal, and its UnitName must come back as "Some Unit"
            // through Clinic.Units.
            Assert.AreEqual(value, testValue.Units);
            Assert.AreEqual(value.UnitName, testValue.Units.UnitName);
            Assert.IsNull(testValue.ID);
            Assert.IsNull(testValue.Name);
            Assert.IsNull(testValue.Address1);
            Assert.IsNull(testValue.Address2);
            Assert.IsNull(testValue.City);
            Assert.IsNull(testValue.StateCode);
            Assert.IsNull(testValue.State);
            Assert.IsNull(testValue.PostalCode);
            Assert.IsNull(testValue.Phone);
            Assert.IsNull(testValue.Fax);
            Assert.IsNull(testValue.EMail);
            // Clinic.UnitName stays null even though the assigned Unit has the UnitName "Some
            // Unit". Together with CheckUnitName, this shows the two unit properties do not fill
            // each other in either direction.
            Assert.IsNull(testValue.UnitName);
        }
    }
}
