/*
 * Bookmark for a grid of query results, found through a navigation path. Its QueryGridContent
 * carries two column maps keyed by string, one for master and one for detail columns, plus the
 * list of row data; no constructor here fills them.
 */
using System.Collections.Generic;
using Ixtevo.Objectif.Components.DocumentComposerComponent.DocumentComposer.Report;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Bookmarks
{
    public class QueryGridBookmark : Bookmark
    {
        public QueryGridBookmark(string name, List<string> navigationPath) : base(name)
        {
            this.NavigationPath = navigationPath;
        }

        public QueryGridBookmark(string name) : base(name)
        {
        }

        public List<string> NavigationPath { get; set; }
        public QueryGridContent Content { get; set; }
    }

    public class QueryGridContent
    {
        public Dictionary<string, ReportColumnInfo> MasterColumns { get; set; }
        public Dictionary<string, ReportColumnInfo> DetailColumns { get; set; }
        public List<ReportRowData> ReportRowData { get; set; }
    }

}
