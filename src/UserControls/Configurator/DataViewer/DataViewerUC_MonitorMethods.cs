/*
 * Turns samples monitored from 16 logs into graph data: value tallies for a distribution view,
 * per-log point lists or time-split segments, and axis ranges. MonitorBulkProcessing handles the
 * first batch from start to finish. MonitorPostBulkProcessing adds later batches through
 * PostBulkDistributionProcessing, PostBulkLineBreakProcessing and CropToMax_WithBreaks. These
 * methods share g_distTallyPPL, dist_MinMax_X, dist_MinMax_Y, g_arrPPLA_1to16,
 * g_arrDisplayedPPList_1to16 and Statix flags, so the post-bulk pass builds on what earlier passes
 * left there. DistributionProcessing_DB rebuilds the tally from the temporary database table in
 * chunks, and CancelGraphingBWandWaitForExit stops polling and waits for a background worker to
 * end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZedGraph;
using Modbus.Device;
using System.Threading;
using System.Data.SQLite;
using System.Data;
using WorkBench.ComClasses;
using WorkBench.UserControls.Configurator.DataViewer.Settings;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DataViewerUC : UserControl
    {
        #region monitorMethods

        /// <summary>
        /// Adds newly arrived samples of one log to the running value tally in g_distTallyPPL and
        /// refreshes the distribution axis ranges. The log chosen is the first one that is active
        /// while its distribution panel is disabled. If there is none, nothing changes, not even
        /// visibleSamplesCount.
        /// </summary>
        private void PostBulkDistributionProcessing(PointPairList[] arrPPL)
        {
            int offendingDataLogIndex = -1;
            for (int logN = 1; logN <= 16; logN++)
                if (!arrPnlDistChanRef[logN - 1].Enabled && arrBoolActiveIM[logN - 1])
                {
                    offendingDataLogIndex = logN - 1;
                    break;
                }
            if (offendingDataLogIndex == -1)
                return;
            visibleSamplesCount += arrPPL[offendingDataLogIndex].Count;
            double[] temparrDist1toN = new double[arrPPL[offendingDataLogIndex].Count];
            for (int i = 0; i < arrPPL[offendingDataLogIndex].Count; i++)
                temparrDist1toN[i] = arrPPL[offendingDataLogIndex][i].Y;
            // The existing tally is unpacked into two parallel lists, with value and count at the
            // same index, so new samples can be merged by exact decimal match before the tally is
            // rebuilt.
            List<decimal> newListVals = new List<decimal>();
            List<int> newListVals_incrementedTally = new List<int>();
            for (int i = 0; i < g_distTallyPPL.Count; i++)
            {
                newListVals.Add((decimal)g_distTallyPPL[i].X);
                newListVals_incrementedTally.Add((int)g_distTallyPPL[i].Y);
            }

            // Each sample is found by a linear search. Example: tally {(1.5, 2)} and new Y values
            // 1.5, 2.0, 1.5 give values [1.5, 2.0] with counts [4, 1]; values keep the order in
            // which they first appeared.
            for (int i = 0; i < temparrDist1toN.Length; i++)
            {
                decimal currVal = (decimal)temparrDist1toN[i];
                bool newValFound = false;
                int newValIndex = -1;
                for (int k = 0; k < newListVals.Count; k++)
                {
                    if (currVal == newListVals[k])
                    {
                        newValFound = true;
                        newValIndex = k;
                        break;
                    }
                }
                if (newValFound)
                    newListVals_incrementedTally[newValIndex]++;
                else
                {
                    newListVals.Add(currVal);
                    newListVals_incrementedTally.Add(1);
                }
            }

            // The tally is refilled from the merged lists, and the ranges are recomputed in the
            // same pass. If the merged lists are empty, the ranges keep their old values.
            g_distTallyPPL.Clear();

            for (int i = 0; i < newListVals.Count; i++)
            {
                double x = (double)newListVals[i];
                int y = newListVals_incrementedTally[i];
                // The first entry sets both X bounds, but the lower Y bound is set to 0 rather
                // than to its count, so the count axis starts at zero. With the example above, the
                // ranges become X 1.5 to 2.0 and Y 0 to 4.
                if (i == 0)
                {
                    dist_MinMax_X[0] = x;
                    dist_MinMax_X[1] = x;
                    dist_MinMax_Y[0] = 0;
                    dist_MinMax_Y[1] = y;
                }
                else
                {
                    if (x < dist_MinMax_X[0])
                        dist_MinMax_X[0] = x;
                    if (x > dist_MinMax_X[1])
                        dist_MinMax_X[1] = x;
                    if (y < dist_MinMax_Y[0])
                        dist_MinMax_Y[0] = y;
                    if (y > dist_MinMax_Y[1])
                        dist_MinMax_Y[1] = y;
                }
                g_distTallyPPL.Add(x, y);
            }
        }
        /// <summary>
        /// Appends each log's new points to that log's segment array in g_arrPPLA_1to16. A new
        /// segment starts whenever the time gap to the previous point exceeds
        /// GraphSettClass.lineBreakRange. Returns false on any exception, and segments already
        /// extended by then keep their additions.
        /// </summary>
        private bool PostBulkLineBreakProcessing(PointPairList[] arrPPL)
        {
            try
            {
                DateTime d_prev, d_curr;
                d_prev = new DateTime();
                d_curr = new DateTime();

                // Holds the index of the last segment for each log; new points always go there
                // unless a gap opens another segment.
                int[] zb_currBreakMaj = new int[16];
                for (int zb = 0; zb < 16; zb++)
                    zb_currBreakMaj[zb] = g_arrPPLA_1to16[zb].Length - 1;

                #region new
                for (int zb = 0; zb < 16; zb++)
                {
                    for (int k = 0; k < arrPPL[zb].Count; k++)
                    {
                        // For the first new point, the gap is measured from the last point already
                        // in the current segment, so a break can fall between batches as well as
                        // within one.
                        if (k == 0) // get values on graph
                        {
                            int cp = g_arrPPLA_1to16[zb][zb_currBreakMaj[zb]].Count;
                            d_prev = MyConvert_ZedGraph.XDate_to_DateTime(g_arrPPLA_1to16[zb][zb_currBreakMaj[zb]][cp - 1].X);
                        }

                        d_curr = MyConvert_ZedGraph.XDate_to_DateTime(arrPPL[zb][k].X);
                        // Example: with a 10-second range and the last stored point at 12:00:00, a
                        // new point at 12:00:05 joins the current segment, while one at 12:00:30
                        // opens a new one.
                        if (d_curr > d_prev + GraphSettClass.lineBreakRange)
                        {
                            // The array grows by one: earlier segment lists are carried over by
                            // reference, and an empty list is placed at the new last index, which
                            // then receives the point.
                            zb_currBreakMaj[zb]++;
                            PointPairList[] arrCopy = new PointPairList[zb_currBreakMaj[zb] + 1];
                            for (int i = 0; i < zb_currBreakMaj[zb]; i++)
                                arrCopy[i] = g_arrPPLA_1to16[zb][i];
                            arrCopy[zb_currBreakMaj[zb]] = new PointPairList();
                            g_arrPPLA_1to16[zb] = arrCopy;
                        }
                        g_arrPPLA_1to16[zb][zb_currBreakMaj[zb]].Add(arrPPL[zb][k].X, arrPPL[zb][k].Y);
                        d_prev = d_curr;
                    }
                }
                return true;
                #endregion
            }
            catch (OutOfMemoryException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds a value tally from one V column of the temporary database table rather than
        /// from points in memory, then recomputes the distribution ranges as
        /// PostBulkDistributionProcessing does. pplTally is cleared and refilled in place.
        /// </summary>
        private void DistributionProcessing_DB(ref PointPairList pplTally)
        {
            pplTally.Clear();
            int arrPnlDistToConsider = -1;
            // Unlike PostBulkDistributionProcessing, this keeps the last matching log, not the
            // first, because the loop never breaks. arrPnlDistToConsider holds a 1-based log
            // number.
            for (int i = 1; i <= 16; i++)
                if (!arrPnlDistChanRef[i - 1].Enabled && arrBoolActiveIM[i - 1])
                    arrPnlDistToConsider = i;
            int VrefToUse = 0;
            // With no matching log, a CONNECTED_CURRENT source falls back to
            // Statix.firstPresentIM, which is 1-based, and any other source reads column V1.
            if (arrPnlDistToConsider == -1)
                VrefToUse = thisSourceDataClass.sourceType == SourceType.CONNECTED_CURRENT ? Statix.firstPresentIM - 1 : 0;
            else
                VrefToUse = arrPnlDistToConsider - 1;
            // Column numbers are 1-based, so VrefToUse 0 reads V1.
            string fieldToRead = "SELECT V" + (VrefToUse + 1) + " FROM " + Statix.stTempTableName;

            int startID = 1;
            int MAX_ROWS_TO_READ = 100000; // 100000 ok, 200000 too much / cuts out randomly
            int totalRowsInTable = DBMethods.GetNumRowsInTable(Statix.stTempTableName);
            // Large tables are read in ID ranges of MAX_ROWS_TO_READ rows, and each chunk is
            // tallied before the next read, so only one chunk's DataTable and value list is built
            // at a time.
            if (totalRowsInTable > MAX_ROWS_TO_READ)
            {
                // Example: 250000 rows give 3 partitions, reading IDs 1 to 100000, then 100001 to
                // 200000, then 200001 onward. The open-ended last range also picks up rows whose
                // IDs exceed the row count.
                int partitions = (int)Math.Ceiling((decimal)totalRowsInTable / MAX_ROWS_TO_READ);
                for (int p = 0; p < partitions; p++)
                {
                    string andClad;
                    if (p != partitions - 1)
                        andClad = fieldToRead + " WHERE ID >= " + startID + " AND ID < " + (startID + MAX_ROWS_TO_READ);
                    else
                        andClad = fieldToRead + " WHERE ID >= " + startID; // last part: read all the rows till the end of the db table

                    DataTable dt = null;
                    DBMethods.GenericDBread(andClad, ref dt);

                    List<decimal> listDecVals = new List<decimal>();
                    for (int i = 0; i < dt.Rows.Count; i++)
                        listDecVals.Add((decimal)dataLogHelper.ExtractNumbers(dt.Rows[i][0].ToString()));

                    CompareValuesAgainstTally(listDecVals, ref pplTally);

                    startID += MAX_ROWS_TO_READ;
                }
            }
            else
            {
                DataTable dt = null;
                DBMethods.GenericDBread(fieldToRead, ref dt);

                List<decimal> listDecVals = new List<decimal>();
                for (int i = 0; i < dt.Rows.Count; i++)
                    listDecVals.Add((decimal)dataLogHelper.ExtractNumbers(dt.Rows[i][0].ToString()));

                CompareValuesAgainstTally(listDecVals, ref pplTally);
            }

            // The tally is final at this point. The ranges follow the same rule as in
            // PostBulkDistributionProcessing, with the lower Y bound fixed at 0 and counts
            // converted through Convert.ToInt32.
            for (int i = 0; i < pplTally.Count; i++)
            {
                double x = pplTally[i].X;
                int y = Convert.ToInt32(pplTally[i].Y);
                if (i == 0)
                {
                    dist_MinMax_X[0] = x;
                    dist_MinMax_X[1] = x;
                    dist_MinMax_Y[0] = 0;
                    dist_MinMax_Y[1] = y;
                }
                else
                {
                    if (x < dist_MinMax_X[0])
                        dist_MinMax_X[0] = x;
                    if (x > dist_MinMax_X[1])
                        dist_MinMax_X[1] = x;
                    if (y < dist_MinMax_Y[0])
                        dist_MinMax_Y[0] = y;
                    if (y > dist_MinMax_Y[1])
                        dist_MinMax_Y[1] = y;
                }
            }
        }
        /// <summary>
        /// Merges values into pplTally, where X is a distinct value and Y is its count. An exact
        /// decimal match increments Y; otherwise the value is appended with count 1. Example: tally
        /// {(3, 1)} and values 3, 4 give {(3, 2), (4, 1)}. The search is linear for each value, so
        /// cost grows with values times distinct entries. The list is changed in place, and ref is
        /// never used to replace it.
        /// </summary>
        private void CompareValuesAgainstTally(List<decimal> listDecVals, ref PointPairList pplTally)
        {
            for (int k = 0; k < listDecVals.Count; k++)
            {
                decimal newVal = listDecVals[k];
                bool newValFound = false;
                int newValFoundIndex = -1;
                for (int ne = 0; ne < pplTally.Count; ne++)
                    if (newVal == Convert.ToDecimal(pplTally[ne].X))
                    {
                        newValFound = true;
                        newValFoundIndex = ne;
                        break;
                    }
                if (newValFound)
                    pplTally[newValFoundIndex].Y++;
                else
                    pplTally.Add((double)newVal, 1);
            }
        }
        /// <summary>
        /// Trims the start of every log so that all logs begin at one common X. That X is chosen so
        /// the log whose last graphingMaxSamples points start latest keeps exactly those points.
        /// Returns false, leaving the lists unchanged, when no log exceeds graphingMaxSamples; also
        /// returns false on any exception.
        /// </summary>
        private bool CropToMax_NoBreaks(ref PointPairList[] arrPPLtoCrop)
        {
            try
            {
                int samplesCount_chanVisible = arrPPLtoCrop[Statix.firstPresentIMindex_withData].Count;

                int maxLog = -1;
                double diff = -1;
                double maxXval = -1;
                // For each log over the limit, the candidate is the X of the first of its last
                // graphingMaxSamples points, and the largest candidate wins. maxXval starts at -1
                // to mark that none was found.
                for (int zb = 0; zb < 16; zb++)
                {
                    int thisPPLcount = arrPPLtoCrop[zb].Count;
                    if (thisPPLcount > graphingMaxSamples)
                    {
                        diff = arrPPLtoCrop[zb][thisPPLcount - graphingMaxSamples].X;
                        if (diff > maxXval)
                        {
                            maxXval = diff;
                            maxLog = zb;
                        }
                    }
                }

                if (maxXval != -1)
                {
                    DateTime maxDate = MyConvert_ZedGraph.XDate_to_DateTime(maxXval);
                    // Example: with graphingMaxSamples 3, log A with X 1,2,3,4,5 and log B with X
                    // 2,4,6,8 give candidates 3 and 4, so maxXval is 4. A is cut to 4,5 and B to
                    // 4,6,8.
                    for (int zb = 0; zb < 16; zb++)
                    {
                        int thisPPLcount = arrPPLtoCrop[zb].Count;
                        if (thisPPLcount > 0)
                        {
                            DateTime lineDate = new DateTime();
                            double currXval = -1;
                            int offset = 0;
                            currXval = arrPPLtoCrop[zb][0].X;

                            // offset stops at the first point whose X is not below maxXval. If
                            // every point is below it, only the last point is kept. A log that
                            // already starts at or after maxXval loses nothing.
                            while (currXval < maxXval && offset + 1 < thisPPLcount)
                            {
                                offset++;
                                currXval = arrPPLtoCrop[zb][offset].X;
                                lineDate = MyConvert_ZedGraph.XDate_to_DateTime(currXval);
                            }
                            int diffFromEnd = thisPPLcount - offset;
                            arrPPLtoCrop[zb].RemoveRange(0, offset);
                        }
                    }
                }
                else
                {
                    return false;
                }


                samplesCount_chanVisible = arrPPLtoCrop[Statix.firstPresentIMindex_withData].Count;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Applies the cropping of CropToMax_NoBreaks to the segmented lists in g_arrPPLA_1to16. A
        /// common start X is picked from the logs whose total across segments exceeds
        /// graphingMaxSamples; earlier segments are then dropped and the first kept segment is
        /// trimmed. Always returns true.
        /// </summary>
        private bool CropToMax_WithBreaks()
        {
            int maxLog_zb = -1;
            double diff = -1;
            double maxXval = -1;
            for (int zb = 0; zb < 16; zb++)
            {
                if (g_arrPPLA_1to16[zb] != null && g_arrPPLA_1to16[zb][0] != null) // as there's data for zb curr log
                {
                    #region includeECA_PPLs
                    int totalSampleCount = 0;
                    int zbBreaksLength = g_arrPPLA_1to16[zb].Length;
                    int[] zbBreaksAfter1to16_Lengths = new int[zbBreaksLength];
                    for (int m = 0; m < zbBreaksLength; m++)
                    {
                        zbBreaksAfter1to16_Lengths[m] = g_arrPPLA_1to16[zb][m].Count;
                        totalSampleCount += g_arrPPLA_1to16[zb][m].Count;
                    }

                    if (totalSampleCount > graphingMaxSamples) // to play safe only include xVal in comparison if data has reached graphing limit
                    {
                        // The segments are walked backwards, summing counts until
                        // graphingMaxSamples is reached, to find the segment breakMaj_CP in which
                        // the limit falls. samplesCountForMax is how many of that segment's points
                        // are still needed.
                        int breakMaj_CP = -1;

                        int breakMaj_markerCPup = g_arrPPLA_1to16[zb].Length;
                        int tempSamples = 0;
                        while (tempSamples < graphingMaxSamples && breakMaj_markerCPup > 0)
                        {
                            breakMaj_markerCPup -= 1;
                            tempSamples += g_arrPPLA_1to16[zb][breakMaj_markerCPup].Count;
                        }
                        breakMaj_CP = breakMaj_markerCPup;

                        int samplesCountAtBreakJustBeforeCP = tempSamples - g_arrPPLA_1to16[zb][breakMaj_CP].Count;
                        int samplesCountForMax = graphingMaxSamples - samplesCountAtBreakJustBeforeCP;
                        // Example: graphingMaxSamples 5 and segment counts 10 and 3. Walking back
                        // gives 3 then 13, so breakMaj_CP is 0, 2 points are needed from it, and
                        // startRemove is 10 - 2 - 1 = 7; that point's X becomes this log's
                        // candidate. The minus one keeps one point more than needed, and Math.Max
                        // clamps the index at 0 for short segments.
                        int startRemove = Math.Max(0, g_arrPPLA_1to16[zb][breakMaj_CP].Count - samplesCountForMax - 1);

                        diff = g_arrPPLA_1to16[zb][breakMaj_CP][startRemove].X;
                        if (diff > maxXval)
                        {
                            maxXval = diff;
                            maxLog_zb = zb;
                        }
                    }
                    #endregion
                }
            }

            // the crop algorithm makes sure the n(=graphingMaxSamples) samples on screen belong to the channel in question
            // this is right, but it makes zoom work difficult as zb0 !=0, whereas (graphingMaxSamples) samples are always shown



            if (maxXval != -1)
            {
                // This second pass trims each log with data. A log whose first point is already at
                // or after maxXval is left untouched.
                for (int zb = 0; zb < 16; zb++)
                {
                    if (g_arrPPLA_1to16[zb] != null && g_arrPPLA_1to16[zb][0] != null) // as there's data for zb curr log
                    {
                        #region includeECA_PPLs
                        int totalSampleCount = 0;
                        int zbBreaksLength = g_arrPPLA_1to16[zb].Length;
                        int[] zbBreaksAfter1to16_Lengths = new int[zbBreaksLength];
                        for (int m = 0; m < zbBreaksLength; m++)
                        {
                            zbBreaksAfter1to16_Lengths[m] = g_arrPPLA_1to16[zb][m].Count;
                            totalSampleCount += g_arrPPLA_1to16[zb][m].Count;
                        }

                        if (totalSampleCount > 0)
                        {
                            DateTime lineDate = new DateTime();
                            double currXval = -1;
                            int offset_forCurrCP = -1;
                            int breakMaj_CP = -1;
                            currXval = g_arrPPLA_1to16[zb][0][0].X;
                            if (currXval < maxXval)
                            {
                                // Segments, and the points within them, are stepped forward while
                                // X stays below maxXval. breakMaj_CP ends as the segment reached
                                // and offset_forCurrCP as the position within it.
                                while (currXval < maxXval && breakMaj_CP + 1 < g_arrPPLA_1to16[zb].Length)
                                {
                                    offset_forCurrCP = 0;
                                    breakMaj_CP += 1;

                                    while (currXval < maxXval && offset_forCurrCP + 1 < g_arrPPLA_1to16[zb][breakMaj_CP].Count)
                                    {
                                        offset_forCurrCP += 1;
                                        currXval = g_arrPPLA_1to16[zb][breakMaj_CP][offset_forCurrCP].X;
                                        lineDate = MyConvert_ZedGraph.XDate_to_DateTime(currXval);
                                    }
                                }
                                // Each pass drops the leading segment by rebuilding the array from
                                // segment 1 onward into fresh lists. After breakMaj_CP passes, the
                                // reached segment sits at index 0 and is then trimmed by
                                // offset_forCurrCP points.
                                for (int t = 0; t < breakMaj_CP; t++)
                                {
                                    PointPairList[] arrCopy = new PointPairList[g_arrPPLA_1to16[zb].Length - 1];
                                    for (int i = 0; i < arrCopy.Length; i++)
                                    {
                                        arrCopy[i] = new PointPairList();
                                        arrCopy[i].Add(g_arrPPLA_1to16[zb][i + 1]);
                                    }
                                    g_arrPPLA_1to16[zb] = new PointPairList[arrCopy.Length];
                                    for (int i = 0; i < arrCopy.Length; i++)
                                    {
                                        g_arrPPLA_1to16[zb][i] = new PointPairList();
                                        g_arrPPLA_1to16[zb][i].Add(arrCopy[i]);
                                    }
                                }
                                g_arrPPLA_1to16[zb][0].RemoveRange(0, offset_forCurrCP);
                            }
                        }
                        #endregion
                    }
                }
            }
            else
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Shortens runs in each log where the Y value repeats the log's first Y value; within a
        /// recorded run, only the run's start and end points survive. Only the first point's value
        /// is tracked, so repeats of any other value are never thinned. Always returns true.
        /// </summary>
        private bool ThinData_NoBreaks(ref PointPairList[] arrPPLtoThin)
        {
            #region work well
            bool threeRepetitionsFound = false;
            int startProbableThinRangeIndex = -1;
            int endProbableThinRangeIndex = -1;
            decimal firstEntry = new decimal(-1, 0, 0, true, 1);
            uint repetitionCounter = 0;
            for (int zb = 0; zb < 16; zb++)
            {
                int origAmt = arrPPLtoThin[zb].Count;

                List<int> zb_pointIndexToRemove_startingRepeatReset = new List<int>();
                List<int> zb_pointIndexToRemove_endingRepeatReset = new List<int>();

                for (int ptIndex = 0; ptIndex < arrPPLtoThin[zb].Count; ptIndex++)
                {
                    if (ptIndex == 0) // first point -> store first value
                    {
                        threeRepetitionsFound = false;
                        firstEntry = Convert.ToDecimal(arrPPLtoThin[zb][ptIndex].Y);
                        repetitionCounter = 0;
                    }
                    else // second, third, and so on..
                    {
                        decimal currentPointValue = Convert.ToDecimal(arrPPLtoThin[zb][ptIndex].Y);
                        // repetitionCounter counts consecutive repeats. With Y values 5,5,5 from
                        // index 0, it reaches 2 at index 2, marking a run that starts at index 0;
                        // later equal points move the end index forward.
                        if (currentPointValue == firstEntry)
                        {
                            if (Convert.ToDecimal(arrPPLtoThin[zb][ptIndex - 1].Y) == firstEntry)
                                repetitionCounter++;
                            else
                                repetitionCounter = 0;
                            if (repetitionCounter > 1) // minimum repetitions for first point -> 3
                            {
                                if (threeRepetitionsFound)
                                {
                                    endProbableThinRangeIndex = ptIndex;
                                }
                                else
                                {
                                    threeRepetitionsFound = true;
                                    startProbableThinRangeIndex = ptIndex - 2;
                                }
                            }
                        }
                        else
                        {
                            // A run is recorded only when a differing value ends it, so a run
                            // still going at the end of the list is not recorded.
                            if (threeRepetitionsFound)
                            {
                                threeRepetitionsFound = false;
                                repetitionCounter = 0;
                                zb_pointIndexToRemove_startingRepeatReset.Add(startProbableThinRangeIndex);
                                zb_pointIndexToRemove_endingRepeatReset.Add(endProbableThinRangeIndex);
                            }
                        }
                    }
                }
                // Recorded runs are removed from the last back to the first, so removals do not
                // shift the indexes of runs still to be handled. For a run from 10 to 14, indexes
                // 13, 12 and 11 are removed, keeping 10 and 14.
                for (int i = zb_pointIndexToRemove_startingRepeatReset.Count - 1; i > 0; i--)
                    for (int z = zb_pointIndexToRemove_endingRepeatReset[i] - 1; z > zb_pointIndexToRemove_startingRepeatReset[i]; z--)
                        arrPPLtoThin[zb].RemoveAt(z);

                int thinnedAmt = arrPPLtoThin[zb].Count;
            }
            return true;
            #endregion
        }
        /// <summary>
        /// Stops polling, cancels whichever worker is busy (preferring the poll worker), then waits
        /// for it to finish. Returns true after the wait even if the worker is still busy, leaving
        /// timerPoll stopped for the caller to restart. Only an exception restarts the timer and
        /// returns false.
        /// </summary>
        private bool CancelGraphingBWandWaitForExit()
        {
            timerPoll.Stop();
            timerPoll.Enabled = false;
            try
            {
                if (dataLogHelper.bw_RP_Poll.IsBusy || bwGraphProcessing.IsBusy)
                {
                    BackgroundWorker bwToCancel = dataLogHelper.bw_RP_Poll.IsBusy ? dataLogHelper.bw_RP_Poll : bwGraphProcessing;
                    // Statix.graphProcCancelPending stays raised during the wait, so the bulk
                    // processing in this class returns at its cancellation checks. It is lowered
                    // again once the wait ends.
                    Statix.graphProcCancelPending = true;
                    bwToCancel.CancelAsync();
                    int waitCycles = 0;
                    // At most 500 waits of 50 ms, about 25 seconds. Application.DoEvents keeps the
                    // UI message loop running, so events the worker posts to the UI thread can be
                    // handled and IsBusy can turn false.
                    while (bwToCancel.IsBusy && waitCycles < 500)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                        waitCycles++;
                    }
                    Statix.graphProcCancelPending = false;
                }
                return true;
            }
            catch (Exception)
            {
                timerPoll.Enabled = true;
                timerPoll.Start();
                return false;
            }
        }
        /// <summary>
        /// Turns the first batch of monitored samples into display data. It merges them into the
        /// bulk lists, then sorts, filters, crops, records ranges and builds the distribution
        /// tally. Finally it either segments the lines or copies them into
        /// g_arrDisplayedPPList_1to16. Statix.bulkPPLprocessingDone is set only when a pass
        /// completes; a cancellation return or a swallowed exception leaves it unset and the bulk
        /// lists in place.
        /// </summary>
        private void MonitorBulkProcessing()
        {
            if (Statix.graphProcCancelPending)
                return;
            try
            {
                monitorGraphWithBreaks = false;
                synchronizedWithDevice = true;
                try
                {
                    // An error while appending is ignored, and processing continues with whatever
                    // the bulk lists already hold.
                    for (int zb = 0; zb < 16; zb++)
                        dataLogHelper.arrPPL_bulkDisp_1to16[zb].Add(dataLogHelper.arrMonitorPPList_1to16[zb]);
                }
                catch (Exception)
                {
                }
                int firstChanSampleCount = dataLogHelper.arrPPL_bulkDisp_1to16[Statix.firstPresentIMindex].Count;
                int totalSampleCount = 0;
                for (int zb = 0; zb < 16; zb++)
                    totalSampleCount += dataLogHelper.arrPPL_bulkDisp_1to16[zb].Count;
                // Sorting by X gives the later crop and line-break steps, which scan forward,
                // points in ascending time.
                if (!IsInOrder(dataLogHelper.arrPPL_bulkDisp_1to16))
                {
                    for (int zb = 0; zb < 16; zb++)
                        dataLogHelper.arrPPL_bulkDisp_1to16[zb].Sort(SortType.XValues);
                }
                // The monitor lists are emptied and released once merged, so
                // dataLogHelper.arrMonitorPPList_1to16 is null until it is assigned again.
                for (int zb = 0; zb < 16; zb++)
                    dataLogHelper.arrMonitorPPList_1to16[zb].Clear();
                dataLogHelper.arrMonitorPPList_1to16 = null;
                GC.Collect();
                if (Statix.graphProcCancelPending)
                    return;

                if (totalSampleCount > 0)
                {
                    // Exclusion applies only to active logs; all points of inactive logs are kept.
                    // Kept points are copied into a new list rather than removed in place.
                    if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                    {
                        for (int zb = 0; zb < 16; zb++)
                        {
                            List<int> keptIndexes = new List<int>();
                            for (int k = 0; k < dataLogHelper.arrPPL_bulkDisp_1to16[zb].Count; k++)
                            {
                                try
                                {
                                    bool exclude = false;
                                    if (arrBoolActiveIM[zb])
                                    {
                                        if (GraphSettClass.excludeUnderEnabled && dataLogHelper.arrPPL_bulkDisp_1to16[zb][k].Y < GraphSettClass.excludeUnderVal)
                                            exclude = true;
                                        if (GraphSettClass.excludeOverEnabled && dataLogHelper.arrPPL_bulkDisp_1to16[zb][k].Y > GraphSettClass.excludeOverVal)
                                            exclude = true;
                                    }
                                    if (!exclude)
                                        keptIndexes.Add(k);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            PointPairList filteredPPL = new PointPairList();
                            for (int i = 0; i < keptIndexes.Count; i++)
                                filteredPPL.Add(dataLogHelper.arrPPL_bulkDisp_1to16[zb][keptIndexes[i]]);
                            dataLogHelper.arrPPL_bulkDisp_1to16[zb] = filteredPPL;
                        }
                    }
                    // CropToMax_NoBreaks reads Statix.firstPresentIMindex_withData, so it is set
                    // first to the first active log that has points. If no active log has points,
                    // the previous value stays.
                    for (int zb = 0; zb < 16; zb++)
                        if (arrBoolActiveIM[zb] && dataLogHelper.arrPPL_bulkDisp_1to16[zb].Count > 0)
                        {
                            Statix.firstPresentIMindex_withData = zb;
                            break;
                        }
                    // Cropping comes before the min/max and distribution steps, so those reflect
                    // only what will be shown.
                    CropToMax_NoBreaks(ref dataLogHelper.arrPPL_bulkDisp_1to16);
                    if (Statix.graphProcCancelPending)
                        return;
                    StoreMinMaxFromPPL(dataLogHelper.arrPPL_bulkDisp_1to16);
                    if (Statix.graphProcCancelPending)
                        return;
                    double[] arrDistValues = null;
                    PointPairList pplTally = new PointPairList();
                    DistributionPreprocessing(ref arrDistValues, dataLogHelper.arrPPL_bulkDisp_1to16);
                    DistributionProcessing(ref pplTally, arrDistValues);
                    g_distTallyPPL = pplTally;
                    reprocessDist = false;
                    if (Statix.graphProcCancelPending)
                        return;
                    // With line breaks on, LineBreakProcessing builds the segmented form.
                    // Otherwise, each log is copied into a fresh display list.
                    if (GraphSettClass.lineBreakEnabled)
                    {
                        LineBreakProcessing(ref dataLogHelper.arrPPL_bulkDisp_1to16);
                        monitorGraphWithBreaks = true;
                    }
                    else
                    {
                        g_arrDisplayedPPList_1to16 = new PointPairList[16];
                        for (int zb = 0; zb < 16; zb++)
                        {
                            g_arrDisplayedPPList_1to16[zb] = new PointPairList();
                            g_arrDisplayedPPList_1to16[zb].Add(dataLogHelper.arrPPL_bulkDisp_1to16[zb]);
                        }
                        monitorGraphWithBreaks = false;
                    }
                    if (Statix.graphProcCancelPending)
                        return;
                    if (followCP)
                        FollowCPsetMinMax();
                    if (Statix.graphProcCancelPending)
                        return;
                }
                else
                {
                    // With no samples, the tally is reset to empty. Without line breaks, the
                    // display lists are reset too; with line breaks on, the segment data is left
                    // as it was.
                    g_distTallyPPL = new PointPairList();
                    reprocessDist = false;
                    if (GraphSettClass.lineBreakEnabled)
                    {
                        monitorGraphWithBreaks = true;
                    }
                    else
                    {
                        g_arrDisplayedPPList_1to16 = new PointPairList[16];
                        for (int zb = 0; zb < 16; zb++)
                            g_arrDisplayedPPList_1to16[zb] = new PointPairList();
                        monitorGraphWithBreaks = false;
                    }
                }
                // The done flag is set before the bulk lists are emptied and released.
                Statix.bulkPPLprocessingDone = true;
                for (int zb = 0; zb < 16; zb++)
                    dataLogHelper.arrPPL_bulkDisp_1to16[zb].Clear();
                dataLogHelper.arrPPL_bulkDisp_1to16 = null;
                GC.Collect();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds samples gathered after the bulk pass to the existing display data. It uses the same
        /// exclusion and sorting as MonitorBulkProcessing, but the incremental
        /// PostBulkDistributionProcessing and PostBulkLineBreakProcessing. Cancellation is checked
        /// through bwGraphProcessing.CancellationPending; a cancelled pass returns before the
        /// post-bulk lists are cleared, so their samples stay in them. Nothing happens when no log
        /// has new samples.
        /// </summary>
        private void MonitorPostBulkProcessing()
        {
            int totalSampleCount = 0;
            for (int zb = 0; zb < 16; zb++)
                totalSampleCount += dataLogHelper.postBulkProcMonitorPPL_1to16[zb].Count;
            if (totalSampleCount > 0)
            {
                if (GraphSettClass.excludeUnderEnabled || GraphSettClass.excludeOverEnabled)
                {
                    for (int zb = 0; zb < 16; zb++)
                    {
                        List<int> keptIndexes = new List<int>();
                        for (int k = 0; k < dataLogHelper.postBulkProcMonitorPPL_1to16[zb].Count; k++)
                        {
                            try
                            {
                                bool exclude = false;
                                if (arrBoolActiveIM[zb])
                                {
                                    if (GraphSettClass.excludeUnderEnabled && dataLogHelper.postBulkProcMonitorPPL_1to16[zb][k].Y < GraphSettClass.excludeUnderVal)
                                        exclude = true;
                                    if (GraphSettClass.excludeOverEnabled && dataLogHelper.postBulkProcMonitorPPL_1to16[zb][k].Y > GraphSettClass.excludeOverVal)
                                        exclude = true;
                                }
                                if (!exclude)
                                    keptIndexes.Add(k);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        PointPairList filteredPPL = new PointPairList();
                        for (int i = 0; i < keptIndexes.Count; i++)
                            filteredPPL.Add(dataLogHelper.postBulkProcMonitorPPL_1to16[zb][keptIndexes[i]]);
                        dataLogHelper.postBulkProcMonitorPPL_1to16[zb] = filteredPPL;
                    }
                }
                if (bwGraphProcessing.CancellationPending)
                    return;
                // Set only when no log with data was found before, so a value set by an earlier
                // pass is kept.
                if (Statix.firstPresentIMindex_withData == -1)
                {
                    for (int zb = 0; zb < 16; zb++)
                        if (arrBoolActiveIM[zb] && dataLogHelper.postBulkProcMonitorPPL_1to16[zb].Count > 0)
                        {
                            Statix.firstPresentIMindex_withData = zb;
                            break;
                        }
                }
                if (!IsInOrder(dataLogHelper.postBulkProcMonitorPPL_1to16))
                {
                    for (int zb = 0; zb < 16; zb++)
                        dataLogHelper.postBulkProcMonitorPPL_1to16[zb].Sort(SortType.XValues);
                }
                StoreMinMaxFromPPL(dataLogHelper.postBulkProcMonitorPPL_1to16);
                if (bwGraphProcessing.CancellationPending)
                    return;
                PostBulkDistributionProcessing(dataLogHelper.postBulkProcMonitorPPL_1to16);
                if (bwGraphProcessing.CancellationPending)
                    return;
                // With breaks, the points are added into segments and the segmented data is then
                // cropped to graphingMaxSamples. Without breaks, the points are appended to the
                // existing display lists, and no crop is done here.
                if (GraphSettClass.lineBreakEnabled)
                {
                    PostBulkLineBreakProcessing(dataLogHelper.postBulkProcMonitorPPL_1to16);
                    CropToMax_WithBreaks();
                    monitorGraphWithBreaks = true;
                }
                else
                {
                    for (int zb = 0; zb < 16; zb++)
                        g_arrDisplayedPPList_1to16[zb].Add(dataLogHelper.postBulkProcMonitorPPL_1to16[zb]);
                    monitorGraphWithBreaks = false;
                }
                // Clearing the lists means each call handles only the samples gathered since the
                // previous completed call.
                for (int zb = 0; zb < 16; zb++)
                    dataLogHelper.postBulkProcMonitorPPL_1to16[zb].Clear();
            }
        }
        #endregion monitorMethods
    }
}
