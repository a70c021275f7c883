/*
 * Abstract base for the bookmark kinds, holding the name each constructor passes in.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Bookmarks
{
    public abstract class Bookmark
    {

        public Bookmark(string name)
        {

            Name = name;
        }

        public string Name { get; set; }
    }
}
