namespace Ixtevo.Objectif.Components.DocumentComposerComponent.IxtevoRtf
{
    using System.Net;
    using System.Text.RegularExpressions;
    using RtfPipe;

    /// <summary>
    /// Turns RTF text into HTML, or into plain text with a line break after each paragraph.
    /// </summary>
    public static class RtfConverter
    {
        public static string ConvertToHtml(string rtf)
        {
            return Rtf.ToHtml(rtf);
        }

        public static string ConvertToText(string rtf)
        {
            var lines = Regex.Replace(ConvertToHtml(rtf), @"</p>|<br\s*/?>", "\r\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(lines, "<[^>]*>", string.Empty));
        }
    }
}
