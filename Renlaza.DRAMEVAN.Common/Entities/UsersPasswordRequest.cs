namespace Renlaza.DRAMEVAN.Common.Entities
{
    /// <summary>
    /// Body of the REST request that changes a user's password; both passwords encrypted.
    /// </summary>
    public class UsersPasswordRequest
    {
        public string CurrentPassword { get; set; }

        public string NewPassword { get; set; }
    }
}
