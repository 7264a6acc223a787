/*
 * Holds process-wide settings and state in public static fields that any code can read and
 * overwrite: folders, image paths, branding values, per-meter arrays, logging switches and
 * data-source table names. Nothing is locked or loaded lazily, so readers see the defaults shown
 * here or whatever was written last.
 */
using System;
using System.IO;

namespace WorkBench
{
    static class Statix
    {
        public static bool isInternalVersion = false;

        public static string appDir = AppDomain.CurrentDomain.BaseDirectory;
        public static SoftwareType softwareType = SoftwareType.TOOLBOX;
        
        /// <summary>
        /// Built by plain concatenation with backslashes rather than Path.Combine, so it ends in a
        /// separator and uses Windows-style paths.
        /// </summary>
        public static string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ObmeZo\ToolBox\";
        
        /// <summary>
        /// Relative paths that each end in the platform separator, so a file name can be appended
        /// directly; on Windows, "Img\ToolBox\" plus the name.
        /// </summary>
        public static string filePath_ToolBox       = Path.Combine("Img", "ToolBox") + Path.DirectorySeparatorChar;
        public static string filePath_WorkBench     = Path.Combine("Img", "WorkBench") + Path.DirectorySeparatorChar;
        public static string filePath_Gen           = Path.Combine("Img", "Gen") + Path.DirectorySeparatorChar;
        public static string filePath_Branding      = Path.Combine("Img", "Branding") + Path.DirectorySeparatorChar;
        
        /// <summary>
        /// Static initializers run in textual order, so the base folders above must stay declared
        /// first; otherwise Path.Combine would receive null and throw.
        /// </summary>
        public static string filePath_GF40          = Path.Combine(filePath_ToolBox, "GF40") + Path.DirectorySeparatorChar;
        public static string filePath_P2P           = Path.Combine(filePath_ToolBox, "P2P") + Path.DirectorySeparatorChar;
        public static string filePath_RemoteIO      = Path.Combine(filePath_WorkBench, "RemIO") + Path.DirectorySeparatorChar;
        public static string filePath_Modem         = Path.Combine(filePath_WorkBench, "Modem") + Path.DirectorySeparatorChar;
        public static string filePath_Dataviewer    = Path.Combine(filePath_WorkBench, "DV") + Path.DirectorySeparatorChar;


        public static OEMcomp oemComp = OEMcomp.GALNETIX;
        public static string companyURL = "www.galnetix.example";
        public static string meterName = "IN-uP4";
        public static string softwareName = "uP Configure";

        
        public static int IMcount;
        /// <summary>
        /// Starts at -1, which no array index can take, so it signals that nothing has been
        /// assigned yet.
        /// </summary>
        public static int firstPresentIM = -1;
        /// <summary>
        /// These arrays are null until some code assigns them, so they must be set before they are
        /// indexed.
        /// </summary>
        public static int[] IMnumbers;
        public static int[] IMdecimals;
        public static bool[] presentIMs;
        public static MeterType meterType = MeterType.NULL;
        public static bool doLog = false;
        public static string logFile = "";

        public static bool graphProcCancelPending = false;
        public static bool bulkPPLprocessingDone = false;

        public static string devSerial = "";
        public static string devName = "";
        public static int logIntvInSec = 1;

        public static int firstPresentIMindex = -1;
        public static int firstPresentIMindex_withData = 0;

        public static string stSourceTableName = "";
        public static string stTempTableName = "tbSourceTemp";
        public static string stJulFromDB = "";
    }
}
