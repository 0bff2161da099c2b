/*
 * Declares two attributes. One is for fields and takes its display name from its own settable
 * property; the other is an empty marker.
 */
using System;
using AbstractParser.Enums;
using Meteo.Domain.Model;

namespace ClientSocketGUI.Extensions
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public string EnDisplayName { get; set; }
        public override string DisplayName => EnDisplayName;
        public EnDisplayNameAttribute(string name) => this.EnDisplayName = name;
    }

    public class NonDisplayedAttribute : System.Attribute
    {
    }
}
