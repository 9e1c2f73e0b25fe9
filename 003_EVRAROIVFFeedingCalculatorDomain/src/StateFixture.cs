/*
 * Unit tests for the domain State type, checking that its four string properties form two linked
 * pairs: Name with StateCode, and Value with StateName. Each test starts from a fresh State,
 * confirms all four properties read null, then assigns each entry of Constants.TestStrings through
 * one property. After each assignment it checks that the paired property returns the same value
 * and the other pair stays null. Writing through either member of a pair is tested, so the link is
 * proven in both directions.
 */
namespace EVRARO.IVF.Feeding.Calculator.Domain {
  using NUnit.Framework;
  
  [TestFixture]
  public class StateFixture {
    [Test]
    public void CheckConstructor() {
      // The all-null baseline matters because it makes any later non-null read attributable only
      // to the setter under test.
      State state = new State();
      Assert.IsNotNull(state);
      Assert.IsNull(state.Name);
      Assert.IsNull(state.Value);
      Assert.IsNull(state.StateCode);
      Assert.IsNull(state.StateName);
    }
    
    [Test]
    public void CheckName() {
      State state = new State();
      Assert.IsNotNull(state);
      Assert.IsNull(state.Name);
      Assert.IsNull(state.Value);
      Assert.IsNull(state.StateCode);
      Assert.IsNull(state.StateName);
      
      // Each iteration overwrites the previous entry, so the loop also covers reassignment, not
      // just first assignment.
      foreach(var testValue in Constants.TestStrings) {
        state.Name = testValue;
        Assert.AreEqual(testValue, state.Name);
        // StateCode echoing Name shows the two share one stored value.
        Assert.AreEqual(testValue, state.StateCode);
        Assert.IsNull(state.Value);
        Assert.IsNull(state.StateName);
      }
    }
    
    [Test]
    public void CheckValue() {
      State state = new State();
      Assert.IsNotNull(state);
      Assert.IsNull(state.Name);
      Assert.IsNull(state.Value);
      Assert.IsNull(state.StateCode);
      Assert.IsNull(state.StateName);
      
      foreach(var testValue in Constants.TestStrings) {
        state.Value = testValue;
        Assert.IsNull(state.Name);
        Assert.IsNull(state.StateCode);
        Assert.AreEqual(testValue, state.Value);
        Assert.AreEqual(testValue, state.StateName);
      }
    }
    
    [Test]
    public void CheckStateCode() {
      State state = new State();
      Assert.IsNotNull(state);
      Assert.IsNull(state.Name);
      Assert.IsNull(state.Value);
      Assert.IsNull(state.StateCode);
      Assert.IsNull(state.StateName);
      
      foreach(var testValue in Constants.TestStrings) {
        // This is the reverse direction of CheckName: a write through StateCode must surface
        // through Name.
        state.StateCode = testValue;
        Assert.AreEqual(testValue, state.Name);
        Assert.AreEqual(testValue, state.StateCode);
        Assert.IsNull(state.Value);
        Assert.IsNull(state.StateName);
      }
    }
    
    [Test]
    public void CheckStateName() {
      State state = new State();
      Assert.IsNotNull(state);
      Assert.IsNull(state.Name);
      Assert.IsNull(state.Value);
      Assert.IsNull(state.StateCode);
      Assert.IsNull(state.StateName);
      
      foreach(var testValue in Constants.TestStrings) {
        // This is the reverse of CheckValue: a write through StateName must appear in Value, while
        // Name and StateCode stay null.
        state.StateName = testValue;
        Assert.IsNull(state.Name);
        Assert.IsNull(state.StateCode);
        Assert.AreEqual(testValue, state.Value);
        Assert.AreEqual(testValue, state.StateName);
      }
    }
  }
}
