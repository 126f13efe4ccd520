// Stand-in for the licence server, which this program does not hold: it refuses every licence.
namespace wintogo.Utility
{
    public static class LicenseServer
    {
        /// <summary>
        /// The server's answer for an email and licence: always 1, refused.
        /// </summary>
        public static int Check(string email, string license)
        {
            return 1;
        }
    }
}
