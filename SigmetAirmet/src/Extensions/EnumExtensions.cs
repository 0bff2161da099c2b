/*
 * Sets a named property of any object, by reflection, to an enum value parsed from text; null or
 * empty text leaves the object untouched.
 */
using System;
using System.Reflection;

namespace SigmetAirmet.Extensions
{
    public static class EnumExtensions
    {
        public static void SetEnum<T>(this object currentObject, string propertyName, string str) where T : struct
        {
            if (string.IsNullOrEmpty(str)) return;
            // If parsing fails, result holds default(T) and is still assigned.
            Enum.TryParse(str, out T result);
            PropertyInfo property = currentObject.GetType().GetProperty(propertyName);
            try
            {
                if (property != null) property.SetValue(currentObject, result);
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
