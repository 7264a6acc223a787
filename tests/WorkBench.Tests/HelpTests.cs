using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WorkBench.DataClasses;
using WorkBench.HTML;
using Xunit;

namespace WorkBench.Tests
{
    public class HelpTests
    {
        /// <summary>
        /// The help pages ship beside the program where HTMLhelper points them, and hold every
        /// block the program shows, scrolls to or marks, and every script it calls.
        /// </summary>
        [Fact]
        public void HelpPagesHoldEveryIdAndScriptTheProgramNames()
        {
            Func<string, string> read = name => File.ReadAllText(new Uri(HTMLhelper.urlDir + name).LocalPath);
            string[] pages = typeof(HTMLhelper).GetFields().Where(f => f.Name.StartsWith("url") && f.Name != "urlDir").Select(f => read((string)f.GetValue(null))).ToArray();
            foreach (string page in pages)
                Assert.Contains("src=\"help.js\"", page);
            string scripts = read("help.js");
            foreach (string script in new[] { "ToggleDivVis", "ToggleDivSel", "UpdateImage", "mA_4to20_Click", "V_0to10_Click", "V_neg10to10_Click", "FreqGen_Click", "FlowRate_Click", "RPM_Click" })
                Assert.Contains("function " + script + "(", scripts);

            // The input block of every sensor and wiring, on both input pages.
            HashSet<string> inputIds = new HashSet<string>();
            string id = "";
            foreach (SensorType type in Enum.GetValues(typeof(SensorType)))
                foreach (SensorRange range in Enum.GetValues(typeof(SensorRange)))
                    foreach (WiringTypes wiring in Enum.GetValues(typeof(WiringTypes)))
                        if (HTMLhelper.GetInputIdFromSensorInfo(type, range, wiring, ref id))
                            inputIds.Add(id);
            foreach (string page in new[] { read(HTMLhelper.urlInput_GF40), read(HTMLhelper.urlInput_P2P) })
                foreach (string inputId in inputIds)
                    Assert.Contains("id=\"" + inputId + "\"", page);

            // Every other id the program names, on one of the pages.
            string all = string.Concat(pages);
            foreach (string name in typeof(InputHTMLids).GetFields().Concat(typeof(HTMLhelper).GetFields().Where(f => f.Name.StartsWith("id_"))).Select(f => (string)f.GetValue(null)))
                Assert.Contains("id=\"" + name + "\"", all);
        }
    }
}
