/*
 * Holds the shared sample strings that the test fixtures write through property setters.
 */
namespace EVRARO.IVF.Feeding.Calculator.Domain
{
    public static class Constants
    {
        public static readonly string[] TestStrings = new string[]
                                                          {"Hello", "World", "Eastpoint", "EVRARO Software"};
    }
}
