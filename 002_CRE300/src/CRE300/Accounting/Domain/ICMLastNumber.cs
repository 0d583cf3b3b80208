namespace Sage.CRE300.Accounting.Domain
{
    /// <summary>
    /// Cash management last number
    /// </summary>
    public interface ICMLastNumber
    {
        string Key { get; set; }

        double Value { get; set; }
    }
}
