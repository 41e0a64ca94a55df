using System;

namespace iTimeLanguage
{
    /// <summary>
    /// Translates the library's texts into the current language and raises the library's
    /// exceptions with the translated text.
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary>
        /// Returns the text in the current language. The library's texts are written in the one
        /// language it ships, so the text comes back as it is.
        /// </summary>
        public static string Get(string text)
        {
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
