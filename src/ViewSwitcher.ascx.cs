/*
 * Works out what the view-switcher control shows. It gets the current and opposite view names from
 * friendly-URL mobile detection, then builds a link to the opposite view that carries the current
 * address. The control hides itself when the switcher route is not registered.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Routing;
using Microsoft.AspNet.FriendlyUrls.Resolvers;

namespace DatabaseInventory__Web_
{
    public partial class ViewSwitcher : UserControl
    {
        protected string CurrentView { get; private set; }
        protected string AlternateView { get; private set; }
        protected string SwitchUrl { get; private set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            var isMobile = WebFormsFriendlyUrlResolver.IsMobileView(new HttpContextWrapper(Context));

            // Determine current view
            CurrentView = isMobile ? "Mobile" : "Desktop";
            // Determine opposite view
            AlternateView = isMobile ? "Desktop" : "Mobile";

            // Will not display if the route has been disabled
            var switchRouteName = WebFormsFriendlyUrlResolver.ViewSwitcherRouteName;
            var route = RouteTable.Routes[switchRouteName];
            if (route == null) {
                // Not visible if route is disabled
                Visible = false;
                return;
            }

            // Set Url to switch
            var switchRouteUrl = GetRouteUrl(switchRouteName, new { fvm = AlternateView, fvd = true});
            // The raw URL, path plus query, is URL-encoded so it becomes one ReturnUrl value; for
            // example, /Page?x=1 becomes ReturnUrl=%2fPage%3fx%3d1.
            switchRouteUrl += "?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl);
            SwitchUrl = switchRouteUrl;
        }
    }
}
