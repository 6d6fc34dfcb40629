using System;
using System.Reflection;

namespace ZENMETOR.Util.Models.CSharp
{
    /// <summary>
    /// Names the LANGUAGE row (its ID) whose text stands for an enum member (clsConfig.getmsg).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LanguageAttribute : Attribute
    {
        public LanguageAttribute(string languageID)
        {
            LanguageID = languageID;
        }

        public string LanguageID { get; }
    }

    public static class EnumExtensions
    {
        /// <summary>The attribute of type T on the enum member, or null if it has none.</summary>
        public static T GetAttribute<T>(this System.Enum value) where T : Attribute
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field == null ? null : field.GetCustomAttribute<T>(false);
        }
    }
}
