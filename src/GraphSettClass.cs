using System;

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
    }
}
