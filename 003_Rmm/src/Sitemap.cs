/*
 * Builds sitemap text from the browser's links that start with sitemapSite, filling the site,
 * generation time and one entry per link into resource templates.
 */
namespace Rmm
{
    internal class Sitemap
    {
        internal static string GetText(FormMain formMain)
        {
            string items = string.Empty;

            string[] links = ClientUtil.GetLinks(formMain.browser);

            foreach (string l in links)
            {
                if (l.StartsWith(formMain.sitemapSite))
                {
                    // Escaping keeps characters such as & or < in a link from breaking the XML.
                    items += Properties.Resources.SITEMAP_ELEM.Replace("@LOC", System.Security.SecurityElement.Escape(l));
                }
            }

            string sitemap = Properties.Resources.SITEMAP_BODY;

            sitemap = sitemap.Replace("@SITE", formMain.sitemapSite);
            // DateTime.ToString uses the current culture's format, so this text varies by machine.
            sitemap = sitemap.Replace("@GEN", System.DateTime.Now.ToString());
            sitemap = sitemap.Replace("@CONTENT", items);

            return sitemap;
        }
    }
}
