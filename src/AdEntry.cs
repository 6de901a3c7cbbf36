using System.Collections.Generic;
using System.Net;
using System.Text;

/// <summary>One advertisement (banner) of the list AdEditorForm edits as JSON: its side (View 0 left, 1 right), type (0 internal, 1 external), title and its style, image, description and link.</summary>
public class AdEntry
{
    public int View { get; set; }
    public int Type { get; set; }
    public string Title { get; set; }
    public string TitleStyle { get; set; }
    public string Img { get; set; }
    public string Desc { get; set; }
    public string Link { get; set; }

    /// <summary>A page showing the entries one below the other: the image (as a link when there is one), the title and the description.</summary>
    public static string ToViewHtml(List<AdEntry> list)
    {
        StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body style=\"margin:0\">");
        foreach (AdEntry ad in list)
        {
            string img = string.IsNullOrEmpty(ad.Img) ? "" : "<img src=\"" + WebUtility.HtmlEncode(ad.Img) + "\" style=\"width:100%\">";
            sb.Append("<div>").Append(string.IsNullOrEmpty(ad.Link) ? img : "<a href=\"" + WebUtility.HtmlEncode(ad.Link) + "\" target=\"_blank\">" + img + "</a>");
            if (!string.IsNullOrEmpty(ad.Title)) sb.Append("<h4>").Append(WebUtility.HtmlEncode(ad.Title)).Append("</h4>");
            if (!string.IsNullOrEmpty(ad.Desc)) sb.Append("<p>").Append(WebUtility.HtmlEncode(ad.Desc)).Append("</p>");
            sb.Append("</div>");
        }
        return sb.Append("</body></html>").ToString();
    }
}
