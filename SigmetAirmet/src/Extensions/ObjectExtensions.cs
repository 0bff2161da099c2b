/*
 * Sets a named property of any object from text by reflection, converting the text to the
 * property's type unless asked not to; null or empty text changes nothing.
 */
using System;
using System.Reflection;

namespace SigmetAirmet.Extensions
{
    public static class ObjectExtensions
    {
        public static void SetProperty(this object currentObject, string propertyName, string value,
            bool withTypeConverting = true)
        {
            if (string.IsNullOrEmpty(value)) return;
            var prop = currentObject.GetType().GetProperty(propertyName);
            var typedValue = withTypeConverting ? Convert.ChangeType(value, prop.PropertyType) : value;
            prop.SetValue(currentObject, typedValue);
        }
    }
}
