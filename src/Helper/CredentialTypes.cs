/*
 * Names credential kinds as string constants; being const, their values are copied into calling
 * assemblies at compile time, so changing one needs those callers rebuilt.
 */
namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// Credential types for clocking events
    /// </summary>
    public static class CredentialTypes
    {
        public const string Badge = "Badge";
        public const string Password = "Password";
        public const string ZKFinger = "ZKFinger";
        public const string ZKFace = "ZKFace";
        public const string ZKPhoto = "ZKPhoto";
    }
}
