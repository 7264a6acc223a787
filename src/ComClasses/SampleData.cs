using System;
using System.Collections.Generic;

namespace WorkBench.ComClasses
{
    /// <summary>
    /// One record of the device's data log: trigger, time stamp and the channel values as text.
    /// </summary>
    class SampleData
    {
        public byte trigger;
        public int hundredthSecs;
        public DateTime timeStamp;
        public List<string> listVals = new List<string>();
    }
}
