/*
 * Builds sitemap text from the preview browser's links that start with formMain.sitemapSite,
 * filling the SITEMAP_BODY and SITEMAP_ELEM resource templates.
 */
using System;
using System.Windows.Forms;

namespace Rmm
{
	class Sitemap
	{
		internal static string GetText(FormMain formMain)
		{
			string content = string.Empty;
			string[] links = ClientUtil.GetLinks(formMain.browser);
			foreach (string link in links)
			{
				if (link.StartsWith(formMain.sitemapSite))
				{
					content += Properties.Resources.SITEMAP_ELEM.Replace("@LOC",
						System.Security.SecurityElement.Escape(link));
				}
			}

			string sitemap = Properties.Resources.SITEMAP_BODY;
			sitemap = sitemap.Replace("@SITE", formMain.sitemapSite);
			sitemap = sitemap.Replace("@GEN", DateTime.Now.ToString());
			// @CONTENT is filled last, so "@SITE" or "@GEN" inside a link stays as literal text.
			sitemap = sitemap.Replace("@CONTENT", content);

			return sitemap;
		}
	}
}
