namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// Result codes the gateway answers with.
    /// </summary>
    public enum ErrorCodes
    {
        /// <summary>
        /// Values follow from member order: NoError 0, GeneralError 1, ConnectionError 2, and so
        /// on. Inserting or reordering a member changes every later number.
        /// </summary>
        NoError = 0,
        GeneralError,
        ConnectionError,
        AuthorizeClientError,
        LicenseServiceInvalid,
        LicenseNotAvailable,
        InvalidAgentCredentials,
        InvalidConsoleCredentials,
        InvalidSessionCode,
        InvalidPassword,
        Refused,
        Accepted,
        ConcurrentSession,
        AgentScreenIsBlocked,
        DoubleSession,
        IPAddressInvalid,
        IPAddressAlreadyUsed,
        UsernamePasswordInvalid,
        EmailNotFoundInDatabase,
        ShippingCannotAccessFavoriteUserWhitelist,
        UserCannotAccessWhitelist,
        UserHasNoAssociatedServices,
        CompanyCodeNotFoundInDatabase,
        UserNotFoundInDatabase,
        InvitationExpired,
        ViewerPluginNotInstalled,
        Other
    }
}
