using System.IO;
using WorkBench.DataClasses;

namespace WorkBench.HTML
{
    /// <summary>
    /// Names of the help pages shown beside the pages, and the ids of their sections.
    /// </summary>
    static class HTMLhelper
    {
        public static string urlDir = new System.Uri(Path.Combine(Statix.appDir, "HTML") + Path.DirectorySeparatorChar).AbsoluteUri;

        public static string urlInput_GF40 = "input_GF40.html";
        public static string urlInput_P2P = "input_P2P.html";
        public static string urlDisplay = "display.html";
        public static string urlScaling = "scaling.html";
        public static string urlOutput = "output.html";
        public static string urlTotalizers = "totalizers.html";
        public static string urlModem = "modem.html";
        public static string urlRemoteIO = "remoteio.html";
        public static string urlPlugins = "plugins.html";

        public static string id_Modem = "plugin-modem";
        public static string id_RemoteIOControl = "plugin-remoteio-control";
        public static string id_RemoteIOField = "plugin-remoteio-field";

        public static string id_App1 = "remoteio-app1";
        public static string id_App2 = "remoteio-app2";
        public static string id_App3 = "remoteio-app3";
        public static string id_App4 = "remoteio-app4";
        public static string id_WiredRS485 = "link-wired-rs485";
        public static string id_CloudLAN = "link-cloud-lan";
        public static string id_WirelessLAN = "link-wireless-lan";

        /// <summary>
        /// Finds the input block id of the help page for a sensor; the wiring picks the numbered
        /// transmitter variants and the excitation variants. False when the input has no block.
        /// </summary>
        public static bool GetInputIdFromSensorInfo(SensorType sensorType, SensorRange sensorRange, WiringTypes wiringType, ref string id)
        {
            string wired = wiringType == WiringTypes._2wire ? "_2" : wiringType == WiringTypes._3wire ? "_3" : wiringType == WiringTypes._4wire ? "_4" : "";
            bool exc = wiringType == WiringTypes.NPN_EXC;
            switch (sensorType)
            {
                case SensorType.TC: id = InputHTMLids.tc; return true;
                case SensorType.RTD: id = InputHTMLids.rtd; return true;
                case SensorType.NTC: id = InputHTMLids.ntc; return true;
                case SensorType.mA:
                    id = wired == "_2" ? InputHTMLids.mA_2 : wired == "_3" ? InputHTMLids.mA_3 : wired == "_4" ? InputHTMLids.mA_4 : InputHTMLids.mA;
                    return true;
                case SensorType.V:
                    switch (sensorRange)
                    {
                        case SensorRange.mV_0to200: id = InputHTMLids._200mV; return true;
                        case SensorRange.V_0to1: id = InputHTMLids._1V; return true;
                        case SensorRange.V_0to10:
                        case SensorRange.V_0to10_flowRate:
                            id = wired == "_3" ? InputHTMLids._0to10V_3 : wired == "_4" ? InputHTMLids._0to10V_4 : InputHTMLids._0to10V;
                            return true;
                        case SensorRange.V_neg10to10_DC:
                            id = wired == "_3" ? InputHTMLids.neg10to10V_3 : wired == "_4" ? InputHTMLids.neg10to10V_4 : InputHTMLids.neg10to10V;
                            return true;
                        case SensorRange.V_neg10to30_DC: id = InputHTMLids.neg10to30V; return true;
                        case SensorRange.V_0to18: id = InputHTMLids._0to18V; return true;
                        case SensorRange.V_300_DC:
                        case SensorRange.V_300_AC: id = InputHTMLids._300VDC; return true;
                    }
                    return false;
                case SensorType.PULSE:
                    switch (sensorRange)
                    {
                        case SensorRange.CountFast: id = InputHTMLids.fastCtr; return true;
                        case SensorRange.CountDebounced: id = InputHTMLids.debouncedCtr; return true;
                        case SensorRange.FlowCount: id = InputHTMLids.flowCount; return true;
                        case SensorRange.FreqGen:
                        case SensorRange.MAINS_FREQ_GF40: id = exc ? InputHTMLids.freqGen_EXC : InputHTMLids.freqGen; return true;
                        case SensorRange.FlowRate: id = exc ? InputHTMLids.flowRate_EXC : InputHTMLids.flowRate; return true;
                        case SensorRange.RPM: id = exc ? InputHTMLids.rpm_exc : InputHTMLids.rpm; return true;
                    }
                    return false;
                case SensorType.POT: id = InputHTMLids.pot_ID; return true;
                case SensorType.Current:
                    id = (sensorRange == SensorRange.Current_420_100 || sensorRange == SensorRange.Current_420_150 || sensorRange == SensorRange.Current_420_200)
                        ? InputHTMLids.current_420 : InputHTMLids.current_010;
                    return true;
                case SensorType.Atten: id = InputHTMLids.atten; return true;
            }
            return false;
        }
    }
}
