/*
 * Five string tokens for bookmark text: braces enclose a bookmark, a backslash separates path
 * segments and square brackets enclose a parameter.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Bookmarks
{
    public static class BookmarkConstants
    {
        public const string BOOKMARK_BEGIN = "{";
        public const string BOOKMARK_END = "}";
        public const string BOOKMARK_PATH_DELIMITER = @"\";
        public const string BOOKMARK_PARAMETER_BEGIN = "[";
        public const string BOOKMARK_PARAMETER_END = "]";
    }
}
