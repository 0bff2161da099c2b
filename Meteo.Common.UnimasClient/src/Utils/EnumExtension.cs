using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Meteo.Common.UnimasClient.Utils
{
    /// <summary>
    /// Lists enum members with their display texts.
    /// </summary>
    public static class EnumExtension
    {
        /// <summary>
        /// One item per member in declaration order. Text is the EnDisplayName text or the member name;
        /// Value is the boxed member.
        /// </summary>
        public static IEnumerable<EnumerationMember> GetDisplayedEnumerationMembers(Type enumType, bool sortByText)
        {
            var members = enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(x => new EnumerationMember
                {
                    Text = x.GetCustomAttribute<EnDisplayNameAttribute>()?.EnDisplayName ?? x.Name,
                    Value = x.GetValue(null)
                });
            return sortByText ? members.OrderBy(x => x.Text).ToList() : members.ToList();
        }
    }
}
