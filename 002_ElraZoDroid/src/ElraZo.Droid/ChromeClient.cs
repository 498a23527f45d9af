/*
 * Subclasses WebChromeClient without overriding anything, so every callback keeps the default
 * behavior.
 */
using Android.Graphics;
using Android.Webkit;

namespace ElraZo.Droid
{
    class ChromeClient : WebChromeClient
    {
        public ChromeClient()
        {
        }
    }
}
