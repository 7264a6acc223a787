/*
 * Describes where a data viewer gets its data: a database limited to a date range, or a connected
 * source with a display range. The comparison method checks only the fields that the chosen source
 * type uses.
 */
using System;

namespace WorkBench.UserControls.Configurator.DataViewer.Settings
{
    public class SourceDataClass
    {
        public SourceType sourceType           = SourceType.NULL;
        public string dbName                   = "";

        public DateTime dtStartRange;
        public DateTime dtEndRange;

        public ConnectedDisplayRangeType connectedDisplayRangeType = ConnectedDisplayRangeType.NULL;
        public int latestRangeValue = 0;
        public int latestRangeType  = 0;

        /// <summary>
        /// returns true if nonequal (diff), false if equal (same)
        /// </summary>
        public static bool CompareForDiff(SourceDataClass source1, SourceDataClass source2)
        {
            // Both arguments are dereferenced without a check, so neither may be null. Two
            // DATABASE sources that differ only in latestRangeValue count as equal.
            if (source1.sourceType != source2.sourceType) return true;

            if (source1.sourceType == SourceType.DATABASE)
            {
                if (source1.dbName != source2.dbName) return true;
                if (source1.dtStartRange != source2.dtStartRange) return true;
                if (source1.dtEndRange != source2.dtEndRange) return true;
            }

            if (source1.sourceType == SourceType.CONNECTED_CURRENT)
            {
                if (source1.connectedDisplayRangeType != source2.connectedDisplayRangeType) return true;
                // VIEW_FROM compares the latest range type and value, and VIEW_LATEST compares
                // only dtStartRange. Any other range type compares no further fields.
                if (source1.connectedDisplayRangeType == ConnectedDisplayRangeType.VIEW_FROM)
                {
                    if (source1.latestRangeType != source2.latestRangeType) return true;
                    if (source1.latestRangeValue != source2.latestRangeValue) return true;
                }

                if (source1.connectedDisplayRangeType == ConnectedDisplayRangeType.VIEW_LATEST)
                {
                    if (source1.dtStartRange != source2.dtStartRange) return true;
                }
            }

            // Reached when no relevant field differs. For source types other than DATABASE and
            // CONNECTED_CURRENT, this means only sourceType was compared.
            return false;
        }
    }
}
