using System;
using System.Data;
using WorkBench.UserControls.Configurator.DataViewer.Settings;

namespace WorkBench
{
    /// <summary>
    /// The data viewer's general settings, kept in tbGraphSett.
    /// </summary>
    static class GraphSettClass
    {
        public static bool autoScroll;
        public static TimeSpan autoScrollRange;
        public static bool lineBreakEnabled;
        public static TimeSpan lineBreakRange;
        public static bool excludeUnderEnabled;
        public static double excludeUnderVal;
        public static bool excludeOverEnabled;
        public static double excludeOverVal;
        public static bool autoDownload;
        public static bool downloadPreview;
        public static int previewSamples;

        /// <summary>
        /// Loads the settings from tbGraphSett: ranges in whole seconds (auto-scroll) and whole
        /// minutes (line breaks), flags as 0 or 1. Without a row the settings stay as they are.
        /// </summary>
        public static void ReadGraphSettFromDB()
        {
            DataTable table = null;
            if (!DBMethods.GetEverythingFromTable("tbGraphSett", ref table))
                return;
            DataRow row = table.Rows[0];
            autoScroll = Convert.ToInt32(row["AutoScroll"]) == 1;
            autoScrollRange = TimeSpan.FromSeconds(Convert.ToDouble(row["AutoScrollRange"]));
            lineBreakEnabled = Convert.ToInt32(row["LineBreakChecked"]) == 1;
            lineBreakRange = TimeSpan.FromMinutes(Convert.ToDouble(row["LineBreakValue"]));
            excludeUnderEnabled = Convert.ToInt32(row["ExcludeUnderChecked"]) == 1;
            excludeUnderVal = Convert.ToDouble(row["ExcludeUnderValue"]);
            excludeOverEnabled = Convert.ToInt32(row["ExcludeOverChecked"]) == 1;
            excludeOverVal = Convert.ToDouble(row["ExcludeOverValue"]);
            autoDownload = Convert.ToInt32(row["AutoDownload"]) == 1;
            downloadPreview = Convert.ToInt32(row["DownloadPreview"]) == 1;
            previewSamples = Convert.ToInt32(row["PreviewSampleCount"]);
        }

        /// <summary>
        /// Takes the values shown on the general settings page and stores them in tbGraphSett.
        /// </summary>
        public static bool SaveGraphSettToClassAndDB(GraphSettUC graphSett)
        {
            autoScroll = graphSett.chkAutoScroll.Checked;
            autoScrollRange = TimeSpan.FromSeconds((double)graphSett.numAutoScrollRange.Value);
            lineBreakEnabled = graphSett.chkLineBreak.Checked;
            lineBreakRange = TimeSpan.FromMinutes((double)graphSett.numLineBreak.Value);
            excludeUnderEnabled = graphSett.chkExcludeUnder.Checked;
            excludeUnderVal = (double)graphSett.numExcludeUnder.Value;
            excludeOverEnabled = graphSett.chkExcludeOver.Checked;
            excludeOverVal = (double)graphSett.numExcludeOver.Value;
            autoDownload = graphSett.chkAutoDownload.Checked;
            downloadPreview = graphSett.chkDownloadPreview.Checked;
            previewSamples = (int)graphSett.numPreviewSamples.Value;
            return DBMethods.SaveGraphSett();
        }
    }
}
