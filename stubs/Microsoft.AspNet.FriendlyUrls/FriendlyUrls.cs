// Stand-in for Microsoft.AspNet.FriendlyUrls (not served by NuGet): only the members the site calls.
// Extensionless URLs serve the .aspx page of the same name, a route records the chosen view
// (desktop or mobile) in a cookie, and in the mobile view pages on ~/Site.Master get ~/Site.Mobile.Master.
using System;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.Routing;
using System.Web.UI;
using Microsoft.AspNet.FriendlyUrls.Resolvers;

namespace Microsoft.AspNet.FriendlyUrls
{
    public enum RedirectMode { Off, Permanent, Temporary }

    public class FriendlyUrlSettings
    {
        public RedirectMode AutoRedirectMode { get; set; }
    }

    public static class RouteCollectionExtensions
    {
        public static void EnableFriendlyUrls(this RouteCollection routes, FriendlyUrlSettings settings)
        {
            routes.Add(WebFormsFriendlyUrlResolver.ViewSwitcherRouteName,
                new Route("__SwitchView/{fvm}/{fvd}", new ViewSwitchRouteHandler()));
            routes.Add(new FriendlyUrlRoute());
        }
    }

    /// <summary>Matches a URL without extension whose .aspx page exists and serves that page.</summary>
    class FriendlyUrlRoute : RouteBase, IRouteHandler
    {
        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            string path = httpContext.Request.AppRelativeCurrentExecutionFilePath.TrimEnd('/');
            if (path == "~")
                return null;
            if (VirtualPathUtility.GetExtension(path) != string.Empty || !HostingEnvironment.VirtualPathProvider.FileExists(path + ".aspx"))
                return null;
            var data = new RouteData(this, this);
            data.DataTokens["page"] = path + ".aspx";
            return data;
        }

        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
        {
            return null;
        }

        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return (IHttpHandler)BuildManager.CreateInstanceFromVirtualPath((string)requestContext.RouteData.DataTokens["page"], typeof(Page));
        }
    }

    /// <summary>Records the view asked for (route value fvm) for this browser and returns to ReturnUrl.</summary>
    class ViewSwitchRouteHandler : IRouteHandler, IHttpHandler
    {
        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return this;
        }

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string view = (string)context.Request.RequestContext.RouteData.Values["fvm"];
            context.Response.Cookies.Add(new HttpCookie(WebFormsFriendlyUrlResolver.ViewCookieName, view) { Path = "/" });
            context.Response.Redirect(context.Request.QueryString["ReturnUrl"] ?? "~/", false);
        }
    }

    /// <summary>Shows pages of ~/Site.Master with ~/Site.Mobile.Master in the mobile view.</summary>
    public class MobileMasterModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.PreRequestHandlerExecute += (sender, e) =>
            {
                var page = application.Context.CurrentHandler as Page;
                if (page != null)
                    Attach(page, new HttpContextWrapper(application.Context));
            };
        }

        public void Dispose()
        {
        }

        static void Attach(Page page, HttpContextBase context)
        {
            page.PreInit += (sender, e) =>
            {
                if (page.MasterPageFile != null && string.Equals(VirtualPathUtility.ToAppRelative(page.MasterPageFile), "~/Site.Master", StringComparison.OrdinalIgnoreCase) && WebFormsFriendlyUrlResolver.IsMobileView(context))
                    page.MasterPageFile = "~/Site.Mobile.Master";
            };
        }
    }
}

namespace Microsoft.AspNet.FriendlyUrls.Resolvers
{
    public class WebFormsFriendlyUrlResolver
    {
        public const string ViewSwitcherRouteName = "AspNet.FriendlyUrls.SwitchView";
        internal const string ViewCookieName = "FriendlyUrls.View";

        /// <summary>The view recorded for this browser, else whether the browser is a mobile device.</summary>
        public static bool IsMobileView(HttpContextBase httpContext)
        {
            HttpCookie chosen = httpContext.Request.Cookies[ViewCookieName];
            if (chosen != null)
                return string.Equals(chosen.Value, "Mobile", StringComparison.OrdinalIgnoreCase);
            // Mono's browser definitions miss most phones, so the "Mobi" token of their user agents counts too.
            return httpContext.Request.Browser.IsMobileDevice || (httpContext.Request.UserAgent ?? "").Contains("Mobi");
        }
    }
}
