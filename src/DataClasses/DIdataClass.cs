/*
 * Plain mutable record of one digital input channel's settings: name, units, scaling fields,
 * flow-rate factor, averaging, counter mode, decimal places and sensor type. Objects are filled
 * field by field, and the copy constructor gives a separate duplicate for editing.
 */
using WorkBench.ComClasses;

namespace WorkBench.DataClasses
{
	public class DIdataClass
	{
		public int chNum;
		public string name = "";
		public string engUnits = "";
		public bool hasBeenRead = false;
		public bool scaleOffsetConfigAltered = false;
		public ScaleOffsetType scaleOffsetType;
		public float scalar;
		public int offset;
		public int zeroPt1_In;
		public int zeroPt1_Out;
		public int spanPt2_In;
		public int spanPt2_Out;

		/// <summary>
		/// Defaults to 1, not 0, so a freshly created object already has a non-zero factor.
		/// </summary>
		public float flowCountRate_Kfactor_RPM = 1;
		public ushort flowRate_outputUnits;
		public byte aveSamples;
		public ushort aveWindow;
		public string counterMode;
		public int decimalPlaces;
		public SensorTypeDI sensorTypeDI;

		public DIdataClass() { }

		public DIdataClass(int pDInum)
		{
			chNum = pDInum;
		}

		/// <summary>
		/// Copies the settings fields but not hasBeenRead or scaleOffsetConfigAltered, so a copy
		/// starts with both flags false.
		/// </summary>
		public DIdataClass(DIdataClass diDataClass)
		{
			chNum = diDataClass.chNum;
			name = diDataClass.name;
			engUnits = diDataClass.engUnits;
			aveSamples = diDataClass.aveSamples;
			aveWindow = diDataClass.aveWindow;
			counterMode = diDataClass.counterMode;
			decimalPlaces = diDataClass.decimalPlaces;
			sensorTypeDI = diDataClass.sensorTypeDI;
			scaleOffsetType = diDataClass.scaleOffsetType;
			scalar = diDataClass.scalar;
			offset = diDataClass.offset;
			zeroPt1_In = diDataClass.zeroPt1_In;
			zeroPt1_Out = diDataClass.zeroPt1_Out;
			spanPt2_In = diDataClass.spanPt2_In;
			spanPt2_Out = diDataClass.spanPt2_Out;

			flowCountRate_Kfactor_RPM = diDataClass.flowCountRate_Kfactor_RPM;
			flowRate_outputUnits = diDataClass.flowRate_outputUnits;
		}
	}
}
