using System.Collections.Generic;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.DocumentComposer.Report
{
    /// <summary>
    /// One row of a query result: its values by column key.
    /// </summary>
    public class ReportRowData
    {
        public Dictionary<string, object> Data { get; set; }
    }
}
