/*
 * Bookmark for an image, located through a navigation path and a parameter. Content holds the
 * image bytes, with Width and Height as its size, and none of them is set by either constructor.
 * The name-only constructor leaves every other property unset.
 */
using System.Collections.Generic;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Bookmarks
{
    public class ImageBookmark : Bookmark
    {
        public ImageBookmark(string name, List<string> navigationPath, string parameter) : base(name)
        {
            NavigationPath = navigationPath;
            Parameter = parameter;
        }

        public ImageBookmark(string name) : base(name)
        {
        }

        public List<string> NavigationPath { get; set; }
        /// <summary>
        /// The trailing "[...]" of the bookmark's name, for the caller that fills Content.
        /// </summary>
        public string Parameter { get; set; }
        public byte[] Content { get; set; }
        public long Width { get; set; }
        public long Height { get; set; }
    }
}
