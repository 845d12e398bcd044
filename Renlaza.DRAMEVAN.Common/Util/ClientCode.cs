namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// Kind of client behind a session: the agent's operating system, or a console.
    /// </summary>
    public enum ClientCode
    {
        None = -1,
        Windows = 0,
        Console = 1,
        Linux = 2,
        Mac = 3,
        RenlazaCloud = 4
    }
}
