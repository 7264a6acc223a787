using System.Linq;

namespace WorkBench.DataClasses
{
    /// <summary>Holds information about a sonic total</summary>
    public class TotDataClass
    {
        //properties
        public int chNum;
        /// <summary>
        /// Set by the reading code once values have come from the device; the copy constructor does
        /// not carry it, so a copy starts as unread.
        /// </summary>
        public bool hasBeenRead = false;
        public string name = "";
        public string engUnits = "";
        public short cutoff;
        public ushort inputSource;
        public int decimalPlaces;
        public bool rolloverEnabled;
        /// <summary>
        /// The -1 defaults on these index fields stand for no selection; the copy constructor
        /// carries them across unchanged.
        /// </summary>
        public int inputOf = -1;
        public int afterTimeIndex = -1;
        public int equalsOutputOf = -1;
        public int flowRateScaleIndex = -1;

        #region Construction

        /// <summary>Creates a new instance of the TotDataClass</summary>
        public TotDataClass() { }

        /// <summary>Creates a new instance of the TotDataClass</summary>
        public TotDataClass(int pTotNum)
        {
            chNum = pTotNum;
        }

        /// <summary>Creates a new instance of the TotDataClass from a given one.</summary>
        public TotDataClass(TotDataClass totDataClass)
        {
            // Every field but hasBeenRead is copied; a new field must be added here too or copies
            // will lose it.
            chNum = totDataClass.chNum;
            name = totDataClass.name;
            cutoff = totDataClass.cutoff;
            inputSource = totDataClass.inputSource;
            decimalPlaces = totDataClass.decimalPlaces;
            rolloverEnabled = totDataClass.rolloverEnabled;
            engUnits = totDataClass.engUnits;
            inputOf = totDataClass.inputOf;
            afterTimeIndex = totDataClass.afterTimeIndex;
            equalsOutputOf = totDataClass.equalsOutputOf;
            flowRateScaleIndex = totDataClass.flowRateScaleIndex;
        }
        #endregion
    }
}
