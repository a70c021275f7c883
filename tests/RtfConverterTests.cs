/*
 * Checks both conversions: bold RTF must come out as a strong element in HTML, and two paragraphs
 * must come out as two lines of plain text.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Tests
{
    using Ixtevo.Objectif.Components.DocumentComposerComponent.IxtevoRtf;
    using Xunit;

    public class RtfConverterTests
    {
        [Fact]
        public void ConvertsRtfToHtmlAndToPlainText()
        {
            var html = RtfConverter.ConvertToHtml(@"{\rtf1\ansi Plain {\b Bold} text\par}");
            Assert.Contains("<strong>Bold</strong>", html);

            var text = RtfConverter.ConvertToText(@"{\rtf1\ansi First line\par Second line\par}");
            // Trim drops the line break left by the last paragraph's closing tag.
            Assert.Equal("First line\r\nSecond line", text.Trim());
        }
    }
}
