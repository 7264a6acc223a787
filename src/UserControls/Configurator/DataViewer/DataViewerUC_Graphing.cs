/*
 * Renders the data viewer's charts with ZedGraph: a main time graph for the preferred active
 * channels, one small graph per channel, and a bar chart of the value distribution. UpdateGraphing
 * drives each pass: it counts the samples, rebuilds the distribution tally and min/max ranges when
 * their flags are set, applies one-shot axis scaling, clears the controls, then draws the main,
 * sub and distribution graphs. Drawing uses either segmented lists (with line breaks) or one list
 * per channel, all held in 16-slot arrays. Shared blanked flags limit Blank/Unblank calls to
 * changes between data and no data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace WorkBench.UserControls.Configurator.DataViewer
{
	public partial class DataViewerUC : UserControl
	{
        #region Graphing functions

        /// <summary>
        /// Full redraw pass. With no samples anywhere, every graph gets a "No data" label instead
        /// of curves. After either branch it may restart the poll timer and raise dataLoaded once.
        /// isDGVgraph is not read.
        /// </summary>
        void UpdateGraphing(bool isDGVgraph)
        {
            // The forced collection runs before StartTimerBefore, so its time is outside the span
            // that StopTimerAfter reports.
            GC.Collect();

            StartTimerBefore();

            int countCheck = 0;
            #region count up samples of current subset and ensure it has > 0
            // The sum only decides between the drawing branch and the no-data branch; any single
            // point is enough.
            if (monitorGraphWithBreaks)
            {
                // With breaks, each of the 16 channels holds an array of segments, and every
                // segment's points are added.
                for (int i = 0; i < 16; i++)
                    for (int j = 0; j < g_arrPPLA_1to16[i].Length; j++)
                    {
                        if ((g_arrPPLA_1to16[i] != null) &&
                            (g_arrPPLA_1to16[i][j] != null))
                            countCheck += g_arrPPLA_1to16[i][j].Count;
                    }
            }
            else
            {
                // Without breaks there is one list per channel, and null slots are skipped.
                for (int i = 0; i < 16; i++)
                    if (g_arrDisplayedPPList_1to16[i] != null)
                        countCheck += g_arrDisplayedPPList_1to16[i].Count;
            }
            #endregion

            if (countCheck > 0)
            {
                // An exception anywhere in this block is caught below and ignored, so the timer
                // restart and load event further down still run; graphed is then left unchanged.
                try
                {
                    #region DIST
                    // The tally is rebuilt only when reprocessDist is set; otherwise
                    // g_distTallyPPL keeps the previous tally and is redrawn as is.
                    if (reprocessDist)
                    {
                        reprocessDist = false;
                        #region preprocess data (separate into bins)
                        double[] arrDistProcessed = null;

                        PointPairList currentTallyPPL = new PointPairList();

                        // Binning picks its source by GraphSettClass.lineBreakEnabled, while
                        // min/max and drawing below pick by monitorGraphWithBreaks.
                        if (GraphSettClass.lineBreakEnabled)
                        {
                            // A false return is treated like no data: the empty array leads to
                            // visibleSamplesCount = 0 and an empty tally.
                            if (!ReprocessDist_Preprocessing_WithBreaks(ref arrDistProcessed,
                                                                g_arrPPLA_1to16))
                                arrDistProcessed = new double[0];
                        }
                        else
                            DistributionPreprocessing(ref arrDistProcessed,
                                                      g_arrDisplayedPPList_1to16);

                        // Only a non-empty sample array is binned; otherwise currentTallyPPL stays
                        // an empty list, which graphDistribution shows as "No data".
                        if (arrDistProcessed.Length > 0)
                            DistributionProcessing(ref currentTallyPPL,
                                                   arrDistProcessed);
                        else
                            visibleSamplesCount = 0;

                        g_distTallyPPL = currentTallyPPL;
                        #endregion
                    }
                    #endregion

                    #region check for cancellation

                    // Returning here skips drawing, the poll timer restart, StopTimerAfter and the
                    // load event, and leaves graphed unchanged.
                    if (Statix.graphProcCancelPending)
                    {
                        return;
                    }
                    #endregion

                    #region MAIN
                    // Main graph features and preferred sub graphs are set up once, on the first
                    // pass with data; the flags stop later passes from repeating it.
                    if (!mainGraphHasLoaded)
                    {
                        LoadGraphFeatures();
                        mainGraphHasLoaded = true;
                    }
                    #endregion

                    #region SUBS
                    if (!subGraphsLoaded)
                    {
                        ShowAllPrefSubGraphs();
                        subGraphsLoaded = true;
                    }
                    #endregion

                    // Ranges are recomputed only when flagged. With breaks they come from the full
                    // segmented track; without breaks they come from the displayed lists.
                    if (reprocessMinMax)
                    {
                        reprocessMinMax = false;
                        #region re-find minmax

                        if (monitorGraphWithBreaks)
                        {
                            // min/max from full track
                            ReprocessMinMax_WithBreaks(g_arrPPLA_1to16);
                        }
                        else
                        {
                            // min/max from source track
                            firstMinMaxStored = false;
                            StoreMinMaxFromPPL(g_arrDisplayedPPList_1to16);
                        }
                        #endregion
                    }

                    #region check cursor status; respond appropriately
                    // Follow mode runs before the scaling below; ScaleAllX_Generic turns followCP
                    // off, so scaling the subs here also ends follow mode for later passes.
                    if (followCP)
                        FollowCPsetMinMax();
                    #endregion

                    // One-shot flag, cleared before use, so the sub graphs are rescaled on both
                    // axes only once per request.
                    if (scaleSubsBothAxesAfterGraph)
                    {
                        scaleSubsBothAxesAfterGraph = false;
                        for (int i = 0; i < listChannelZGCs.Count; i++)
                        {
                            // Tag holds a 1-based channel number; subtracting 1 gives the slot in
                            // the 16-channel arrays, e.g. Tag "3" gives index 2.
                            int subIndex = Convert.ToInt32(listChannelZGCs[i].Tag) - 1;

                            ScaleAllX_Generic(listChannelZGCs[i],
                                              subsMinMax_Time[subIndex], false);
                            // subsMinMax_Value is indexed [channel, 0] for the minimum and
                            // [channel, 1] for the maximum.
                            double[] arrMinMax = { subsMinMax_Value[subIndex, 0], subsMinMax_Value[subIndex, 1] };
                            ScaleAllY_Generic(listChannelZGCs[i],
                                              arrMinMax, false);
                        }
                    }
                    // Like the sub scaling, the main Y rescale is one-shot and its flag is cleared
                    // first.
                    if (scaleMainYafterGraph)
                    {
                        scaleMainYafterGraph = false;
                        ScaleAllY_Generic(mainGraphUC.zgcMain,
                                          mainMinMax_Value, false);
                    }                        

                    // Old content must go before drawing, because the Draw methods only append
                    // curves with AddCurve and would otherwise stack new curves on old ones.
                    ClearAllGraphs();
                    zgcDist.AxisChange();


                    // The main and sub graphs use the same source, segmented or flat, chosen by
                    // monitorGraphWithBreaks.
                    if (monitorGraphWithBreaks)
                        DrawMainGraphWithBreaks(g_arrPPLA_1to16);
                    else
                        DrawMainGraphNoBreaks(g_arrDisplayedPPList_1to16);

                    if (monitorGraphWithBreaks)
                        DrawSubGraphsWithBreaks(g_arrPPLA_1to16);
                    else
                        DrawSubGraphsNoBreaks(g_arrDisplayedPPList_1to16);


                    // Always drawn from g_distTallyPPL, whether or not it was rebuilt on this
                    // pass.
                    graphDistribution(g_distTallyPPL);

                    #region perform any scaling of the dist graph

                    // Unlike the one-shot flags above, these continuous flags are not cleared
                    // here, so the distribution is rescaled on every pass while they are set.
                    if (scaleXContDist)
                        ScaleDistX(false);
                    if (scaleYContDist)
                        ScaleDistY(dist_MinMax_Y, false);

                    #endregion

                    GetXAxisRange();

                    RefreshAllGraphs();

                    // onlyActiveIM ends as the last active channel whose distribution panel is
                    // disabled. If none matches it stays -1, the index in UpdateBarGraphRange
                    // throws inside its own catch, and the range label is left as it was.
                    if (currTab == DataViewerTab.DIST)
                    {
                        // aggregate count for vis'n
                        int onlyActiveIM = -1;
                        for (int i = 0; i < 16; i++)
                            if ((!arrPnlDistChanRef[i].Enabled) && (arrBoolActiveIM[i] == true))
                                onlyActiveIM = i;

                        UpdateBarGraphRange(onlyActiveIM);
                        // visibleSamplesCount is 0 when the tally had no samples; its other values
                        // come from the processing calls.
                        lblSamplesCount.Text = "Total count: " + visibleSamplesCount.ToString();
                    }

                    // A cancel raised during drawing leaves the drawn graphs in place but skips
                    // the steps below, as at the first check.
                    if (Statix.graphProcCancelPending)
                    {
                        return;
                    }

                    // Only a pass that drew everything without an exception or cancel sets
                    // graphed.
                    graphed = true;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // No-data branch: each control's overlay objects are cleared first, so exactly one
                // "No data" label is shown.
                try
                {
                    // MAIN
                    if (mainGraphUC.zgcMain.GraphPane.GraphObjList.Count > 0)
                        mainGraphUC.zgcMain.GraphPane.GraphObjList.Clear();
                    AddNoDataLabel(mainGraphUC.zgcMain.GraphPane);
                    // Here the main and distribution graphs are blanked with isSub true, so their
                    // titles, scroll bars and X auto-scaling are left as they were.
                    if (!main_graphBlankedDueToNoData)
                    {
                        main_graphBlankedDueToNoData = true;
                        BlankGraph(mainGraphUC.zgcMain, true);
                    }

                    // SUBS
                    for (int i = 0; i < listChannelZGCs.Count; i++)
                    {
                        int subIndex = Convert.ToInt32(listChannelZGCs[i].Tag) - 1;
                        if (listChannelZGCs[i].GraphPane.GraphObjList.Count > 0)
                            listChannelZGCs[i].GraphPane.GraphObjList.Clear();
                        AddNoDataLabel(listChannelZGCs[i].GraphPane);
                        // The per-channel flag keeps BlankGraph from running again on every
                        // no-data pass; the Draw methods clear it when data returns.
                        if (!subs_graphBlankedDueToNoData[subIndex])
                        {
                            subs_graphBlankedDueToNoData[subIndex] = true;
                            BlankGraph(listChannelZGCs[i], true);
                        }
                    }

                    // DIST
                    if (zgcDist.GraphPane.GraphObjList.Count > 0)
                        zgcDist.GraphPane.GraphObjList.Clear();
                    AddNoDataLabel(zgcDist.GraphPane);
                    if (!dist_graphBlankedDueToNoData)
                    {
                        dist_graphBlankedDueToNoData = true;
                        BlankGraph(zgcDist, true);
                    }
                }
                catch (Exception)
                {
                }
            }

            // && binds tighter than ||, so this reads (synced and not cancelled and not
            // backTrackTransfer) or backFromSettAndSyncd; the last flag alone restarts polling.
            if ((synchronizedWithDevice) &&
                (!Statix.graphProcCancelPending) &&
                (!backTrackTransfer)
                || backFromSettAndSyncd)
            {
                timerPoll.Enabled = true;
                timerPoll.Start();
            }

            StopTimerAfter("UpdateGraphing()", false);

            #region mark load as complete
            // The load event is raised only for a connected current source, and only when a
            // handler is attached, since an event with no subscribers is null.
            if (thisSourceDataClass.sourceType == Settings.SourceType.CONNECTED_CURRENT)
            {
                if ((!dataViewerHasLoaded)
                    && (dataLoaded != null))
                {
                    // The flag is set before dataLoaded is raised, so a handler that triggers another
                    // update cannot raise the load event a second time.
                    dataViewerHasLoaded = true; // avoid reenter
                    dataLoaded(this,
                       new EventArgs());
                }
            }
            #endregion
        }

        /// <summary>
        /// Checks that X never decreases across the first channel with data, e.g. X = 1, 2, 2, 3
        /// gives true and 1, 3, 2 gives false. Any exception, such as a null list or a bad index,
        /// returns false.
        /// </summary>
        bool IsInOrder(PointPairList[] arrPPL)
        {
            try
            {
                bool isInOrder = true;

                for (int i = 0; i < arrPPL[Statix.firstPresentIMindex_withData].Count - 1; i++)
                    if (arrPPL[Statix.firstPresentIMindex_withData][i + 1].X < arrPPL[Statix.firstPresentIMindex_withData][i].X)
                        isInOrder = false;

                return isInOrder;
            }
            catch (Exception er) { return false; }
        }        

        #region graph: MAIN
        /// <summary>
        /// Adds one curve per segment, so ZedGraph does not join the end of one segment to the
        /// start of the next. Only channels that are both preferred for the main graph and active
        /// are drawn.
        /// </summary>
        void DrawMainGraphWithBreaks(PointPairList[][] arrPPL)
        {
            try
            {
                CurveItem[][] arrCurves;

                // The array is sized to match the segment layout of arrPPL, one row per channel.
                arrCurves = new CurveItem[16][];
                for (int i = 0; i < 16; i++)
                    arrCurves[i] = new CurveItem[arrPPL[i].Length];


                int culminativeCount = 0;


                for (int j = 0; j < 16; j++)
                    // loop through all Main graph object lines; 16 total possible
                    {
                        for (int s = 0; s < arrPPL[j].Length; s++)
                        {
                            // Only the first segment is checked for null, and a channel whose
                            // first segment is null is skipped whole.
                            if ((arrBoolPrefMainChannels[j]) &&
                                (arrBoolActiveIM[j]) &&
                                (arrPPL[j][0] != null) && 
                                (arrPPL[j][s].Count > 0))
                            {
                                arrCurves[j][s] = mainGraphUC.zgcMain.GraphPane.AddCurve(null,
                                    arrPPL[j][s], arrMainGraphColor[j],
                                    SymbolType.Default);

                                // Total points over all drawn segments; it decides below between
                                // the no-data label and showing the axes.
                                culminativeCount += arrPPL[j][s].Count; // aggregate count
                            }
                        }
                    }
                    // The clear removes labels and shaded objects only; the curves just added
                    // stay.
                    if (mainGraphUC.zgcMain.GraphPane.GraphObjList.Count > 0)
                        mainGraphUC.zgcMain.GraphPane.GraphObjList.Clear();


                // The blanked flag makes the change happen only once, e.g. from data to none
                // blanks and from none to data unblanks, so steady states make no calls.
                if (culminativeCount == 0)
                {
                    #region no data cases
                    AddNoDataLabel(mainGraphUC.zgcMain.GraphPane);                    

                    if (!main_graphBlankedDueToNoData)
                    {
                        main_graphBlankedDueToNoData = true;
                        BlankGraph(mainGraphUC.zgcMain, false);
                    }
                    #endregion
                }
                else
                {
                    if (main_graphBlankedDueToNoData)
                    {
                        main_graphBlankedDueToNoData = false;
                        UnblankGraph(mainGraphUC.zgcMain, false);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region graph: SUBS        
        /// <summary>
        /// Draws every listed sub graph from the segment array of its own channel, in one colour.
        /// Unlike the main graph, preference and active flags are not checked.
        /// </summary>
        void DrawSubGraphsWithBreaks(PointPairList[][] arrPPL)
        {
            try
            {
                CurveItem[][] curves;

                curves = new CurveItem[16][];
                for (int i = 0; i < 16; i++)
                    curves[i] = new CurveItem[arrPPL[i].Length];

                for (int i = 0; i < listChannelZGCs.Count; i++)
                {
                    // Same 1-based Tag to slot mapping as in UpdateGraphing.
                    int subIndex = Convert.ToInt32(listChannelZGCs[i].Tag) - 1;

                    // is no data? handle gracefully
                    bool noDataToShow = false;
                    // A null first segment means no data; otherwise the segment counts are summed
                    // and a total of 0 also means no data.
                    if (arrPPL[subIndex][0] == null)
                        noDataToShow = true;
                    else
                    {
                        int countCheck = 0;
                        for (int s = 0; s < arrPPL[subIndex].Length; s++)
                        {
                            countCheck += arrPPL[subIndex][s].Count;
                        }
                        if (countCheck == 0)
                            noDataToShow = true;
                    }

                    #region DISPLAY

                    // clear GraphObjList (objects like shaded background rectangles & text labels)
                    // don't clear curves; we may need them
                    if (listChannelZGCs[i].GraphPane.GraphObjList.Count > 0)
                        listChannelZGCs[i].GraphPane.GraphObjList.Clear();

                    // display actual curves
                    if (noDataToShow)
                    {
                        AddNoDataLabel(listChannelZGCs[i].GraphPane);

                        // Blanking and unblanking happen only when the per-channel flag changes,
                        // which keeps axes and grids from being reset on every pass.
                        if (!subs_graphBlankedDueToNoData[subIndex])
                        {
                            subs_graphBlankedDueToNoData[subIndex] = true;
                            BlankGraph(listChannelZGCs[i], true);
                        }
                    }
                    else
                    {
                        if (subs_graphBlankedDueToNoData[subIndex])
                        {
                            subs_graphBlankedDueToNoData[subIndex] = false;
                            UnblankGraph(listChannelZGCs[i], true);
                        }

                        // Every segment becomes its own curve, including empty ones when the
                        // channel total is above 0.
                        for (int s = 0; s < arrPPL[subIndex].Length; s++)
                            curves[subIndex][s] = listChannelZGCs[i].GraphPane.AddCurve(null,
                                                                          arrPPL[subIndex][s],
                                                                          subgraphLineColor,
                                                                          SymbolType.Default);
                    }

                    #endregion
                }
            }
            catch { }
        }        
        #endregion

        #region graph: MAIN
        /// <summary>
        /// Flat version of the main graph: one curve per preferred, active channel with points. The
        /// no-data and blanked-flag handling matches the segmented version.
        /// </summary>
        void DrawMainGraphNoBreaks(PointPairList[] arrPPL)
        {
            int culminativeCount = 0;

            CurveItem[] arrCurves;
            arrCurves = new CurveItem[16];

            // Unlike the segmented version, a null list here would throw, and this method has no
            // catch; the caller's try block swallows it.
            for (int j = 0; j < 16; j++)
                if ((arrBoolPrefMainChannels[j]) &&
                    (arrBoolActiveIM[j]) &&
                    (arrPPL[j].Count > 0))
                {
                    arrCurves[j] = mainGraphUC.zgcMain.GraphPane.AddCurve(null,
                                                   arrPPL[j], arrMainGraphColor[j],
                                                   SymbolType.Default);

                        culminativeCount += arrPPL[j].Count; // aggregate count

                }            
            // clear GraphObjList (objects like shaded background rectangles & text labels)
            // don't clear curves; we may need them
            if (mainGraphUC.zgcMain.GraphPane.GraphObjList.Count > 0)
                mainGraphUC.zgcMain.GraphPane.GraphObjList.Clear();


            if (culminativeCount == 0)
            {
                #region no data cases
                AddNoDataLabel(mainGraphUC.zgcMain.GraphPane);

                if (!main_graphBlankedDueToNoData)
                {
                    main_graphBlankedDueToNoData = true;
                    BlankGraph(mainGraphUC.zgcMain, false);
                }                
                #endregion
            }
            else
            {
                if (main_graphBlankedDueToNoData)
                {
                    main_graphBlankedDueToNoData = false;
                    UnblankGraph(mainGraphUC.zgcMain, false);
                }
            }
        }        
        #endregion

        #region graph: SUBS
        /// <summary>
        /// Flat version of the sub graphs: each control gets at most one curve from its channel's
        /// list. An empty list gives the "No data" label.
        /// </summary>
        void DrawSubGraphsNoBreaks(PointPairList[] arrPPL)
        {
            CurveItem[] arrCurves;
            arrCurves = new CurveItem[16];

            for (int i = 0; i < listChannelZGCs.Count; i++)
            {
                int subIndex = Convert.ToInt32(listChannelZGCs[i].Tag) - 1;

                // clear GraphObjList (objects like shaded background rectangles & text labels)
                // don't clear curves; we may need them
                if (listChannelZGCs[i].GraphPane.GraphObjList.Count > 0)
                    listChannelZGCs[i].GraphPane.GraphObjList.Clear();

                // display actual curves
                if (arrPPL[subIndex].Count == 0)
                {
                    AddNoDataLabel(listChannelZGCs[i].GraphPane);

                    if (!subs_graphBlankedDueToNoData[subIndex])
                    {
                        subs_graphBlankedDueToNoData[subIndex] = true;
                        BlankGraph(listChannelZGCs[i], true);
                    }
                }
                else
                {
                    if (subs_graphBlankedDueToNoData[subIndex])
                    {
                        subs_graphBlankedDueToNoData[subIndex] = false;
                        UnblankGraph(listChannelZGCs[i], true);
                    }

                    arrCurves[subIndex] = listChannelZGCs[i].GraphPane.AddCurve(null,
                                                                  arrPPL[subIndex],
                                                                  subgraphLineColor,
                                                                  SymbolType.Default);
                }                
            }
        }        
        #endregion

        #region graph: DI
        void DrawDIgraphNoBreaks(PointPairList[] arrPPL)
        {
        }        
        #endregion

        #region graph: DIST
        /// <summary>
        /// Adds the tally as one red bar series, then replaces its fill with fillDistBar. The
        /// title, rescale and no-data handling follow.
        /// </summary>
        void graphDistribution(PointPairList tally_pointList)
        {
            BarItem myBar;
            myBar = zgcDist.GraphPane.AddBar(null, tally_pointList, Color.Red);

            myBar.Bar.Fill = fillDistBar;

            #region title by enabled button
            // An automatic title is used only when the distribution's title label (index 51) is
            // empty. It names the last active channel whose distribution panel is disabled.
            if ((graphLabels[51] == "") || (graphLabels[51] == null))
            {
                // The loop does not stop at the first match, so with several matches the highest
                // channel number is the one named.
                for (int i = 0; i < 16; i++)
                    if ((!arrPnlDistChanRef[i].Enabled) && 
                         (arrBoolActiveIM[i] == true))
                        zgcDist.GraphPane.Title.Text = "Channel " + (i + 1).ToString();
            }
            #endregion

            #region rescale
            #region scale dist X, Y
            // isDistBtnEvent asks for one X and Y rescale and is cleared after use.
            if (isDistBtnEvent)
            {
                // scale bar graph
                ScaleDistX(false);
                ScaleDistY(dist_MinMax_Y, false);
                isDistBtnEvent = false;
            }
            #endregion
            #endregion

            // clear GraphObjList (objects like shaded background rectangles & text labels)
            // don't clear curves; we may need them
            if (zgcDist.GraphPane.GraphObjList.Count > 0)
                zgcDist.GraphPane.GraphObjList.Clear();

            #region not bar
            // display actual curves
            if (tally_pointList.Count == 0)
            {
                AddNoDataLabel(zgcDist.GraphPane);
                // lblBarRange is hidden in both branches here; only UpdateBarGraphRange sets its
                // text.
                lblBarRange.Visible = false;

                if (!dist_graphBlankedDueToNoData)
                {
                    dist_graphBlankedDueToNoData = true;
                    BlankGraph(zgcDist, false);
                    
                }
            }
            else
            {
                lblBarRange.Visible = false;

                if (dist_graphBlankedDueToNoData)
                {
                    dist_graphBlankedDueToNoData = false;
                    UnblankGraph(zgcDist, false);
                }
            }
            #endregion
        }

        #endregion

        #region graph rendering methods
        /// <summary>
        /// Hides axes, grids and scale labels and turns off auto scroll range. For the main and
        /// distribution graphs (isSub false) it also hides the titles and scroll bars and sets the
        /// X scale back to automatic.
        /// </summary>
        void BlankGraph(ZedGraphControl zgc, bool isSub)
        {
            GraphPane myPane = zgc.GraphPane;

            #region specified in point size
            // Tic sizes are in points. ScaleAllY_Generic and ScaleDistY reuse the major size (6)
            // as padding when a range has zero span.
            float smallTic = 2;
            float bigTic = 6;

            myPane.XAxis.MinorTic.Size = myPane.YAxis.MinorTic.Size = smallTic;
            myPane.XAxis.MajorTic.Size = myPane.YAxis.MajorTic.Size = bigTic;
            #endregion

            myPane.XAxis.IsVisible = myPane.YAxis.IsVisible = false;
            myPane.XAxis.MajorGrid.IsVisible = myPane.YAxis.MajorGrid.IsVisible = false;
            myPane.XAxis.Scale.IsVisible = myPane.YAxis.Scale.IsVisible = false;
            zgc.IsAutoScrollRange = false;

            if (!isSub)
            {
                myPane.Title.IsVisible = myPane.YAxis.Title.IsVisible =
                    myPane.XAxis.Title.IsVisible = false;

                zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = false;
                zgc.GraphPane.XAxis.Scale.MinAuto = zgc.GraphPane.XAxis.Scale.MaxAuto =
                    zgc.GraphPane.XAxis.Scale.MajorStepAuto = zgc.GraphPane.XAxis.Scale.MinorStepAuto =
                    zgc.GraphPane.XAxis.Scale.FormatAuto = zgc.GraphPane.XAxis.Scale.MagAuto =
                    zgc.GraphPane.XAxis.CrossAuto = true;
            }
        }

        /// <summary>
        /// Reverses BlankGraph's visibility changes. The X scale's auto settings are left as
        /// BlankGraph set them.
        /// </summary>
        void UnblankGraph(ZedGraphControl zgc, bool isSub)
        {
            GraphPane myPane = zgc.GraphPane;

            #region specified in point size
            float smallTic = 2;
            float bigTic = 6;

            myPane.XAxis.MinorTic.Size = myPane.YAxis.MinorTic.Size = smallTic;
            myPane.XAxis.MajorTic.Size = myPane.YAxis.MajorTic.Size = bigTic;
            #endregion

            myPane.XAxis.IsVisible = myPane.YAxis.IsVisible = true;
            myPane.XAxis.MajorGrid.IsVisible = myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.Scale.IsVisible = myPane.YAxis.Scale.IsVisible = true;

            zgc.IsAutoScrollRange = true;

            if (!isSub)
            {
                myPane.Title.IsVisible = myPane.YAxis.Title.IsVisible =
                    myPane.XAxis.Title.IsVisible = true;
                
                zgc.IsShowVScrollBar = zgc.IsShowHScrollBar = true;
            }
        }
        #endregion


        /// <summary>
        /// Reads the main graph's current X bounds, which ZedGraph stores as XDate doubles, and
        /// converts both to DateTime.
        /// </summary>
        public void GetXAxisRange()
        {
            DateTime maxDate, minDate;
            try
            {
                XDate xd_maxdate = mainGraphUC.zgcMain.GraphPane.XAxis.Scale.Max;
                XDate xd_mindate = mainGraphUC.zgcMain.GraphPane.XAxis.Scale.Min;

                maxDate = xd_maxdate.DateTime;
                minDate = xd_mindate.DateTime;

                #region X label format

                if ((maxDate.Year == minDate.Year) &&
                    (maxDate.Month == minDate.Month) &&
                    (maxDate.Day == minDate.Day))
                {
                }
                #endregion

            }
            catch (Exception er)
            {
                // Any failure is shown in a modal message box with the exception text.
                MessageBox.Show("FormatXAxis Er: " + er);
            }
        }


        #region bar graph range
        /// <summary>
        /// subIndex is a 0-based channel slot. The label text is set to "Data range: &lt;min&gt;
        /// ---&gt;  &lt;max&gt;", in the current culture's date format, but the label stays hidden.
        /// </summary>
        void UpdateBarGraphRange(int subIndex)
        {
            try
            {
                XDate xd_mindate = subsMinMax_Time[subIndex][0];
                XDate xd_maxdate = subsMinMax_Time[subIndex][1];

                DateTime maxDate = xd_maxdate.DateTime;
                DateTime minDate = xd_mindate.DateTime;

                lblBarRange.Visible = false;
                lblBarRange.Text = "Data range: " + minDate.ToString() + "  --->  " +
                                                    maxDate.ToString();

                Helper.InvalidateAndRefreshControl(lblBarRange);
            }
            catch { }
        }
        #endregion

        #region scaling

        void AddNoDataLabel(GraphPane gp)
        {
            // Position is a fraction of the whole pane, (0.515, 0.48), just about the centre.
            // Callers clear GraphObjList first, so the label is not duplicated.
            TextObj ni_text = new TextObj("No data", 0.515, 0.48, CoordType.PaneFraction);
            ni_text.Location.AlignH = AlignH.Center;
            ni_text.Location.AlignV = AlignV.Center;
            ni_text.FontSpec.Size = 50;
            ni_text.FontSpec.Border.IsVisible = false;
            ni_text.FontSpec.FontColor = Color.Black;
            ni_text.FontSpec.Fill = new Fill(Color.Transparent);
            ni_text.FontSpec.StringAlignment = StringAlignment.Center;

            gp.GraphObjList.Add(ni_text);
        }

        /// <summary>
        /// Pads both ends of the time range by marginPercX of its span, with at least 2 seconds.
        /// For example, with marginPercX 0.05 a 10-minute span gets 30 s each side, while a
        /// 20-second span gets 1 s, raised to 2 s.
        /// </summary>
        void ScaleAllX_Generic(ZedGraphControl pZGC, double[] timeMinMax, bool doRefresh)
        {
            DateTime minDate = MyConvert_ZedGraph.XDate_to_DateTime(timeMinMax[0]);
            DateTime maxDate = MyConvert_ZedGraph.XDate_to_DateTime(timeMinMax[1]);

            TimeSpan span = maxDate - minDate;

            TimeSpan marginToUse = new TimeSpan((long)(span.Ticks * marginPercX));
            if (marginToUse < new TimeSpan(0, 0, 2))
                marginToUse = new TimeSpan(0, 0, 2);

            minDate -= marginToUse;
            maxDate += marginToUse;

            XDate xd_mindate = ZedGraph.XDate.DateTimeToXLDate(minDate);
            XDate xd_maxdate = ZedGraph.XDate.DateTimeToXLDate(maxDate);
            pZGC.GraphPane.XAxis.Scale.Min = xd_mindate;
            pZGC.GraphPane.XAxis.Scale.Max = xd_maxdate;

            DateTime test1 = MyConvert_ZedGraph.XDate_to_DateTime(xd_mindate);
            DateTime test2 = MyConvert_ZedGraph.XDate_to_DateTime(xd_maxdate);

            if (doRefresh)
            {
                pZGC.AxisChange();
                Helper.InvalidateAndRefreshControl(pZGC);
            }

            // Any X rescale through this method turns off cursor following and resets the
            // auto-scroll button's icon and Tag to "0".
            followCP = false;
            pnlToolAutoScroll.BackgroundImage = Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + @"icon_DV_TrackTime.png"); 
            pnlToolAutoScroll.Tag = "0";
        }

        /// <summary>
        /// Pads both Y ends by marginPercY of the span. A zero or negative span instead gets the
        /// major tic size on each side, e.g. a flat line at 5 with tic size 6 becomes -1 to 11.
        /// </summary>
        void ScaleAllY_Generic(ZedGraphControl pZGC, double[] tempMinMax,
                 bool doRefresh)
        {
            double min = tempMinMax[0];
            double max = tempMinMax[1];

            double span = max - min;

            if (span > 0)
            {
                double margin = span * marginPercY;

                max += margin;
                min -= margin;
            }
            else
            {
                max += pZGC.GraphPane.YAxis.MajorTic.Size;
                min -= pZGC.GraphPane.YAxis.MajorTic.Size;
            }

            pZGC.GraphPane.YAxis.Scale.Min = min;
            pZGC.GraphPane.YAxis.Scale.Max = max;

            if (doRefresh)
            {
                pZGC.AxisChange();
                Helper.InvalidateAndRefreshControl(pZGC);
            }
        }

        /// <summary>
        /// The arithmetic is in decimal. A positive span gets marginPercX on each side; otherwise
        /// each side gets 1, e.g. 0..0 becomes -1..1. A NaN or infinite bound makes the decimal
        /// cast throw OverflowException.
        /// </summary>
        void ScaleDistX(bool doRefresh)
        {
            decimal min = (decimal)dist_MinMax_X[0];
            decimal max = (decimal)dist_MinMax_X[1];

            decimal span = max - min;

            if (span > 0)
            {
                decimal margin = span * (decimal)marginPercX;
                min -= margin;
                max += margin;
            }
            else
            {
                // handle cases wherein x is 0 only
                min--;
                max++;
            }

            zgcDist.GraphPane.XAxis.Scale.Min = (double)min;
            zgcDist.GraphPane.XAxis.Scale.Max = (double)max;

            if (doRefresh)
            {
                zgcDist.AxisChange();
                Helper.InvalidateAndRefreshControl(zgcDist);
            }
        }

        /// <summary>
        /// Only the top is padded and the minimum is kept as given, e.g. counts 0..40 with
        /// marginPercY 0.1 give 0..44. A zero span adds the major tic size to the top instead.
        /// </summary>
        void ScaleDistY(double[] tempMinMax,
                 bool doRefresh)
        {
            double min = tempMinMax[0];
            double max = tempMinMax[1];

            double span = max - min;

            if (span > 0)
            {
                double margin = span * marginPercY;

                max += margin;
            }
            else
                max += zgcDist.GraphPane.YAxis.MajorTic.Size;

            zgcDist.GraphPane.YAxis.Scale.Min = min;
            zgcDist.GraphPane.YAxis.Scale.Max = max;

            if (doRefresh)
            {
                zgcDist.AxisChange();
                Helper.InvalidateAndRefreshControl(zgcDist);
            }
        }
        #endregion

        #endregion
    }
}
