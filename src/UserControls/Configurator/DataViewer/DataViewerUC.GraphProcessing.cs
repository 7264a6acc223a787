/*
 * Builds the grid of per-channel ZedGraph sub-graphs, formats date-axis labels, and derives the
 * time and value extents and distribution data that the graphs display. Channel data arrives as
 * 16-slot point lists, either flat or split into time-gap segments by LineBreakProcessing into
 * g_arrPPLA_1to16. StoreMinMaxFromPPL or ReprocessMinMax_WithBreaks fill the shared mainMinMax_*
 * and subsMinMax_* arrays, which FollowCPsetMinMax then turns into X-axis windows.
 * ShowAllPrefSubGraphs and RemoveSubGraph keep listChannelZGCs and tableLayoutPanelSubs in step,
 * and both set subsReloadedAndWaitingForRefresh. For the distribution, one channel's Y values are
 * flattened first, then tallied into value/count points by DistributionProcessing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using WorkBench.UserControls.Configurator.DataViewer.Settings;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DataViewerUC : UserControl
    {
        #region "Method - Refresh graph"
        // because tick and label changes doesn't seem to update immediately
        private void RefreshGraph(ZedGraphControl zgc)  
        {
            // AxisChange recomputes the scales from the current data and settings, so it has to
            // run before the repaint for the new ticks to be drawn.
            zgc.AxisChange();
            Helper.InvalidateAndRefreshControl(zgc);
        }

        /// <summary>
        /// Hands format, magnitude, crossing point, both step sizes and both bounds back to
        /// automatic mode, so any manual Min, Max or step set earlier stops applying at the next
        /// AxisChange.
        /// </summary>
        private void SetAxisToDefault(Axis axis)
        {
            axis.Scale.FormatAuto = axis.Scale.MagAuto = axis.CrossAuto = axis.Scale.MinorStepAuto = axis.Scale.MajorStepAuto = axis.Scale.MaxAuto = axis.Scale.MinAuto = true;
        }
        #endregion

        #region "Method - Sub graphs"
        /// <summary>
        /// A channel is shown only when both its preference flag and its active flag are set. Array
        /// index i becomes channel number i + 1, so channel numbers here are 1-based.
        /// </summary>
        public void ShowAllPrefSubGraphs()
        {
            List<int> chanNumsToShow = new List<int>();
            // check which ones to show
            for (int i = 0; i < 16; i++)
                if (arrBoolPrefSubChannels[i] && arrBoolActiveIM[i])
                    chanNumsToShow.Add(i + 1);

            // The flag is set before the early return below, so it is raised even when no graph
            // ends up being shown.
            subsReloadedAndWaitingForRefresh = true;

            // The panel is left hidden when this method returns, because Visible is not set back
            // to true here.
            chGraphsUC.tableLayoutPanelSubs.Visible = false;
            chGraphsUC.tableLayoutPanelSubs.Controls.Clear();
            chGraphsUC.tableLayoutPanelSubs.RowStyles.Clear();
            chGraphsUC.tableLayoutPanelSubs.ColumnStyles.Clear();
            // Every shown channel gets a newly created control, so zoom and pan state from the
            // previous grid does not carry over.
            listChannelZGCs.Clear();

            // With no channels to show, the grid stays empty, and GetColAndRowPercFromSubCount is
            // never called with zero.
            if (chanNumsToShow.Count < 1) return;

            // calculate and add row/col styles
            float colPerc = 0, rowPerc = 0;
            // For example, 5 graphs give 3 rows and 2 columns, at 50% per column and 33% per row.
            GetColAndRowPercFromSubCount(chanNumsToShow.Count, ref colPerc, ref rowPerc);
            // create ZedGraph pane
            for (int i = 0; i < chanNumsToShow.Count; i++)
            {
                ZedGraphControl zgc = null;
                CreateSubGraph(chanNumsToShow[i], ref zgc);

                listChannelZGCs.Add(zgc);

                chGraphsUC.tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, colPerc));
                chGraphsUC.tableLayoutPanelSubs.RowStyles.Add(new RowStyle(SizeType.Percent, rowPerc));
                // Controls.Add without a cell position puts each graph in the next free cell, so
                // grid order follows the channel order in chanNumsToShow.
                chGraphsUC.tableLayoutPanelSubs.Controls.Add(zgc);
            }

            // The grab tool's Tag holds "1" while panning mode is on; it must be non-null, or
            // ToString throws. The mode is applied to every new control, because each one starts
            // in its default mode.
            bool panningMode = pnlToolGrab.Tag.ToString() == "1";
            for (int i = 0; i < listChannelZGCs.Count; i++)
                TogglePanOrSelectZoom(panningMode, listChannelZGCs[i]);
        }

        /// <summary>
        /// Rows = ceil(sqrt(n)) and columns = ceil(n / rows), which also writes subRows, subCols
        /// and the panel's RowCount and ColumnCount. For n = 5: sqrt is about 2.236, giving 3 rows,
        /// and 5 / 3 is about 1.67, giving 2 columns. With n = 0 the integer division below would
        /// throw, so callers must pass at least 1.
        /// </summary>
        private void GetColAndRowPercFromSubCount(int subCount, ref float colPerc, ref float rowPerc)
        {
            double doubleSubCount = subCount;
            double bestRows = Math.Sqrt(subCount);
            subRows = (int)Math.Ceiling(bestRows);
            chGraphsUC.tableLayoutPanelSubs.RowCount = subRows;
            double bestCols = doubleSubCount / chGraphsUC.tableLayoutPanelSubs.RowCount;  // col = subCount / row
            subCols = (int)Math.Ceiling(bestCols);
            chGraphsUC.tableLayoutPanelSubs.ColumnCount = subCols;
            // This is integer division done before the float assignment: 100 / 3 gives 33, not
            // 33.33.
            colPerc = 100 / subCols;
            rowPerc = 100 / subRows;
        }

        /// <summary>
        /// Builds one fully wired control for a 1-based channel number. Tag stores that number,
        /// which GetSubZGClistIndexFromChNum and FollowCPsetMinMax read back with Convert.ToInt32.
        /// </summary>
        public void CreateSubGraph(int chanNum, ref ZedGraphControl zgc)
        {
            zgc = new ZedGraphControl();
            zgc.Name = "ZGC" + chanNum.ToString();
            zgc.Tag = chanNum;
            zgc.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            zgc.ZoomEvent += new ZedGraphControl.ZoomEventHandler(zgc_ZoomEvent);
            zgc.ScrollProgressEvent += new ZedGraphControl.ScrollProgressHandler(zgc_ScrollProgressEvent);
            zgc.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(zgc_MouseMoveEvent);
            zgc.MouseLeave += new EventHandler(GenericZGC_MouseLeave);
            zgc.MouseDoubleClick += GenericSubZGC_DoubleClick;
            zgc.Click += new EventHandler(GenericSubZGC_Click);
            zgc.Dock = DockStyle.Fill;

            GraphPane zgcPane = zgc.GraphPane;
            zgcPane.Chart.Fill = this.fillSubChart;
            zgcPane.Fill = this.fillNotSelectedSub;
            // X values are XDate doubles, and XScaleFormatEvent supplies the label text for them.
            zgcPane.XAxis.Type = AxisType.Date;
            zgcPane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent);
            zgcPane.XAxis.Scale.FontSpec.Size = 10;
            zgcPane.YAxis.MinorTic.Size = zgcPane.XAxis.MinorTic.Size = 2;
            zgcPane.YAxis.MajorTic.Size = zgcPane.XAxis.MajorTic.Size = 6;
            zgcPane.XAxis.MajorGrid.IsVisible = zgcPane.YAxis.MajorGrid.IsVisible = true;
            zgcPane.XAxis.Scale.IsVisible = zgcPane.YAxis.Scale.IsVisible = true;
            // The scroll bars are hidden, but the auto scroll range with 2% grace is still
            // configured on the control.
            zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = false;
            zgc.IsAutoScrollRange = true;
            zgc.ScrollGrace = .02;

            // graphLabels holds three strings per channel (graph title, X title, Y title) at
            // chanNum * 3, +1 and +2, so channel 2 uses indices 6, 7 and 8. channelNames and
            // channelUnits are 0-based, hence chanNum - 1.
            string txtTitleGraph = graphLabels[chanNum * 3];
            zgcPane.XAxis.Title.Text = graphLabels[chanNum * 3 + 1];
            string txtTitleYAxis = graphLabels[chanNum * 3 + 2];
            string txtTitleGraphchannel = channelNames[chanNum - 1] == null ? "Channel " + chanNum : channelNames[chanNum - 1];
            string txtTitleYAxisUnits = channelUnits[chanNum - 1] == null ? "Value" : channelUnits[chanNum - 1];
            // The placeholders $CH_NAME and $CH_UNIT are replaced by the channel's name or unit. A
            // null name falls back to "Channel N", and a null unit falls back to "Value".
            zgcPane.Title.Text = txtTitleGraph == "$CH_NAME" ? txtTitleGraphchannel : txtTitleGraph;
            zgcPane.YAxis.Title.Text = txtTitleYAxis == "$CH_UNIT" ? txtTitleYAxisUnits : txtTitleYAxis;
            // With MagAuto off, values are not scaled by a power-of-ten magnitude label; the
            // format prints group separators and up to six decimals, so 12345.5 shows as 12,345.5
            // in an English culture.
            zgcPane.YAxis.Scale.MagAuto = false;
            zgcPane.YAxis.Scale.Format = "#,0.######";
        }

        /// <summary>
        /// listInd is a position in listChannelZGCs, as returned by GetSubZGClistIndexFromChNum,
        /// not a channel number. The remaining controls are re-added as they are, so unlike
        /// ShowAllPrefSubGraphs they keep their zoom state.
        /// </summary>
        public void RemoveSubGraph(int listInd)
        {
            subsReloadedAndWaitingForRefresh = true;
            chGraphsUC.tableLayoutPanelSubs.Controls.Clear();
            listChannelZGCs.RemoveAt(listInd);

            // When the last graph is removed, the emptied panel is the result and the grid is not
            // recomputed.
            if (listChannelZGCs.Count < 1) return;

            float colPerc = 0, rowPerc = 0;
            // This runs before the styles are cleared and also updates RowCount and ColumnCount
            // for the reduced count.
            GetColAndRowPercFromSubCount(listChannelZGCs.Count, ref colPerc, ref rowPerc);
            chGraphsUC.tableLayoutPanelSubs.RowStyles.Clear();
            chGraphsUC.tableLayoutPanelSubs.ColumnStyles.Clear();

            for (int i = 0; i < listChannelZGCs.Count; i++)
            {
                chGraphsUC.tableLayoutPanelSubs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, colPerc));
                chGraphsUC.tableLayoutPanelSubs.RowStyles.Add(new RowStyle(SizeType.Percent, rowPerc));
                chGraphsUC.tableLayoutPanelSubs.Controls.Add(listChannelZGCs[i]);
            }
        }

        /// <summary>
        /// Linear search over the Tag values set in CreateSubGraph. Returns -1 when no shown graph
        /// has that channel.
        /// </summary>
        public int GetSubZGClistIndexFromChNum(int chNum)
        {
            for (int i = 0; i < listChannelZGCs.Count; i++)
            {
                ZedGraphControl zgc = listChannelZGCs[i];
                if (chNum == Convert.ToInt32(zgc.Tag))
                    return i;
            }
            return -1;
        }
        #endregion

        #region "Method - Scale format event"

        /// <summary>
        /// val converts implicitly to XDate. The label pattern follows the current major unit: Day
        /// and Month give dd-MM-yy, Year gives "y", and every other unit, Hour included, falls to
        /// the "T" time pattern.
        /// </summary>
        public string XScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            XDate xdate = val;
            if (axis.Scale.MajorUnit == DateUnit.Day || axis.Scale.MajorUnit == DateUnit.Month)
                return xdate.ToString("dd-MM-yy");
            else if (axis.Scale.MajorUnit == DateUnit.Year)
                return xdate.ToString("y");
            else return xdate.ToString("T");   // Seconds or Minutes
        }
        #endregion

        #region "Method - Min max"
        /// <summary>
        /// Sets each X window to the last GraphSettClass.autoScrollRange of data, clamped so it
        /// never starts before the first point. It then pads both ends by 2% of the window, with a
        /// 2-second minimum. With a 10-minute range over an hour of data, the padding is 12 s per
        /// side; over 30 s of data the start clamps, 2% is 0.6 s, and 2 s is used instead.
        /// Exceptions are swallowed, so the main axis may be set even when the sub-graph step then
        /// fails.
        /// </summary>
        private void FollowCPsetMinMax()    // According to flow, this gets called when reading from COM port / loading from db (but not from file)
        {
            try
            {
                // MainGraph
                DateTime rangeEnd = MyConvert_ZedGraph.XDate_to_DateTime(mainMinMax_Time[1]);
                DateTime rangeStart_temp = rangeEnd - GraphSettClass.autoScrollRange;
                // Building the date from calendar parts up to Second drops any sub-second part of
                // the start time.
                XDate rangeStart = XDate.CalendarDateToXLDate(rangeStart_temp.Year, rangeStart_temp.Month, rangeStart_temp.Day, rangeStart_temp.Hour, rangeStart_temp.Minute, rangeStart_temp.Second);
                // This reads the first point of the channel at
                // Statix.firstPresentIMindex_withData; an empty list throws, and the catch below
                // ends the method.
                double dateTimeOfFirstItem = arrPPL_16Ch[Statix.firstPresentIMindex_withData][0].X;
                if (rangeStart < dateTimeOfFirstItem) rangeStart = dateTimeOfFirstItem;
                rangeStart_temp = MyConvert_ZedGraph.XDate_to_DateTime(rangeStart);
                TimeSpan paddingDiff_1 = rangeEnd - rangeStart_temp;
                long paddingTicks_1 = (long)(paddingDiff_1.Ticks * .02);
                TimeSpan paddingFinalVar_1 = new TimeSpan(paddingTicks_1);
                if (paddingFinalVar_1 < new TimeSpan(0, 0, 2)) paddingFinalVar_1 = new TimeSpan(0, 0, 2);
                rangeEnd += paddingFinalVar_1;
                rangeStart_temp -= paddingFinalVar_1;

                mainGraphUC.zgcMain.GraphPane.XAxis.Scale.Min = XDate.CalendarDateToXLDate(rangeStart_temp.Year, rangeStart_temp.Month, rangeStart_temp.Day, rangeStart_temp.Hour, rangeStart_temp.Minute, rangeStart_temp.Second);
                mainGraphUC.zgcMain.GraphPane.XAxis.Scale.Max = XDate.CalendarDateToXLDate(rangeEnd.Year, rangeEnd.Month, rangeEnd.Day, rangeEnd.Hour, rangeEnd.Minute, rangeEnd.Second);

                // SubGraphs
                double maxSubsMinMax_Time = -1;
                // Takes the latest stored end time across all 16 channels. If none exceeds the -1
                // sentinel, the sub-graph step is skipped.
                for (int i = 0; i < 16; i++) if (subsMinMax_Time[i][1] > maxSubsMinMax_Time) maxSubsMinMax_Time = subsMinMax_Time[i][1];

                DateTime rangeEnd2_temp = MyConvert_ZedGraph.XDate_to_DateTime(maxSubsMinMax_Time);
                DateTime rangeStart2_temp = rangeEnd2_temp - GraphSettClass.autoScrollRange;

                if (maxSubsMinMax_Time != -1)
                {
                    XDate rangeStart2 = XDate.CalendarDateToXLDate(rangeStart2_temp.Year, rangeStart2_temp.Month, rangeStart2_temp.Day, rangeStart2_temp.Hour, rangeStart2_temp.Minute, rangeStart2_temp.Second);

                    // The earliest first X is seeded from firstPresentIMindex_withData, then
                    // lowered across active channels. When line breaks are enabled it reads the
                    // segmented lists, otherwise the displayed lists.
                    double dateTimeOfFirstItem2 = (GraphSettClass.lineBreakEnabled ? g_arrPPLA_1to16[Statix.firstPresentIMindex_withData][0][0].X : g_arrDisplayedPPList_1to16[Statix.firstPresentIMindex_withData][0].X);
                    for (int i = 0; i < 16; i++) if (arrBoolActiveIM[i])
                        {
                            if (GraphSettClass.lineBreakEnabled)
                            {
                                if (g_arrPPLA_1to16[i][0].Count > 0 && g_arrPPLA_1to16[i][0][0].X < dateTimeOfFirstItem2) dateTimeOfFirstItem2 = g_arrPPLA_1to16[i][0][0].X;
                            }
                            else if (g_arrDisplayedPPList_1to16[i].Count > 0 && g_arrDisplayedPPList_1to16[i][0].X < dateTimeOfFirstItem2) dateTimeOfFirstItem2 = g_arrDisplayedPPList_1to16[i][0].X;
                        }
                    if (rangeStart2 < dateTimeOfFirstItem2) rangeStart2 = dateTimeOfFirstItem2;
                    rangeStart2_temp = MyConvert_ZedGraph.XDate_to_DateTime(rangeStart2);
                    TimeSpan paddingDiff_2 = rangeEnd2_temp - rangeStart2_temp;
                    long paddingTicks_2 = (long)(paddingDiff_2.Ticks * .02);
                    TimeSpan paddingFinalVar_2 = new TimeSpan(paddingTicks_2);
                    if (paddingFinalVar_2 < new TimeSpan(0, 0, 2)) paddingFinalVar_2 = new TimeSpan(0, 0, 2);
                    rangeEnd2_temp += paddingFinalVar_2;
                    rangeStart2_temp -= paddingFinalVar_2;

                    // Every sub-graph gets the same window, so they stay time-aligned. Graphs
                    // blanked for lack of data keep their current axes.
                    for (int i = 0; i < listChannelZGCs.Count; i++)
                    {
                        int chanNum = Convert.ToInt32(listChannelZGCs[i].Tag);
                        if (!subs_graphBlankedDueToNoData[chanNum - 1])
                        {
                            listChannelZGCs[i].GraphPane.XAxis.Scale.Min = XDate.CalendarDateToXLDate(rangeStart2_temp.Year, rangeStart2_temp.Month, rangeStart2_temp.Day, rangeStart2_temp.Hour, rangeStart2_temp.Minute, rangeStart2_temp.Second);
                            listChannelZGCs[i].GraphPane.XAxis.Scale.Max = XDate.CalendarDateToXLDate(rangeEnd2_temp.Year, rangeEnd2_temp.Month, rangeEnd2_temp.Day, rangeEnd2_temp.Hour, rangeEnd2_temp.Minute, rangeEnd2_temp.Second);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs incrementally per data batch. The first call with data seeds the extents from each
        /// active channel's first point, and every call then widens the value ranges over all
        /// points. For Y values 3, 7, 1 the result is min 1 and max 7. Time ends are overwritten
        /// with each batch's last X rather than compared.
        /// </summary>
        private void StoreMinMaxFromPPL(PointPairList[] arrPPL)
        {
            try
            {
                // Once firstMinMaxStored is true, later batches never reseed. In the seed loop,
                // each later main-preferred channel overwrites the main seed, so the last such
                // channel with data wins.
                if (!firstMinMaxStored)
                    for (int i = 0; i < 16; i++)
                        if (arrBoolActiveIM[i] && arrPPL[i].Count > 0)
                        {
                            if (arrBoolPrefMainChannels[i])
                            {
                                // The main start time is set only here, so later batches never
                                // move it.
                                mainMinMax_Time[0] = arrPPL[i][0].X;
                                mainMinMax_Time[1] = arrPPL[i][arrPPL[i].Count - 1].X;
                                mainMinMax_Value[0] = arrPPL[i][0].Y;
                                mainMinMax_Value[1] = arrPPL[i][0].Y;
                            }
                            subsMinMax_Time[i][0] = arrPPL[i][0].X;
                            subsMinMax_Time[i][1] = arrPPL[i][arrPPL[i].Count - 1].X;
                            subsMinMax_Value[i, 0] = arrPPL[i][0].Y;
                            subsMinMax_Value[i, 1] = arrPPL[i][0].Y;
                            firstMinMaxStored = true;
                        }

                // The time end is reassigned on every inner iteration, but always to the same
                // last-point value.
                for (int i = 0; i < 16; i++)
                    if (firstMinMaxStored && arrBoolActiveIM[i] && arrPPL[i].Count > 0)
                    {
                        for (int j = 0; j < arrPPL[i].Count; j++)
                        {
                            if (arrBoolPrefMainChannels[i])
                            {
                                mainMinMax_Time[1] = arrPPL[i][arrPPL[i].Count - 1].X;          // assuming new data always comes after main's last
                                if (arrPPL[i][j].Y < mainMinMax_Value[0]) mainMinMax_Value[0] = arrPPL[i][j].Y;
                                if (arrPPL[i][j].Y > mainMinMax_Value[1]) mainMinMax_Value[1] = arrPPL[i][j].Y;
                            }
                            subsMinMax_Time[i][1] = arrPPL[i][arrPPL[i].Count - 1].X;          // assuming new data always comes after subs' last
                            if (arrPPL[i][j].Y < subsMinMax_Value[i, 0]) subsMinMax_Value[i, 0] = arrPPL[i][j].Y;
                            if (arrPPL[i][j].Y > subsMinMax_Value[i, 1]) subsMinMax_Value[i, 1] = arrPPL[i][j].Y;
                        }
                    }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recomputes every extent from scratch over segmented lists indexed as
        /// [channel][segment][point]. A channel needs more than one point in total; inactive or
        /// too-short channels keep whatever extents they held before.
        /// </summary>
        private void ReprocessMinMax_WithBreaks(PointPairList[][] arrPPL)
        {
            // Within the cached data chunks, find the max and min, and the absolute max and min.

            try
            {
                // 1. Find the npts per channel
                int[] npts = new int[16];
                for (int i = 0; i < 16; i++)
                {
                    // A channel whose first segment is null is skipped and keeps npts 0. A null
                    // outer slot throws instead, and the catch ends the method.
                    if (arrPPL[i][0] == null) continue;
                    int total = 0;
                    for (int j = 0; j < arrPPL[i].Length; j++) total += arrPPL[i][j].Count;
                    npts[i] = total;
                }

                // 2. Find "first min max" for main time and value
                for (int i = 0; i < 16; i++)
                    if (arrBoolActiveIM[i] && arrBoolPrefMainChannels[i] && npts[i] > 1)
                    {
                        // The main extents are seeded from the first qualifying main-preferred
                        // channel only, then widened over the others below.
                        mainMinMax_Time[0] = arrPPL[i][0][0].X;
                        int lastSeg = arrPPL[i].Length - 1;
                        int lastSegCount = arrPPL[i][lastSeg].Count;
                        mainMinMax_Time[1] = arrPPL[i][lastSeg][lastSegCount - 1].X;
                        mainMinMax_Value[0] = arrPPL[i][0][0].Y;
                        mainMinMax_Value[1] = arrPPL[i][0][0].Y;
                        break;
                    }

                for (int i = 0; i < 16; i++)
                    if (arrBoolActiveIM[i] && npts[i] > 1)
                    {
                        // A channel's time span is the first point of segment 0 and the last point
                        // of the last segment, which relies on segments being in time order, as
                        // LineBreakProcessing builds them.
                        subsMinMax_Time[i][0] = arrPPL[i][0][0].X;
                        int lastSeg = arrPPL[i].Length - 1;
                        int lastSegCount = arrPPL[i][lastSeg].Count;
                        subsMinMax_Time[i][1] = arrPPL[i][lastSeg][lastSegCount - 1].X;
                        subsMinMax_Value[i, 0] = arrPPL[i][0][0].Y;
                        subsMinMax_Value[i, 1] = arrPPL[i][0][0].Y;
                    }

                for (int i = 0; i < 16; i++)
                    if (arrBoolActiveIM[i] && npts[i] > 1)
                    {
                        // Time
                        int lastSeg = arrPPL[i].Length - 1;
                        int lastSegCount = arrPPL[i][lastSeg].Count;
                        if (arrBoolPrefMainChannels[i])
                        {
                            if (arrPPL[i][0][0].X < mainMinMax_Time[0]) mainMinMax_Time[0] = arrPPL[i][0][0].X;
                            if (arrPPL[i][lastSeg][lastSegCount - 1].X > mainMinMax_Time[1]) mainMinMax_Time[1] = arrPPL[i][lastSeg][lastSegCount - 1].X;
                        }
                        if (arrPPL[i][0][0].X < subsMinMax_Time[i][0]) subsMinMax_Time[i][0] = arrPPL[i][0][0].X;
                        if (arrPPL[i][lastSeg][lastSegCount - 1].X > subsMinMax_Time[i][1]) subsMinMax_Time[i][1] = arrPPL[i][lastSeg][lastSegCount - 1].X;

                        // Value
                        for (int j = 0; j < arrPPL[i].Length; j++)
                        {
                            for (int k = 0; k < arrPPL[i][j].Count; k++)
                            {
                                if (arrBoolPrefMainChannels[i])
                                {
                                    if (arrPPL[i][j][k].Y < mainMinMax_Value[0]) mainMinMax_Value[0] = arrPPL[i][j][k].Y;
                                    if (arrPPL[i][j][k].Y > mainMinMax_Value[1]) mainMinMax_Value[1] = arrPPL[i][j][k].Y;
                                }
                                if (arrPPL[i][j][k].Y < subsMinMax_Value[i, 0]) subsMinMax_Value[i, 0] = arrPPL[i][j][k].Y;
                                if (arrPPL[i][j][k].Y > subsMinMax_Value[i, 1]) subsMinMax_Value[i, 1] = arrPPL[i][j][k].Y;
                            }
                        }
                    }
            }
            catch (Exception) { }
        }

        #endregion

        #region "Method - Line break"
        /// <summary>
        /// Replaces g_arrPPLA_1to16 with new segment arrays, starting a new segment wherever
        /// consecutive points are more than GraphSettClass.lineBreakRange apart. With a 5 s range,
        /// points at 0, 1, 2, 10 and 11 s become [0,1,2] and [10,11]. A gap exactly equal to the
        /// range stays in the same segment. On an exception, false is returned and the arrays stay
        /// partly built.
        /// </summary>
        private bool LineBreakProcessing(ref PointPairList[] arrPPL)
        {
            try
            {
                // 0. Initialize arrPPLA
                g_arrPPLA_1to16 = new PointPairList[16][];
                for (int i = 0; i < 16; i++) g_arrPPLA_1to16[i] = new PointPairList[1]; // initialize all ch PPLArray to 1 by PPL

                // 1. Create variables to assist processing later
                DateTime previousTime = default(DateTime), currentTime = default(DateTime);
                // count[i] is the index of the segment currently being filled for channel i.
                int[] count = new int[16];
                for (int i = 0; i < 16; i++) count[i] = 0;

                // 2. Start copying arrPPL data into arrPPLA, add in breaks when date exceeded GraphSettClass.lineBreakRange
                for (int i = 0; i < 16; i++)
                    if (arrPPL[i].Count == 0) g_arrPPLA_1to16[i][0] = new PointPairList(); // if theres no data for that channel, simply create 1 empty PPL for line break processing to come
                    else
                    {
                        for (int j = 0; j < arrPPL[i].Count; j++)
                            if (j == 0)
                            {
                                // previousTime is shared across channels but reset at each
                                // channel's first point, so gaps are never measured across
                                // channels.
                                previousTime = MyConvert_ZedGraph.XDate_to_DateTime(arrPPL[i][j].X);
                                g_arrPPLA_1to16[i][0] = new PointPairList(); // initially create the first pplist
                                g_arrPPLA_1to16[i][count[i]].Add(arrPPL[i][j].X, arrPPL[i][j].Y);
                            }
                            else
                            {
                                currentTime = MyConvert_ZedGraph.XDate_to_DateTime(arrPPL[i][j].X);
                                if (currentTime > previousTime + GraphSettClass.lineBreakRange)
                                {
                                    // create more LineSegments/another PPL
                                    count[i]++;
                                    // Grows the array by one slot and copies the existing segment
                                    // references, so a channel with many gaps is recopied once per
                                    // gap.
                                    PointPairList[] newArr = new PointPairList[count[i] + 1]; // +1 to work as index
                                    for (int z = 0; z < count[i]; z++) newArr[z] = g_arrPPLA_1to16[i][z];
                                    newArr[count[i]] = new PointPairList();
                                    g_arrPPLA_1to16[i] = newArr;
                                }
                                g_arrPPLA_1to16[i][count[i]].Add(arrPPL[i][j].X, arrPPL[i][j].Y);
                                // The gap is measured from the previous point, not from the
                                // segment's start.
                                previousTime = currentTime;
                            }
                    }
                return true;
            }
            catch (OutOfMemoryException) { return false; }
            catch (Exception) { return false; }
        }
        #endregion

        #region "Method - Distribution"
        /// <summary>
        /// Picks the last active channel whose distribution panel is disabled, since the loop does
        /// not break. Otherwise it falls back to firstPresentIM - 1 for a CONNECTED_CURRENT source,
        /// or channel 0 for any other source. That channel's Y values are copied in order, and
        /// visibleSamplesCount records their count.
        /// </summary>
        private void DistributionPreprocessing(ref double[] arrdubDistList, PointPairList[] arrPPL)
        {
            int arrdubDistIndex = -1;
            for (int i = 0; i < 16; i++) if (!arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i]) arrdubDistIndex = i;
            if (arrdubDistIndex == -1)
                arrdubDistIndex = thisSourceDataClass.sourceType == SourceType.CONNECTED_CURRENT ? (Statix.firstPresentIM - 1) : 0;

            arrdubDistList = new double[arrPPL[arrdubDistIndex].Count];
            visibleSamplesCount = arrPPL[arrdubDistIndex].Count;
            for (int j = 0; j < arrPPL[arrdubDistIndex].Count; j++)
                arrdubDistList[j] = arrPPL[arrdubDistIndex][j].Y;
        }

        // LB version of DistributionPreprocessing
        private bool ReprocessDist_Preprocessing_WithBreaks(ref double[] arrdubDistList, PointPairList[][] arrPPL)
        {
            // determine list to do distribution
            int arrdubDistIndex = -1;
            // Here the first matching channel wins because of the break. The fallback is always
            // firstPresentIM - 1, whatever the source type.
            for (int i = 0; i < 16; i++)
            {
                if (!arrPnlDistChanRef[i].Enabled && arrBoolActiveIM[i])
                {
                    arrdubDistIndex = i;
                    break;
                }
            }
            if (arrdubDistIndex == -1) arrdubDistIndex = (Statix.firstPresentIM - 1);

            // Returns false without touching arrdubDistList or visibleSamplesCount when the chosen
            // channel has no segments built; a zero-point total below does the same.
            if (arrPPL[arrdubDistIndex][0] == null) return false;

            // add up the points and allocate capacity
            int ptsCount = 0;
            for (int j = 0; j < arrPPL[arrdubDistIndex].Length; j++)
                ptsCount += arrPPL[arrdubDistIndex][j].Count;
            if (ptsCount > 0)
            {
                arrdubDistList = new double[ptsCount];
                visibleSamplesCount = ptsCount;
                // Segments are concatenated in order: segments of 3 and 2 points fill indices 0–2
                // and then 3–4.
                int nextItemIndex_inArray = 0;
                for (int j = 0; j < arrPPL[arrdubDistIndex].Length; j++)
                {
                    for (int k = 0; k < arrPPL[arrdubDistIndex][j].Count; k++)
                    {
                        arrdubDistList[nextItemIndex_inArray] = arrPPL[arrdubDistIndex][j][k].Y;
                        nextItemIndex_inArray++;
                    }
                }
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Counts the occurrences of each exact value and appends (value, count) points to
        /// tally_pointList in order of first appearance, unsorted and without clearing what is
        /// already there. For [2.5, 1, 2.5] it adds (2.5, 2) and (1, 1), with X extents 1–2.5 and Y
        /// extents 0–2. Empty input adds nothing and leaves dist_MinMax_X and dist_MinMax_Y
        /// unchanged.
        /// </summary>
        private void DistributionProcessing(ref PointPairList tally_pointList, double[] list_av)
        {
            List<decimal> listOfSpecificValues = new List<decimal>();
            List<int> listOfInstances = new List<int>();

            // tallying values to gen listOfSpecificValues and listOfInstances
            for (int i = 0; i < list_av.Length; i++)
            {
                // Values are compared as decimal for exact equality, which makes the lookup linear
                // per value. A NaN or infinite input makes the cast throw OverflowException, which
                // this method does not catch.
                decimal currInput = (decimal)list_av[i];
                bool isDataInList = false;
                int dataIndex = -1;
                for (int j = 0; j < listOfSpecificValues.Count; j++)
                    if (currInput == listOfSpecificValues[j])
                    {
                        isDataInList = true;
                        dataIndex = j;
                        break;
                    }

                if (isDataInList) listOfInstances[dataIndex]++;
                else
                {
                    listOfSpecificValues.Add(currInput);
                    listOfInstances.Add(1);
                }
            }

            for (int i = 0; i < listOfSpecificValues.Count; i++)
            {
                double valueToPlot = (double)listOfSpecificValues[i];
                int valueCount = listOfInstances[i];
                if (i == 0)
                {
                    dist_MinMax_X[0] = valueToPlot;
                    dist_MinMax_X[1] = valueToPlot;
                    // The Y lower bound starts at 0 and, because every count is at least 1, the
                    // check below never lowers it.
                    dist_MinMax_Y[0] = 0;
                    dist_MinMax_Y[1] = valueCount;
                }
                else
                {
                    if (valueToPlot < dist_MinMax_X[0]) dist_MinMax_X[0] = valueToPlot;
                    if (valueToPlot > dist_MinMax_X[1]) dist_MinMax_X[1] = valueToPlot;
                    if (valueCount < dist_MinMax_Y[0]) dist_MinMax_Y[0] = valueCount;
                    if (valueCount > dist_MinMax_Y[1]) dist_MinMax_Y[1] = valueCount;
                }
                tally_pointList.Add(valueToPlot, valueCount);
            }
        }
        #endregion
    }
}
