using System.Diagnostics;

namespace Branding {
    public class Brand {
        const string prettyURL = "www.vendor.example";
        /// <summary>
        /// The shown name is used for the tooltip, and the full http URL is used for launching.
        /// </summary>
        const string URL = "http://"+prettyURL;

        /// <summary>
        /// Launches the website.
        /// </summary>

        public static void launchWebsite() {
            ProcessStartInfo browser = new ProcessStartInfo(URL);
			// Shell execution lets the system open the URL in the default browser.
			browser.UseShellExecute = true;
			try {
				Process.Start(browser);
			} catch (System.ComponentModel.Win32Exception) {
				// Mono cannot shell-start a URL, so the desktop's xdg-open is handed it instead.
				Process.Start("xdg-open", URL);
			}
        }
        
        /// <summary>
        /// Returns the URL description
        /// </summary>

        public static string URLDescription() {
            return prettyURL;
        }
    }
}
