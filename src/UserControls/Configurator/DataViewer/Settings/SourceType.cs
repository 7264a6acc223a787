namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    /// <summary>
    /// Where the data viewer takes its data from.
    /// </summary>
    public enum SourceType { NULL, DATABASE, CONNECTED_CURRENT, CONNECTED_DIFFERENT }

    public enum ConnectedDisplayRangeType { NULL, VIEW_FROM, VIEW_LATEST }
}
