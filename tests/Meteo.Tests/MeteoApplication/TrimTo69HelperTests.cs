using System;
using System.IO;
using System.Xml.Serialization;
using ClientSocketGUI.Model;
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
            MsgTemplate template;
            using (var file = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "adwrng_unkl.tpl")))
            {
                template = (MsgTemplate)new XmlSerializer(typeof(MsgTemplate)).Deserialize(file);
            }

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
