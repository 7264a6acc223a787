using WorkBench.ComClasses;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The Outputs page: the ZEN16 output module chosen on the side bar (the first one when none
    /// is chosen) and its Apply.
    /// </summary>
    public partial class MainUI
    {
        private OutputUC outputUC;
        /// <summary>
        /// The output module the Outputs page shows; 0 until one is chosen.
        /// </summary>
        private int selOutput = 0;
        /// <summary>
        /// The configuration the Field unit's decimal places were read with; after a new read the
        /// page reads them again.
        /// </summary>
        private ConfigDataContainer fieldDPsReadWith;

        private bool IsOutputModule(int chNum)
        {
            return gConfigData_Init.listIMdata.Exists(im => im.chNum == chNum && im.imType == IMtype.OUT_ISO);
        }

        private void ShowOutputsPage()
        {
            if (outputUC == null)
            {
                outputUC = new OutputUC();
                OutputUC.EnableApply += Page_EnableApply;
                Disposed += (s, e) => OutputUC.EnableApply -= Page_EnableApply;
            }
            if (!IsOutputModule(selOutput))
            {
                IMdataClass output = gConfigData_Init.listIMdata.Find(im => im.imType == IMtype.OUT_ISO);
                if (output == null)
                    return;
                selOutput = output.chNum;
            }
            if (fieldDPsReadWith != gConfigData_Init)
            {
                outputUC.fieldDPHaveBeenRead = false;
                fieldDPsReadWith = gConfigData_Init;
            }
            ShowPage(outputUC);
            if (!outputUC.LoadModule(selOutput))
                MyMessageBox.Show("Error reading output module " + selOutput, MyMessageBox.Icons.CROSS);
        }

        /// <summary>
        /// Saves the page's pending edit, then writes every edited module.
        /// </summary>
        private bool WriteOutputs()
        {
            if (outputUC.currentUIaltered)
                outputUC.SaveUIToDataClass();
            return Config_ReadWrites.WriteAlteredIOModules(ref gConfigData_Init, ref gConfigData_Alt);
        }
    }
}
