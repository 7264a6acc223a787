using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace WorkBench.DataClasses
{
    //holds all general attributes of an Input Module.  These attributes are the intersection of the various
    //input module types.  Each IM type needs these general attributes, but the IM type may utilize these attributes
    //in different ways, or not utilize them at all.
    public class IMdataClass
    {
        /// <summary>
        /// Common settings shared by every input module type. Each field is filled in when the
        /// channel is read, and a type may ignore fields it does not use.
        /// </summary>
        public IMtype imType;                           //iterates through all valid types
        public bool hasBeenRead = false;                //indicates that this Sensor has been read in from the backplane so at least it has default values

        /// <summary>
        /// initIndex is 0-based and chNum is 1-based. Both stay at -1 until they are assigned, so
        /// -1 means not yet placed.
        /// </summary>
        public int initIndex = -1;                      //0 to 31, index location array where all the IMdata objects are initialized at startup
        public int chNum = -1;                          //1 to 32, Workbench read order and xml file order channel indicator.  Draws location of IMs downward from top right corner
        public string name = "";                        //the data collection header for the column associated with this input, and the Workbench label
        public string engUnits = "";                    //session units to which the reading is being scaled
        public SensorType sensorType = SensorType.NULL; //indicates what SensorType this channel has
        public SensorRange sensorRange = SensorRange.NULL; //the range of the currently selected SensorType
        public bool tempScaleIsCelcius;                 //Multi-Sensor Channel firmware requires the boolean to indicate what temperature scale
        public float scalar = 1f;                       //slope of engUnits vs volts function
        public int offset = 0;                          //y-intercept of engUnits vs volts function
        public float flowCountRate_Kfactor_RPM = 1f;    //existing variable stored for flowCount, flowRate, frequency and rpm
        public bool linTableActive;                     //is this a lin table active bool to save the IM firmware resources
        public ScaleOffsetType scaleOffsetType = ScaleOffsetType.NULL;          // scaleOffset -first two for lagacy installations, zeroSpan is new method
        public List<short> listLinTable = new List<short>(); // descriptive of the different linTableTypes, these are mutually exclusive
        public bool scaleOffsetConfigAltered = false;                           //flag to indicate that scale/offset isnt usable anymore
        /// <summary>
        /// The value is signed by the module itself, so a negative trim is stored as received.
        /// </summary>
        public short offsetTrim;                        //offset trim in millivolts, the input module signs the trim value, so store it that way too
        public short linFirst;                          //linearization before bridge cal
        public int decimalPlaces;                       //the whole number of 5 digits to be displayed with an implied placeholder
        public byte filterTime;                         //filter time constant units in seconds
        public short sensorError;                       //used for flow and other sensor reading errors
        public bool limitOutChecked;                    //limit0ut impelementation is here
        public short limitOutMin;
        public short limitOutMax;
        public ushort mainsV;                           //Zener Barrier mains voltage via Modbus
        public bool enableRounding_GF40 = false;        //rounding flag for 40 or 64 point cals

        //Zero Point and Span Point variables
        public int zeroPt1_In;
        public int zeroPt1_Out;
        public int spanPt2_In;
        public int spanPt2_Out;

        //Flow Rate variables -----------------------
        //this user selectable flowRate input takes us from a 21 or so bit unit down to a 14 bit unit.
        //The title will reflect the selected time base on this input, but unfortunately the unit 
        //is under one index located in a giant array of all possible combinations.  For this class,
        //we will parse out that index into two.  4 Volume Units and 3 Time base units.  No room for
        //combinations on the volume front.
        public ushort flowRate_outputUnits;
        
        //Default Constructor
        public IMdataClass() { }

        //List the index location of the IM at machine startup
        public IMdataClass(int chanNum)
        {
            this.chNum = chanNum;
        }

        //Copy Constructor
        public IMdataClass(IMdataClass imData)
        {
            // hasBeenRead and scaleOffsetConfigAltered are not assigned here, so a
            // copy starts with their field defaults: false and false.
            this.imType = imData.imType;
            this.chNum = imData.chNum;
            this.name = imData.name;
            this.engUnits = imData.engUnits;
            this.initIndex = imData.initIndex;
            this.sensorType = imData.sensorType;
            this.sensorRange = imData.sensorRange;
            this.tempScaleIsCelcius = imData.tempScaleIsCelcius;
            this.linTableActive = imData.linTableActive;
            this.listLinTable = new List<short>(imData.listLinTable);
            this.offsetTrim = imData.offsetTrim;
            this.linFirst = imData.linFirst;
            this.decimalPlaces = imData.decimalPlaces;
            this.filterTime = imData.filterTime;
            this.sensorError = imData.sensorError;
            this.limitOutChecked = imData.limitOutChecked;
            this.limitOutMin = imData.limitOutMin;
            this.limitOutMax = imData.limitOutMax;
            this.mainsV = imData.mainsV;
            this.scalar = imData.scalar;
            this.offset = imData.offset;
            this.zeroPt1_In = imData.zeroPt1_In;
            this.zeroPt1_Out = imData.zeroPt1_Out;
            this.spanPt2_In = imData.spanPt2_In;
            this.spanPt2_Out = imData.spanPt2_Out;
            this.flowCountRate_Kfactor_RPM = imData.flowCountRate_Kfactor_RPM;
            this.flowRate_outputUnits = imData.flowRate_outputUnits;
            this.scaleOffsetType = imData.scaleOffsetType;
            this.enableRounding_GF40 = imData.enableRounding_GF40;
        }

        //this function take the flowRate_outputUnits unsigned short and parses out what the corresponding string is.
        public bool GetFlowRate_outputUnitsString(ref string stUnits)
        {
            // The order of both arrays defines the code. Reordering either one changes the label
            // produced by every code already stored.
            string[] volumeUnits = { "mL", "L", "gal", "cubic" };
            string[] timeBases = { "second", "minute", "hour" };
            int index;
            string volume, timeBase;
            // The low part (remainder by 3) selects the time base and the quotient selects the
            // volume. For example, code 7 gives index 1, and (7 - 1) / 3 = 2 gives "gal/minute".
            index = flowRate_outputUnits % 3;
            // A code of 12 or more indexes past the volume array and throws
            // IndexOutOfRangeException instead of returning false.
            volume = volumeUnits[(flowRate_outputUnits - index) / 3];
            timeBase = timeBases[index];
            stUnits = volume + "/" + timeBase;
            // The method returns true for every code it can index, so the result does not signal
            // an unknown code.
            return true;
        }

        /// <summary>
        /// Chooses the input decimal places from the sensor type and range. It sets dpIn to the
        /// chosen value and returns true, or leaves dpIn at -1 and returns false when the
        /// combination is not listed here.
        /// </summary>
        public bool GetScalingDPinputFromSensorConfig(ref int dpIn)
        {
            // -1 marks that no value was chosen, and the check at the end relies on it.
            dpIn = -1;

            switch (sensorType)
            {
                // mA inputs use 3 decimal places whatever range is selected.
                case SensorType.mA:
                    dpIn = 3;
                    break;
                case SensorType.V:
                    switch (sensorRange)
                    {
                        // The 0 to 1 V range uses 4 decimal places. The wider ranges use fewer,
                        // and the 300 V and 200 mV ranges use 2.
                        case SensorRange.V_0to1:
                            dpIn = 4;
                            break;
                        case SensorRange.V_0to10:
                            dpIn = 3;
                            break;
                        case SensorRange.V_0to10_flowRate:
                            dpIn = 3;
                            break;
                        case SensorRange.V_neg10to10_DC:
                            dpIn = 3;
                            break;
                        case SensorRange.V_neg10to30_DC:
                            dpIn = 3;
                            break;
                        case SensorRange.V_0to18:
                            dpIn = 3;
                            break;
                        case SensorRange.mV_0to200:
                            dpIn = 2;
                            break;
                        case SensorRange.V_300_DC:
                            dpIn = 2;
                            break;
                        // A voltage range not listed here leaves dpIn at -1, so the method returns
                        // false.
                        default:
                            break;
                    }
                    break;
                case SensorType.PULSE:
                    // Every pulse input uses 1 decimal place, whatever range is selected.
                    dpIn = 1;
                    break;
                case SensorType.POT:
                    switch (sensorRange)
                    {
                        case SensorRange.POT_0to1:
                            dpIn = 4;
                            break;
                        case SensorRange.POT_0to18:
                            dpIn = 3;
                            break;
                        case SensorRange.POT_MODE_1:
                            dpIn = 3;
                            break;
                        case SensorRange.POT_MODE_2:
                            dpIn = 3;
                            break;
                        case SensorRange.POT_MODE_3:
                            dpIn = 3;
                            break;
                        default:
                            break;
                    }
                    break;
                case SensorType.Atten:
                    switch (sensorRange)
                    {
                        case SensorRange.Atten_2dp:
                            dpIn = 2;
                            break;
                        case SensorRange.Atten_1dp:
                            dpIn = 1;
                            break;
                        default:
                            break;
                    }
                    break;
                // Sensor types with no case here, such as temperature, return false at once with
                // dpIn still -1.
                default:
                    return false;
            }

            // This catches the inner range switches that fall through to their default case
            // without setting a value.
            if (dpIn == -1)
                return false;
            else
                return true;
        }
    }  //end IMdataClass
}
