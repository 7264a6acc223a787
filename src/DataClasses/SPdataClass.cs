/*
 * Plain mutable record of one setpoint channel: mode, control and alarm functions, on and off
 * values, data source, make and break delays, and option flags.
 */
using System;

using WorkBench.ComClasses;

namespace WorkBench.DataClasses
{
	public class SPdataClass
	{
		public int chNum;
		/// <summary>
		/// Unlike the DI record's name, this starts as null, so a new object has no name string at
		/// all.
		/// </summary>
		public string name;
		public SPmode spMode;
		public SPcontrolFunction spControlFunc;
		public SPalarmFunction spAlarmFunc;
		public int onValue;
		public int offValue;
		public bool hasBeenRead = false;
		public UInt16 dataSource;
		public bool alternation = false;
		public bool latching = false;
		public bool manualReset = false;
		public ushort makeDelay;
		public ushort breakDelay;
		public bool startupInhibit = false;
		public bool isOutside = false;
		public bool isBetween = false;

		public SPdataClass() { }

		/// <summary>
		/// Sets only the channel number, and every other field keeps its default.
		/// </summary>
		public SPdataClass(int pSPnum)
		{
			chNum = pSPnum;
		}

		/// <summary>
		/// Copies every setting except hasBeenRead, which the copy leaves false.
		/// </summary>
		public SPdataClass(SPdataClass spData)
		{
			chNum = spData.chNum;
			name = spData.name;
			spMode = spData.spMode;
			spControlFunc = spData.spControlFunc;
			spAlarmFunc = spData.spAlarmFunc;
			onValue = spData.onValue;
			offValue = spData.offValue;
			dataSource = spData.dataSource;
			makeDelay = spData.makeDelay;
			breakDelay = spData.breakDelay;
			alternation = spData.alternation;
			latching = spData.latching;
			manualReset = spData.manualReset;
			startupInhibit = spData.startupInhibit;
			isOutside = spData.isOutside;
			isBetween = spData.isBetween;
		}
	}
}
