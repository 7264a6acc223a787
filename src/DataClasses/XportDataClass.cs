/*
 * Plain holder for one set of network settings: IP state, address, gateway, subnet mask, master
 * flag and slave IP.
 */
using WorkBench.ComClasses;

namespace WorkBench.DataClasses
{
	public class XPortDataClass
	{
		public IPState ipState;
		public string ipAdd;
		public string defaultGateway;
		public string subnetmask;
		public bool isMaster;
		public string slaveIP = "";

		public XPortDataClass()
		{
		}
	}
}
