/*
 * Holds fixed register numbers as public static int fields, so other code can use them by name.
 * None is const or readonly, so any code can reassign one at run time and every later reader sees
 * the new value.
 */
using WorkBench;

namespace WorkBench
{
    class RegMap_GF40
    {
        public static int inputFirmware = 0x0F;		// 15

        public static int su1 = 72;
        public static int su3 = 76;
        public static int saveFlashInput = 74;
        public static int filterTime = 75;

        public static int sensorErr = 13;

        public static int outputMaxMin = 10;
    
        public static int cjcGain = 144;

        public static int linTable1st = 255;

        public static int scalingAux1st = 27;

        public static int rawValue = 9;
        public static int processedValue = 8;


        /// <summary>
        /// From here on the numbers are 1024 and above, unlike the small numbers before them;
        /// hwModules, listed last, is 1028 and falls between serial and saveFlashDispGen.
        /// </summary>
        public static int productID = 1024;
        public static int displayFirmware = 1025;
        public static int serial = 1026;

        public static int saveFlashDispGen = 1029;
            //Display Setup
        public static int displayMode = 1031;
        public static int displayStatus = 1032;
        public static int rawChar = 1034;
        public static int displayValue = 1036;
        public static int scale = 1038;
        public static int offset = 1040;
        public static int offsetTrim = 1041;
        public static int dp = 1042;
        public static int brightness = 1043;
        public static int setpoints = 1044;

        public static int output = 1064;

        public static int spIndAux = 1072;

        public static int hwModules = 1028;
    }
}
