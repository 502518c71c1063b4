/*
 * Opens a modal window that holds a browser and navigates to the site once the window is shown.
 * After each page finishes loading, the handler checks the host. If the page is on the site's host
 * and has cookies, it copies them into the collection and closes the window. If the user closes
 * the window first, the collection comes back empty.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Talberen.Central.Client.Auth
{
    /// <summary>
    /// Office 365 sign-in: a browser window on the site where the user signs in; once the browser
    /// is back on the site, its cookies are the authentication cookies.
    /// </summary>
    public static class ClaimClientContext
    {
        public static CookieCollection GetAuthenticatedCookies(string targetSiteUrl, int popUpWidth, int popUpHeight)
        {
            CookieCollection cookies = new CookieCollection();
            Uri siteUri = new Uri(targetSiteUrl);
            using (Form form = new Form { Width = popUpWidth, Height = popUpHeight, Text = targetSiteUrl, StartPosition = FormStartPosition.CenterScreen })
            using (WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true })
            {
                form.Controls.Add(browser);
                browser.DocumentCompleted += (sender, e) =>
                {
                    // Pages on other hosts, such as a sign-in page, are skipped until the browser
                    // returns to the site's host.
                    if (e.Url.Host != siteUri.Host || browser.Document == null || string.IsNullOrEmpty(browser.Document.Cookie))
                        return;
                    foreach (string pair in browser.Document.Cookie.Split(';'))
                    {
                        // The pair is split at the first '=' only, so a value that contains '='
                        // stays whole; for example, "a=b=c" gives the name "a" and the value
                        // "b=c".
                        string[] parts = pair.Split(new[] { '=' }, 2);
                        // A name with no '=' gets an empty value, and each cookie is scoped to the
                        // site host with path "/".
                        cookies.Add(new Cookie(parts[0].Trim(), parts.Length > 1 ? parts[1].Trim() : string.Empty, "/", siteUri.Host));
                    }
                    form.Close();
                };
                // Navigation waits for Shown, so the browser control already has its window when
                // it starts loading.
                form.Shown += (sender, e) => browser.Navigate(siteUri);
                // Blocks until the handler closes the form or the user closes it.
                form.ShowDialog();
            }
            return cookies;
        }
    }
}
