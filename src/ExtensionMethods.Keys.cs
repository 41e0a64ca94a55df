using System;

namespace iTimeBusinessLayer
{
    static partial class ExtensionMethods
    {
        /// <summary>The setting key as stored in ADM_Key: an enum setting by its member's name.</summary>
        public static string HandleKey(this Enum key)
        {
            return key.ToString();
        }

        public static string HandleKey(this string key)
        {
            return key;
        }
    }
}
