namespace EVRARO.IVF.Feeding.Calculator.Domain
{
    /// <summary>
    /// A name and a value, stored independently.
    /// </summary>
    public class NameValuePair
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
