using System.Collections.Generic;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// One device's whole configuration: the general settings, the hardware modules and the
    /// lists of input modules, set points, digital inputs and totalizers.
    /// </summary>
    public class ConfigDataContainer
    {
        public ConfigDataGen configDataGen = new ConfigDataGen();
        public GF40_HardwareModules gf40hwMods = new GF40_HardwareModules();
        public List<IMdataClass> listIMdata = new List<IMdataClass>();
        public List<SPdataClass> listSPdata = new List<SPdataClass>();
        public List<DIdataClass> listDIdata = new List<DIdataClass>();
        public List<TotDataClass> listTotData = new List<TotDataClass>();

        public ConfigDataContainer() { }

        /// <summary>
        /// Working copy to be edited: the general settings are copied into a new ConfigDataGen,
        /// the lists start empty and take an entry once the page editing it does.
        /// </summary>
        public ConfigDataContainer(ConfigDataContainer source)
        {
            ConfigDataContainer copy = this;
            DataClassHelper.CopyConfigData_Gen(source, ref copy);
            gf40hwMods = source.gf40hwMods;
        }

        /// <summary>
        /// Returns -1 when no module has that channel number.
        /// </summary>
        public int GetIMdataIndexUsingChanNum(int chNum)
        {
            return listIMdata.FindIndex(im => im.chNum == chNum);
        }

        public int GetSPdataIndexUsingSPnum(int spNum)
        {
            return listSPdata.FindIndex(sp => sp.chNum == spNum);
        }

        public int GetTotDataIndexUsingTotNum(int totNum)
        {
            return listTotData.FindIndex(tot => tot.chNum == totNum);
        }
    }
}
