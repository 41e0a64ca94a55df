namespace iTimeBusinessLayer.Helper
{
    /// <summary>
    /// Constants for ZK attendance log values
    /// </summary>
    public static class ZKAttLogFields
    {
        /// <summary>
        /// Zero-based positions of fields within one split attendance log line. For example, index
        /// 2 holds the status.
        /// </summary>
        public const int PIN = 0;
        public const int ClockDateTime = 1;
        public const int Status = 2;
        public const int Verify = 3;
        public const int WorkCode = 4;
    }
}
