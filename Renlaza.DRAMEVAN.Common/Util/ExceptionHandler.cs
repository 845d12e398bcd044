namespace Renlaza.DRAMEVAN.Common.Util
{
    using System;

    /// <summary>
    /// Handles the exceptions the program catches: it logs them and lets the caller go on.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void HandleException(Exception ex, PolicyType policy = PolicyType.Business, bool log = true)
        {
            if (!log)
            {
                return;
            }

            try
            {
                Log.Error(policy.ToString(), ex.ToString());
            }
            catch (Exception)
            {
                // A log that cannot be written must not break the caller.
            }
        }
    }
}
