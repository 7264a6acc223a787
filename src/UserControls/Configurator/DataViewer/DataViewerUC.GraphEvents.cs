/*
 * Sets up and reacts to the data viewer's sixteen channel buttons and its ZedGraph controls.
 * InitButtonsAndGraphsFromActive turns a 16-entry presence array into enabled states, button
 * images, Statix.firstPresentIMindex and the activeIMs list. The main, sub and distribution click
 * handlers then flip the preference arrays, save them through DBMethods.UpdatePrefUI, and regraph.
 * For connected data they restart bwGraphProcessing or call UpdateGraphing; for file data they
 * downsample each graph to its display range. Every click handler does nothing while
 * backTrackTransfer is set. Mouse, zoom and scroll events update the status label, the
 * down-sampling and followCP, and the context menu builder swaps some default ZedGraph items for
 * custom ones.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Xml.Serialization;

using ZedGraph;


using System.Management;
using System.Security.Cryptography;

using WorkBench.UserControls.Configurator.DataViewer.Settings;

namespace WorkBench.UserControls.Configurator.DataViewer
{
    public partial class DataViewerUC : UserControl
    {
        /// <summary>
        /// Fills the per-channel flags, panel states and images from a 16-entry presence array,
        /// then builds activeIMs from the same array. Statix.presentIMs must hold at least 16
        /// entries. If no channel is present, Statix.firstPresentIMindex is left unchanged and
        /// activeIMs ends up empty.
        /// </summary>
        private void InitButtonsAndGraphsFromActive(bool isOfflineGraph)
        {
            bool[] theseAreActive;

            if (isOfflineGraph)
            {
                // An offline graph has no device presence data, so all sixteen slots count as
                // present.
                theseAreActive = new bool[]{ true, true, true, true, true, true, true, true,
                    true, true, true, true, true, true, true, true };
            }
            else
            {
                theseAreActive = Statix.presentIMs;
            }

            // The All and None panels of both the main and sub graphs are re-enabled on every
            // initialisation, whatever the presence data says.
            chGraphsUC.pnlNone.Enabled = chGraphsUC.pnlAll.Enabled = mainGraphUC.pnlAll.Enabled = mainGraphUC.pnlNone.Enabled = true;

            bool firstIMhasBeenSet = false; // used to track first IM found so that its dist button will be disabled
            // The counter is reset here because the first loop counts present channels and its
            // total sizes activeIMs below.
            activeIMcounter = 0;
            for (int i = 0; i < 16; ++i)
            {
                if (theseAreActive[i])
                {
                    // set Statix variable "firstPresentIMindex" as the first IM found present in the database
                    if (!firstIMhasBeenSet)
                    {
                        // Only the first true entry is recorded. For example, presence starting F,
                        // F, T, T gives firstPresentIMindex 2, which is channel 3.
                        Statix.firstPresentIMindex = i;
                        firstIMhasBeenSet = true;
                    }

                    arrBoolActiveIM[i] = true;
                    ++activeIMcounter;

                    // always ON by default
                    arrPnlMainChanRef[i].Enabled = arrPnlSubChanRef[i].Enabled = true;

                    // Main buttons show the "_col" image when the saved preference is on and the
                    // plain image when it is off. Sub buttons below use "_dwn" for on instead.
                    if (!arrBoolPrefMainChannels[i])
                    {
                        arrPnlMainChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + ".png");
                    }
                    else
                    {
                        arrPnlMainChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + "_col.png");
                    }

                    if (!arrBoolPrefSubChannels[i])
                    {
                        arrPnlSubChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + ".png");
                    }
                    else
                    {
                        arrPnlSubChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + "_dwn.png");
                    }

                    // The distribution button of the first present channel starts disabled and
                    // pressed, which makes it the initial distribution selection.
                    // DistGraphUC_ChClick ignores clicks on disabled panels.
                    if (i == Statix.firstPresentIMindex)
                    {
                        arrPnlDistChanRef[i].Enabled = false;
                        arrPnlDistChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + "_dwn.png");
                    }
                    else
                    {
                        // Every other present channel gets an enabled, unpressed distribution
                        // button, so at most one distribution button is pressed after
                        // initialisation.
                        arrPnlDistChanRef[i].Enabled = true;
                        arrPnlDistChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + ".png");
                    }
                }
                else
                {
                    // A missing channel gets all three buttons disabled and shown with the "_dis"
                    // image. Its main and sub preference flags are left as they were, so a later
                    // initialisation with the channel present restores its saved look.
                    arrBoolActiveIM[i] = arrPnlMainChanRef[i].Enabled
                        = arrPnlSubChanRef[i].Enabled = arrPnlDistChanRef[i].Enabled = false;

                    arrPnlMainChanRef[i].BackgroundImage = arrPnlSubChanRef[i].BackgroundImage
                        = arrPnlDistChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + "_dis.png");
                }

                // Each channel's three panels are redrawn right away, so the new images show
                // without waiting for a paint pass.
                Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                Helper.InvalidateAndRefreshControl(arrPnlSubChanRef[i]);
                Helper.InvalidateAndRefreshControl(arrPnlDistChanRef[i]);
            }

            // The array is sized from the first loop's count, and both loops read the same
            // theseAreActive, so the second loop fills it exactly.
            activeIMs = new int[activeIMcounter];

            int counter = 0;
            for (int i = 0; i < 16; ++i)
            {
                if (theseAreActive[i])
                {
                    // The stored numbers are 1-based. For example, presence at indexes 0, 3 and 7
                    // gives activeIMs {1, 4, 8}.
                    activeIMs[counter] = i + 1;
                    ++counter;
                }
            }
        }

        //==============================================================================================================
        // USER INTERFACE PANEL EVENTS...

        // Sub-Graphs Channel Click Event...
        private void GenericSubZGC_Click(object sender, EventArgs e)
        {
            // Clicking the sub-graph that is already selected changes nothing.
            if ((ZedGraphControl)sender == zgcLastSelected)
            {
                return;
            }

            // - This is needed to keep track of which is currently VISIBLE...
            if (zgcLastSelected != null)
            {
                // The previous selection is unhighlighted first, so only one sub-graph shows
                // fillSelectedSub at a time.
                zgcLastSelected.GraphPane.Fill = fillNotSelectedSub;
                Helper.InvalidateAndRefreshControl(zgcLastSelected);
            }

            ZedGraphControl thisClickedOne = (ZedGraphControl)sender;

            // With a single sub-graph there is nothing to pick between, so no highlight is drawn,
            // though it still becomes zgcLastSelected.
            if (listChannelZGCs.Count > 1)
                thisClickedOne.GraphPane.Fill = fillSelectedSub;

            zgcLastSelected = thisClickedOne;

            Helper.InvalidateAndRefreshControl(thisClickedOne);
        }

        // Sub-Graphs Channel Double Click Event...
        private void GenericSubZGC_DoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click only acts when more than one sub-graph is shown and data is either
            // synchronized with the device or displayed statically.
            if (listChannelZGCs.Count > 1)
            {
               if(synchronizedWithDevice || staticGraphDataDisplaying)
               {
                    // The sub-graph table is hidden while its contents are rebuilt by the calls
                    // below.
                    chGraphsUC.tableLayoutPanelSubs.Visible = false;

                    ZedGraphControl senderZGC = (ZedGraphControl)sender;

                    // this will button-ize the graphs as much as possible, outside of "subs" status...
                    ChGraphsUC_NoneClick(this, EventArgs.Empty);

                    // The None call just before cleared every sub preference. The panel found here
                    // is then passed to ChGraphsUC_ChClick, which switches that one channel back
                    // on, leaving the double-clicked channel as the only sub-graph. The names ZGC1
                    // to ZGC16 map to pnlCh1 to pnlCh16.
                    Panel buttPanelAttatchedToThisSubZGC = null;

                    switch (senderZGC.Name)
                    {
                        case "ZGC1":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh1;
                            break;
                        case "ZGC2":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh2;
                            break;
                        case "ZGC3":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh3;
                            break;
                        case "ZGC4":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh4;
                            break;
                        case "ZGC5":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh5;
                            break;
                        case "ZGC6":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh6;
                            break;
                        case "ZGC7":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh7;
                            break;
                        case "ZGC8":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh8;
                            break;
                        case "ZGC9":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh9;
                            break;
                        case "ZGC10":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh10;
                            break;
                        case "ZGC11":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh11;
                            break;
                        case "ZGC12":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh12;
                            break;
                        case "ZGC13":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh13;
                            break;
                        case "ZGC14":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh14;
                            break;
                        case "ZGC15":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh15;
                            break;
                        case "ZGC16":
                            buttPanelAttatchedToThisSubZGC = chGraphsUC.pnlCh16;
                            break;
                    }

                    // Because its preference is now off, ChGraphsUC_ChClick takes its "turn on"
                    // branch for this panel.
                    ChGraphsUC_ChClick(buttPanelAttatchedToThisSubZGC, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Adapts ZedGraph's zoom event signature to the shared pan/zoom handler.
        /// </summary>
        private void zgc_ZoomEvent(ZedGraphControl sender, ZedGraph.ZoomState oldState, ZedGraph.ZoomState newState)
        {
            GenericZGC_PanZoom(sender, EventArgs.Empty);
        }

        private void GenericZGC_PanZoom(object sender, EventArgs e)
        {
            ZedGraphControl senderZGC = (ZedGraphControl)sender;
            // Recomputes the points drawn in this control for its new visible range, so zooming or
            // panning redisplays data at a density suited to the new window.
            DownSampleToDisplayRange(senderZGC, false, true);
        }

        /// <summary>
        /// Adapts ZedGraph's scroll-progress event signature to the shared handler.
        /// </summary>
        private void zgc_ScrollProgressEvent(ZedGraphControl sender, System.Windows.Forms.ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            GenericZGC_ScrollProgressEvent(sender, EventArgs.Empty);
        }

        private void GenericZGC_ScrollProgressEvent(object sender, EventArgs e)
        {
            // if user does scrollprogress event (not the keypunch version,) break the continuousScroll
            if (followCP)
            {

                // A scroll the user makes turns off followCP. It also swaps the auto-scroll tool
                // icon and sets its Tag to "0" together with that flag, so the toolbar shows that
                // following has stopped.
                followCP = false;
                pnlToolAutoScroll.BackgroundImage =
                    Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "icon_DV_TrackTime.png");
                pnlToolAutoScroll.Tag = "0";
            }
        }

        private void MainGraphUC_ScrollDoneEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ZedGraph calls this on every mouse move. Returning false lets ZedGraph carry on with its
        /// own mouse handling after the label update.
        /// </summary>
        private bool zgc_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            GenericZGC_MouseMoveEvent(sender, e);
            return false;
        }

        private void GenericZGC_MouseMoveEvent(object sender, MouseEventArgs e)
        {
            ZedGraphControl senderZGC = (ZedGraphControl)sender;

            // only display values if graphing
            if (graphed)
            {
                // Any exception while converting the point or writing the label is discarded, so a
                // mouse move never raises an error out of this handler.
                try
                {
                    PointF pf = new PointF(e.X, e.Y);

                    // if coordinates are turned on, show them.
                    if (showCoord)
                    {
                        // The label is only made visible when showCoord is on, but its text below
                        // is updated either way.
                        lblMainStatus.Visible = true;
                    }

                    // FindChartRect returns the pane whose chart area contains the pixel, or null
                    // when the cursor is over margins or titles. In that case the label is
                    // cleared.
                    GraphPane current = senderZGC.MasterPane.FindChartRect(pf);
                    if (current != null)
                    {
                        double xVal, yVal;
                        // The pixel is mapped back to axis values. The x value is an XDate number
                        // and is shown as a date and time, while y is rounded to two decimals, so
                        // 3.14159 shows as "3.14".
                        current.ReverseTransform(pf, out xVal, out yVal);
                        XDate x = new XDate(xVal);
                        DateTime dt = x.DateTime;
                        lblMainStatus.Text = "Value: " + yVal.ToString("f2") + "   Date-Time: " + dt.ToShortDateString() + " " + dt.ToLongTimeString();
                    }
                    else
                    {
                        lblMainStatus.Text = string.Empty;
                    }
                }
                catch (Exception)
                {
                    // do nothing
                }
            }
        }

        private void GenericZGC_MouseLeave(object sender, EventArgs e)
        {
            // The label is hidden when the cursor leaves a graph. The next mouse move over a graph
            // shows it again if showCoord is on.
            lblMainStatus.Visible = false;
        }

        // ALL, NONE, IND Channel Main Graph BUTTONS ...

        // [MAIN]: ALL
        private void MainGraphUC_AllClick(object sender, EventArgs e)
        {
            // Turns on every main channel. All 16 preference flags are set true, including missing
            // channels, but only present channels get the "_col" image.
            if (!backTrackTransfer)
            {
                for (int i = 0; i < 16; ++i)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlMainChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + "_col.png");

                        Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                    }

                    arrBoolPrefMainChannels[i] = true;

                }

                // The preferences are saved before regraphing, so the stored state matches what
                // the graph is about to show.
                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);

                // A second pass redraws all sixteen main buttons, including ones whose image did
                // not change.
                for (int i = 0; i < 16; ++i)
                {
                    Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                }

                // For connected data, CancelGraphingBWandWaitForExit is only called when
                // synchronizedWithDevice is true, because && short-circuits. If it succeeds, the
                // background worker is restarted. Otherwise UpdateGraphing runs directly. Both
                // paths set scaleMainYafterGraph and reprocessMinMax first, so whichever path
                // graphs will see them.
                if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                {
                    // callDataTransfer should be the only one canceling...
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        scaleMainYafterGraph = true;
                        reprocessMinMax = true;
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else
                    {
                        scaleMainYafterGraph = true;
                        reprocessMinMax = true;
                        UpdateGraphing(true);
                    }
                }
                else
                {
                    // connection type is from file driver
                    DownSampleToDisplayRange(mainGraphUC.zgcMain, true, true);
                }

                // Only the Y axis is reset when showing all channels. The None handler below
                // resets both axes.
                SetAxisToDefault(mainGraphUC.zgcMain.GraphPane.YAxis);

                RefreshAllGraphs();
            }
        }

        // [MAIN]: NONE
        private void MainGraphUC_NoneClick(object sender, EventArgs e)
        {
            // Mirror of the All handler: all 16 main preference flags go false, and present
            // channels get the plain image.
            if (!backTrackTransfer)
            {
                for (int i = 0; i < 16; ++i)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlMainChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + ".png");

                        Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                    }

                    arrBoolPrefMainChannels[i] = false;
                }

                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);

                for (int i = 0; i < 16; ++i)
                {
                    Helper.InvalidateAndRefreshControl(arrPnlMainChanRef[i]);
                }

                if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                {
                    // callDataTransfer should be the only one canceling...
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        scaleMainYafterGraph = true;
                        reprocessMinMax = true;
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else
                    {
                        scaleMainYafterGraph = true;
                        reprocessMinMax = true;
                        UpdateGraphing(true);
                    }
                }
                else
                {
                    // connection type is from file driver
                    DownSampleToDisplayRange(mainGraphUC.zgcMain, true, true);
                }

                // With no channels left on the main graph, both axes go back to their defaults
                // rather than keeping a range fitted to removed curves.
                SetAxisToDefault(mainGraphUC.zgcMain.GraphPane.XAxis);
                SetAxisToDefault(mainGraphUC.zgcMain.GraphPane.YAxis);

                RefreshAllGraphs();
            }
        }

        // [MAIN]: IND CH
        private void MainGraphUC_ChClick(object sender, EventArgs e)
        {
            // Toggles one main channel. The panel's Tag holds its 1-based channel number, so Tag 5
            // gives whichCh 4 and the image "input5".
            if (!backTrackTransfer)
            {
                Panel thisBttn = (Panel)sender;
                int whichCh = Convert.ToInt32(thisBttn.Tag) - 1;

                // The button image and the flag are flipped together, keeping "_col" tied to a
                // preference that is on.
                if (arrBoolPrefMainChannels[whichCh])
                {
                    thisBttn.BackgroundImage =
                        Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (whichCh + 1) + ".png");
                    arrBoolPrefMainChannels[whichCh] = false;
                }
                else
                {
                    thisBttn.BackgroundImage =
                        Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (whichCh + 1) + "_col.png");
                    arrBoolPrefMainChannels[whichCh] = true;
                }

                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);

                Helper.InvalidateAndRefreshControl(thisBttn);

                // Same regraph choice as the All and None handlers, with the same flags set before
                // either path runs.
                if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                {
                    // callDataTransfer should be the only one canceling...
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        scaleMainYafterGraph = true;
                        reprocessMinMax = true;
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else
                    {
                        scaleMainYafterGraph = true;
                        reprocessMinMax = true;
                        UpdateGraphing(true);
                    }
                }
                else
                {
                    // connection type is from file driver
                    DownSampleToDisplayRange(mainGraphUC.zgcMain, true, true);
                }

                SetAxisToDefault(mainGraphUC.zgcMain.GraphPane.YAxis);

                // Only the main graph is refreshed here, since this handler changes nothing in the
                // sub or distribution graphs.
                RefreshMainGraph();
            }
        }


        // SUB Channel Channel BUTTONS ...

        // [SUBS]: ALL
        private void ChGraphsUC_AllClick(object sender, EventArgs e)
        {
            // Turns on every sub channel, with the "_dwn" image for present ones and all 16 flags
            // set true.
            if (!backTrackTransfer)
            {
                // subGraphsLoaded is cleared before ShowAllPrefSubGraphs rebuilds the sub-graph
                // layout from the new preferences.
                subGraphsLoaded = false;

                for (int i = 0; i < 16; ++i)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlSubChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + "_dwn.png");

                        Helper.InvalidateAndRefreshControl(arrPnlSubChanRef[i]);
                    }

                    arrBoolPrefSubChannels[i] = true;

                }

                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);

                ShowAllPrefSubGraphs();

                // On the direct path, scaleSubsBothAxesAfterGraph is set before UpdateGraphing,
                // and the sub-graphs are then redrawn at once.
                if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                {
                    // callDataTransfer should be the only one canceling...
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else
                    {
                        scaleSubsBothAxesAfterGraph = true;
                        UpdateGraphing(true);
                        RefreshSubGraphs();
                    }
                }
                else
                {
                    // connection type is from file driver
                    foreach (ZedGraphControl zgc in listChannelZGCs)
                    {
                        DownSampleToDisplayRange(zgc, true, true);
                    }
                    RefreshSubGraphs();
                }
            }
        }

        // [SUBS]: NONE
        private void ChGraphsUC_NoneClick(object sender, EventArgs e)
        {
            // Mirror of the sub All handler: all 16 sub flags go false and the layout is rebuilt,
            // which leaves no sub-graphs for the preferred set.
            if (!backTrackTransfer)
            {
                subGraphsLoaded = false;

                for (int i = 0; i < 16; ++i)
                {
                    if (arrBoolActiveIM[i])
                    {
                        arrPnlSubChanRef[i].BackgroundImage =
                            Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (i + 1) + ".png");

                        Helper.InvalidateAndRefreshControl(arrPnlSubChanRef[i]);
                    }

                    arrBoolPrefSubChannels[i] = false;
                }

                DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);

                ShowAllPrefSubGraphs();

                // Unlike the All handler, neither path here sets scaleSubsBothAxesAfterGraph.
                if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                {
                    // callDataTransfer should be the only one canceling...
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else
                    {
                        UpdateGraphing(true);

                        RefreshSubGraphs();
                    }
                }
                else
                {
                    // connection type is from file driver
                    foreach (ZedGraphControl zgc in listChannelZGCs)
                    {
                        DownSampleToDisplayRange(zgc, true, true);
                    }
                    RefreshSubGraphs();
                }
            }
        }

        // [SUBS]: IND CH
        private void ChGraphsUC_ChClick(object sender, EventArgs e)
        {
            // Toggles one sub channel. The Tag holds the 1-based channel number, as on the main
            // buttons.
            if (!backTrackTransfer)
            {
                // The table stays hidden while a sub-graph is removed or the layout is rebuilt.
                chGraphsUC.tableLayoutPanelSubs.Visible = false;
                subGraphsLoaded = false;
                Panel thisBttn = (Panel)sender;
                int whichCh = Convert.ToInt32(thisBttn.Tag) - 1;

                // Turning a channel off only removes its existing graph. Turning one on rebuilds
                // the layout and regraphs, because the new graph needs data.
                if (arrBoolPrefSubChannels[whichCh])
                {
                    thisBttn.BackgroundImage =
                        Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (whichCh + 1) + ".png");
                    arrBoolPrefSubChannels[whichCh] = false;

                    DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);

                    // GetSubZGClistIndexFromChNum takes the 1-based number. It returns -1 when no
                    // sub-graph is shown for that channel, and the handler then returns after
                    // saving the preference and before the final refresh calls.
                    int graphIndex = GetSubZGClistIndexFromChNum(whichCh + 1);
                    if (graphIndex == -1)
                    {
                        return;
                    }

                    // Removing by list index keeps the other sub-graphs and their data as they
                    // are, so only a refresh is needed afterwards.
                    RemoveSubGraph(graphIndex);

                    RefreshSubGraphs();
                }
                else
                {
                    thisBttn.BackgroundImage =
                        Image.FromFile(Statix.appDir + Statix.filePath_Dataviewer + "input" + (whichCh + 1) + "_dwn.png");
                    arrBoolPrefSubChannels[whichCh] = true;

                    DBMethods.UpdatePrefUI(arrBoolPrefMainChannels, arrBoolPrefSubChannels);

                    ShowAllPrefSubGraphs();

                    // Turning a channel on follows the same regraph choice as the sub All handler.
                    if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                    {
                        // callDataTransfer should be the only one canceling...
                        if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                        {
                            bwGraphProcessing.RunWorkerAsync();
                        }
                        else
                        {
                            scaleSubsBothAxesAfterGraph = true;
                            UpdateGraphing(true);

                            RefreshSubGraphs();
                        }
                    }
                    else
                    {
                        // connection type is from file driver
                        foreach (ZedGraphControl zgc in listChannelZGCs)
                        {
                            DownSampleToDisplayRange(zgc, true, true);
                        }
                        RefreshSubGraphs();
                    }
                }

                // The button and the whole control are redrawn so the new image and the rebuilt
                // sub-graph layout show together.
                Helper.InvalidateAndRefreshControl(thisBttn);
                Helper.InvalidateAndRefreshControl(this);
            }
        }

        // DISTRIBUTION TALLY Channel BUTTONS ...

        private void DistGraphUC_ChClick(object sender, EventArgs e)
        {
            // Selects which channel the distribution tally graph shows. Clicks on the button
            // already selected are ignored, since that button is kept disabled, and all clicks are
            // ignored during backTrackTransfer.
            bool ignoreClick = (backTrackTransfer || ((Panel)sender).Enabled == false);

            if (!ignoreClick)
            {
                Panel thisBttn = (Panel)sender;

                // The Tag is the 1-based channel number and is compared with i + 1 below.
                int newTag = System.Convert.ToInt32(thisBttn.Tag);

                // The wait cursor stays until the distribution is recomputed and redrawn, then
                // goes back to the default.
                this.Cursor = Cursors.WaitCursor;

                // toggle ENABLE off and back ON
                for (int i = 0; i < 16; ++i)
                {
                    // Every other present channel is re-enabled and unpressed, so after this
                    // handler exactly the clicked channel is disabled and pressed.
                    if (arrBoolActiveIM[i] && (i + 1 != newTag))
                    {
                        arrPnlDistChanRef[i].Enabled = true;

                        arrPnlDistChanRef[i].BackgroundImage = Image.FromFile(Statix.appDir
                            + Statix.filePath_Dataviewer + "input" + (i + 1) + ".png");
                    }
                }

                // toggle DISABLE on button clicked on
                thisBttn.Enabled = false;

                thisBttn.BackgroundImage = Image.FromFile(Statix.appDir
                    + Statix.filePath_Dataviewer + "input" + newTag + "_dwn.png");

                for (int i = 0; i < 16; ++i)
                {
                    Helper.InvalidateAndRefreshControl(arrPnlDistChanRef[i]);
                }

                if (thisSourceDataClass.sourceType == WorkBench.UserControls.Configurator.DataViewer.Settings.SourceType.CONNECTED_CURRENT)
                {
                    // callDataTransfer should be the only one canceling...
                    if (synchronizedWithDevice && CancelGraphingBWandWaitForExit())
                    {
                        // reprocessDist and isDistBtnEvent are set before the worker restarts, so
                        // the worker recomputes the tally for the new channel.
                        reprocessDist = true;
                        isDistBtnEvent = true;
                        bwGraphProcessing.RunWorkerAsync();
                    }
                    else
                    {
                        // The same two flags are set before the tally in g_distTallyPPL is
                        // recomputed and UpdateGraphing runs on the direct path.
                        reprocessDist = true;
                        isDistBtnEvent = true;

                        List<double> temp = new List<double>();

                        double[] redoMinMax = new double[temp.Count];
                        for (int i = 0; i < temp.Count; ++i)
                        {
                            redoMinMax[i] = temp[i];
                        }
                        DistributionProcessing(ref g_distTallyPPL, redoMinMax);

                        UpdateGraphing(true);
                    }
                }
                else
                {
                    // For file data the old curves are cleared first, so the tally rebuilt by
                    // DistributionProcessing_DB is drawn on an empty pane. Both axes are then
                    // reset to fit it.
                    zgcDist.GraphPane.CurveList.Clear();
                    DistributionProcessing_DB(ref g_distTallyPPL);
                    graphDistribution(g_distTallyPPL);
                    SetAxisToDefault(zgcDist.GraphPane.XAxis);
                    SetAxisToDefault(zgcDist.GraphPane.YAxis);
                }

                // The distribution graph is redrawn on every path before the cursor is restored.
                RefreshDistGraph();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Matches ZedGraph's context-menu builder signature, so it can edit the menu before it is
        /// shown. It removes four default items by tag and appends a custom cursor-values toggle,
        /// divider items, and axis commands.
        /// </summary>
        public void MyContextMenuBuilder( ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState )
        {
            // We want to remove some items from the menu, and add
            // our own custom items...
            string[] tagsToRemove = new string[4] { "show_val", "set_default", "unzoom", "undo_all" };
            int i;
            // For each tag, the menu is searched and the first match removed. The break is needed
            // because removing from Items while the foreach is still running would break the
            // enumeration. A tag that is not in the menu leaves it unchanged.
            for (i = 0; i < tagsToRemove.Length; ++i)
            {
                foreach (ToolStripMenuItem tsmtemp in menuStrip.Items)
                {
                    string tag = (string)tsmtemp.Tag;
                    if (tag == tagsToRemove[i])
                    {
                        menuStrip.Items.Remove(tsmtemp);
                        break;
                    }
                }
            }

            // Dividers are plain menu items with dashed text, added next to the custom items they
            // separate.
            ToolStripMenuItem tsmiBlank0 = new ToolStripMenuItem();
            tsmiBlank0.Name = "blank0";
            tsmiBlank0.Tag = "blank0";
            tsmiBlank0.Text = "--------------------------------";
            menuStrip.Items.Add(tsmiBlank0);

            // SHOW VALUES!
            ToolStripMenuItem custMenuPane0 = new ToolStripMenuItem();
            custMenuPane0.Name = "showCursor";
            custMenuPane0.Tag = "Show Cursor Values";
            custMenuPane0.Text = "Show Cursor Values";
            custMenuPane0.Click += new EventHandler(showCursorValues_Click);
            menuStrip.Items.Add(custMenuPane0);

            // The check mark reflects showCoord at the time the menu is built, and
            // showCursorValues_Click flips it.
            custMenuPane0.Checked = showCoord;
            
            
            ToolStripMenuItem tsmiBlank1 = new ToolStripMenuItem();
            tsmiBlank1.Name = "blank1";
            tsmiBlank1.Tag = "blank1";
            tsmiBlank1.Text = "--------------------------------";

            // The remaining items are only created here. They are added at the end, after the
            // click handlers have been attached.
            ToolStripMenuItem custMenuPane1 = new ToolStripMenuItem();
            custMenuPane1.Name = "setX";
            custMenuPane1.Tag = "setX";
            custMenuPane1.Text = "Set Current Horizontal (x) Axis as 'Auto-Scroll' Range";

            

            ToolStripMenuItem tsmiBlank2 = new ToolStripMenuItem();
            tsmiBlank2.Name = "blank2";
            tsmiBlank2.Tag = "blank2";
            tsmiBlank2.Text = "--------------------------------";

            ToolStripMenuItem custMenuPane2 = new ToolStripMenuItem();
            custMenuPane2.Name = "fixY";
            custMenuPane2.Tag = "fixY";
            custMenuPane2.Text = "Fix Vertical (y) Axis range";



            ToolStripMenuItem tsmiBlank3 = new ToolStripMenuItem();
            tsmiBlank3.Name = "blank3";
            tsmiBlank3.Tag = "blank3";
            tsmiBlank3.Text = "--------------------------------";

            ToolStripMenuItem custMenuPane3 = new ToolStripMenuItem();
            custMenuPane3.Name = "scaleAllXOnce";
            custMenuPane3.Tag = "scaleAllXOnce";
            custMenuPane3.Text = "Scale Horizontal (x) Axis to Include All Data";

            ToolStripMenuItem custMenuPane4 = new ToolStripMenuItem();
            custMenuPane4.Name = "scaleAllYOnce";
            custMenuPane4.Tag = "scaleAllYOnce";
            custMenuPane4.Text = "Scale Vertical (y) Axis to Include All Data";

            ToolStripMenuItem custMenuPane5 = new ToolStripMenuItem();
            custMenuPane5.Name = "scaleAllOnce";
            custMenuPane5.Tag = "scaleAllOnce";
            custMenuPane5.Text = "Scale Both Axes to Include All Data";


            // Main Graph only
            if (control.Name == "zgcMain")
            {
                // Click handlers are attached only when the menu belongs to the control named
                // "zgcMain". On other graphs the same items appear but run no handler when
                // clicked.
                custMenuPane1.Click += new EventHandler(Main_SetX_Click);
                
                custMenuPane3.Click += new EventHandler(Main_ScaleAllXOnce_Click);
                custMenuPane4.Click += new EventHandler(Main_ScaleAllYOnce_Click);
                custMenuPane5.Click += new EventHandler(Main_ScaleAllOnce_Click);
            }

            // Items are appended in pairs of divider and command, so the custom section appears
            // below the remaining default items.
            menuStrip.Items.Add(tsmiBlank1);
            menuStrip.Items.Add(custMenuPane1);
            
            menuStrip.Items.Add(tsmiBlank2);
            menuStrip.Items.Add(custMenuPane2);

            menuStrip.Items.Add(tsmiBlank3);
            menuStrip.Items.Add(custMenuPane3);
            menuStrip.Items.Add(custMenuPane4);
            menuStrip.Items.Add(custMenuPane5);
        }

        /// <summary>
        /// Toggles showCoord and saves it as 1 for on or 0 for off. The status label picks up the
        /// change on the next mouse move over a graph.
        /// </summary>
        public void showCursorValues_Click(object sender, EventArgs e)
        {
            
            if (showCoord)
            {
                showCoord = false;
                DBMethods.WriteShowCursorToDB(0);
            }
            else
            {
                showCoord = true;
                DBMethods.WriteShowCursorToDB(1);
            }
        }
    }
}
