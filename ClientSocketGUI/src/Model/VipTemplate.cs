/*
 * Names a template that pairs a match expression with a sound file path.
 */
using System.Runtime.CompilerServices;
using ClientSocketGUI.Properties;
using Microsoft.VisualBasic.ApplicationServices;

namespace ClientSocketGUI.Model
{
    public class VipTemplate
    {
        public string Expression { get; set; }
        public string Name { get; set; }
        public string SoundFilePath { get; set; }




    }


}
