namespace KCF600
{
    /// <summary>
    /// Rights of the user type chosen at login (the index of cbUserType): 0 may only look,
    /// 1 may change configurations, 2 also updates the software, 3 also changes the passwords
    /// and the language.
    /// </summary>
    public class UserType
    {
        private readonly int userTypeIdx;

        public UserType(int _userTypeIdx)
        {
            userTypeIdx = _userTypeIdx;
        }

        public bool GetCanChangeConfig()
        {
            return userTypeIdx >= 1;
        }

        public bool GetCanUpdateSoft()
        {
            return userTypeIdx >= 2;
        }

        public bool GetCanChangeUserPasswords()
        {
            return userTypeIdx >= 3;
        }
    }
}
