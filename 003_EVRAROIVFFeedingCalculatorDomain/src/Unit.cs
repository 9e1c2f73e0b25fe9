namespace EVRARO.IVF.Feeding.Calculator.Domain
{
    public class Unit
    {
        public string UnitName { get; set; }
    }
}
