using System;

namespace Meteo.Common.UnimasClient.Utils
{
    /// <summary>
    /// Display text of an enum member, shown instead of its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public string EnDisplayName { get; set; }
        public override string DisplayName => EnDisplayName;
        public EnDisplayNameAttribute(string name) => this.EnDisplayName = name;
    }
}
