namespace EVRARO.IVF.Feeding.Calculator.Domain
{
    /// <summary>
    /// A state as a name/value pair: StateCode is the Name and StateName is the Value.
    /// </summary>
    public class State : NameValuePair
    {
        public string StateCode
        {
            get { return Name; }
            set { Name = value; }
        }

        public string StateName
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}
