/*
 * Names one template together with an index string to replace and the value to put there.
 */
using System.Runtime.CompilerServices;
using ClientSocketGUI.Properties;
using Microsoft.VisualBasic.ApplicationServices;

namespace ClientSocketGUI.Model
{
    public class SigmetTemplate
    {
      
        public string Name { get; set; }
        public string ReplacedIndex { get; set; }
        public string ReplaceValue { get; set; }
        
    }

   
}
