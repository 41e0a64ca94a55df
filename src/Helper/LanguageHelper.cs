// Most callers import only iTimeBusinessLayer.Helper, so the language namespace is made visible to all files.
global using iTimeLanguage;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace iTimeLanguage
{
    /// <summary>
    /// Translates the library's texts into the current language and raises the library's
    /// exceptions with the translated text.
    /// </summary>
    public static class LanguageHelper
    {
        // Translation tables by language name (as CultureInfo.Name), each looked up by the English text.
        private static readonly Dictionary<string, Dictionary<string, string>> translations =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private static readonly object syncRoot = new object();

        /// <summary>
        /// The language the texts are translated into; when null (the default), the current UI
        /// culture's name.
        /// </summary>
        public static string CurrentLanguage { get; set; }

        /// <summary>
        /// Set by the calling program: the translation table for a language, keyed by the text.
        /// </summary>
        public static void SetTranslations(string language, IDictionary<string, string> table)
        {
            lock (syncRoot)
            {
                translations[language ?? ""] = new Dictionary<string, string>(table);
            }
        }

        /// <summary>
        /// Returns the text in the current language, or the text itself when it has no translation.
        /// </summary>
        public static string Get(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            lock (syncRoot)
            {
                Dictionary<string, string> table;
                string translated;
                if (translations.TryGetValue(CurrentLanguage ?? CultureInfo.CurrentUICulture.Name, out table) && table.TryGetValue(text, out translated) && !string.IsNullOrEmpty(translated))
                    return translated;
            }
            return text;
        }

        /// <summary>
        /// Raises an ApplicationException with the translated text. The field the error is about,
        /// when given, travels in the exception's Source.
        /// </summary>
        public static void RaiseException(string text, string field = "")
        {
            ApplicationException ex = new ApplicationException(Get(text));
            if (!string.IsNullOrEmpty(field))
                ex.Source = field;
            throw ex;
        }

        /// <summary>
        /// Raises an OkCancelException with the translated text. The warning tag (e.g. "Ignore1")
        /// travels in the exception's Source, so that the caller can pass it back in its
        /// ignore-warnings list once the user accepts.
        /// </summary>
        public static void RaiseOkCancelException(string text, string warning = "")
        {
            OkCancelException ex = new OkCancelException(Get(text));
            if (!string.IsNullOrEmpty(warning))
                ex.Source = warning;
            throw ex;
        }
    }
}
