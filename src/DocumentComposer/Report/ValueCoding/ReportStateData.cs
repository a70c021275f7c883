namespace Ixtevo.Objectif.Components.DocumentComposerComponent.DocumentComposer.Report.ValueCoding
{
    /// <summary>
    /// A state value of a query result; a grid cell shows its text.
    /// </summary>
    public class ReportStateData
    {
        public string StateText { get; set; }
    }
}
