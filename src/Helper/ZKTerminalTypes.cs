/*
 * Terminal model names as string constants whose values match their identifiers exactly.
 */
namespace iTimeBusinessLayer.Helper
{
    public static class ZKTerminalTypes
    {
        public const string UFACE402 = "UFACE402";
        public const string ZPADPLUS = "ZPADPLUS";
        public const string S9223G = "S9223G";
        public const string VF380 = "VF380";
    }
}
