using System;
using System.IO;
using System.Text;
using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;
using Meteo.Application.Utils;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Meteo.Tests.MeteoApplication
{
    /// <summary>
    /// The "Строки по 69 символов" rewrite the editor and the send run on a message's text.
    /// </summary>
    [TestClass]
    public class TrimTo69HelperTests
    {
        [TestMethod]
        public void AerodromeWarningTypedAfterTheShippedTemplateKeepsItsThreeLines()
        {
            // Read as the program reads its templates (MainWindow.LoadMessageTemplates).
            var template = XmlSerializeHelper.Deserialize<MsgTemplate>(
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "adwrng_unkl.tpl"), Encoding.Unicode));

            var text = template.Template.Replace("______", "141200") + "SFC WSPD 15MPS MAX22 FCST NC";

            Assert.AreEqual(text, TrimTo69Helper.RemoveTransfersAndTrimTo69(text).TrimEnd('\n'));
        }

        [TestMethod]
        [Timeout(10000)]
        public void LineWithoutASpaceIsCutAt68()
        {
            var line = new string('A', 75);

            Assert.AreEqual(new string('A', 68) + "\n" + new string('A', 7), TrimTo69Helper.TrimTo69(line));
        }
    }
}
