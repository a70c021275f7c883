namespace Ixtevo.Objectif.Components.DocumentComposerComponent.DocumentComposer.Report
{
    /// <summary>
    /// A column of a query result: its key in the row data and the name shown in a grid's header.
    /// </summary>
    public class ReportColumnInfo
    {
        public string Key { get; set; }
        public string DisplayName { get; set; }
    }
}
