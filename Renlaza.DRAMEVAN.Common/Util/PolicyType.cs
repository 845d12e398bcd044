namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// Layer an exception is handled for.
    /// </summary>
    public enum PolicyType
    {
        Business,
        Communication,
        Presentation,
        UserInterface,
        RuleRethrow
    }
}
