using System;
using System.Diagnostics;

namespace wintogo.Utility
{
    public static class WebUtility
    {
        /// <summary>
        /// Placeholder: the shop's real address is not known.
        /// </summary>
        public const string PurchaseUrl = "https://shop.example.com/buy";

        /// <summary>
        /// Opens the purchase page in the desktop's browser.
        /// </summary>
        public static void VisitPurchasePage()
        {
            // Under Mono, Process.Start(url) finds no program for an address; xdg-open does.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", PurchaseUrl);
            }
            else
            {
                Process.Start(PurchaseUrl);
            }
        }
    }
}
