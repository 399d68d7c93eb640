namespace BTSBusinessControls.Models
{
    /// <summary>
    /// The user logged in to the client's account service: the account the service knows, the
    /// name shown and logged with the user's actions, the token of the login, and whether the
    /// user's enterprise is verified.
    /// </summary>
    public class LoginUserModel
    {
        public string Account { get; set; }

        public string UserName { get; set; }

        public string Token { get; set; }

        public bool IsEnterpriseVerify { get; set; }
    }
}
