namespace wintogo.Utility
{
    public static class RegistrationHelper
    {
        /// <summary>
        /// Checks the email and licence saved under [Registration] with the licence server: 0 means
        /// valid, any other number is the server's error.
        /// </summary>
        public static int CheckRegistrationFromConfig()
        {
            var email = IniFile.ReadVal("Registration", "email", Config.settingFilePath);
            var license = IniFile.ReadVal("Registration", "license", Config.settingFilePath);
            return LicenseServer.Check(email, license);
        }
    }
}
