/*
 * Reads the template named by the first argument into a SlidePresentation and collects its
 * bookmarks. Each ElementPropertyBookmark gets its own PropertyName as content, the contents are
 * written back into the presentation, and the result is saved to the second argument's path in the
 * format named by that path's extension. The program returns 0 on success, or prints the reason
 * and returns 1 when a type fails to initialize.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Example
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Bookmarks;

    /// <summary>
    /// Fills each text bookmark of the template (first argument) with its own parameter and saves
    /// the result (second argument).
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Expects the template path and the output path. With fewer arguments, args[0] or args[1]
        /// throws IndexOutOfRangeException, which the catch below does not handle.
        /// </summary>
        public static int Main(string[] args)
        {
            try
            {
                SlidePresentation presentation;
                using (var input = File.OpenRead(args[0]))
                {
                    presentation = new SlidePresentation(input);
                }

                var bookmarks = SlideGenerationService.GetBookmarksFromPresentation(presentation, new List<string>());
                foreach (var bookmark in bookmarks.Values.OfType<ElementPropertyBookmark>())
                {
                    bookmark.Content = bookmark.PropertyName;
                }

                SlideGenerationService.UpdateBookmarkContents(presentation, bookmarks, new List<SlidePresentation>());
                using (var output = File.Create(args[1]))
                {
                    // Path.GetExtension keeps the leading dot, so an output path of out.pptx
                    // passes ".pptx".
                    presentation.Save(output, Path.GetExtension(args[1]));
                }
                return 0;
            }
            catch (TypeInitializationException exception)
            {
                // A refused licence reaches the caller as this exception, as LicenceTests checks,
                // and its inner exception carries the reason.
                Console.WriteLine(exception.InnerException.Message);
                return 1;
            }
        }
    }
}
