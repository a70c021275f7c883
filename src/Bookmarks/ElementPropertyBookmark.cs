/*
 * Bookmark that targets a named property, optionally reached through a list of navigation path
 * segments. The name-only constructor leaves both path and property null, and the two-argument one
 * sets the path to null explicitly. Content is unset by every constructor.
 */
using System.Collections.Generic;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Bookmarks
{
    public class ElementPropertyBookmark : Bookmark
    {

        public ElementPropertyBookmark(string name) : base(name)
        {

        }
        public ElementPropertyBookmark(string name, string propertyName) : base(name)
        {
            NavigationPath = null;
            PropertyName = propertyName;
        }
        public ElementPropertyBookmark(string name, List<string> navigationPath, string propertyName) : base(name)
        {
            NavigationPath = navigationPath;
            PropertyName = propertyName;
        }


        public List<string> NavigationPath { get; set; }
        public string PropertyName { get; set; }
        public object Content { get; set; } // Used by merger

    }
}
