/*
 * Pairs a named template with an expression string, with no behaviour.
 */
using System.Runtime.CompilerServices;
using ClientSocketGUI.Properties;
using Microsoft.VisualBasic.ApplicationServices;

namespace ClientSocketGUI.Model
{
    public class WarepTemplate
    {
        public string Expression { get; set; }
        public string Name { get; set; }


        
    }

   
}
