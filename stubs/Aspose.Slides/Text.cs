// Stand-in for Aspose.Slides (paid licence, not to be had here): the text of the in-memory model.
namespace Aspose.Slides
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;

    public interface ITextFrame
    {
        string Text { get; set; }
        ParagraphCollection Paragraphs { get; }
    }

    [Serializable]
    public class TextFrame : ITextFrame
    {
        public ParagraphCollection Paragraphs { get; } = new ParagraphCollection();

        /// <summary>
        /// The paragraphs joined by "\r"; setting it leaves one paragraph.
        /// </summary>
        public string Text
        {
            get => string.Join("\r", Paragraphs);
            set
            {
                Paragraphs.Clear();
                Paragraphs.Add(value);
            }
        }
    }

    [Serializable]
    public class ParagraphCollection : List<string>
    {
        /// <summary>
        /// Adds the HTML's text, a paragraph for each paragraph or line break; the formatting is dropped.
        /// </summary>
        public void AddFromHtml(string html)
        {
            var blocks = Regex.Split(html, @"</p>|<br\s*/?>", RegexOptions.IgnoreCase);
            AddRange(blocks.Select(block => WebUtility.HtmlDecode(Regex.Replace(block, "<[^>]*>", "")))
                           .Where(text => text.Trim().Length > 0));
        }
    }
}
