/*
 * Declares ten custom date slots, ten custom number slots and ten custom string slots, plus an int
 * id and a string site code, all read-write. Dates are DateTime? and strings can be null, so every
 * custom slot may be left empty.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ISite_CustomDTO
    {
        DateTime? SCU_CustomDate1 { get; set; }

        /// <summary>
        /// Slot 10 of each group is listed after slot 1 because members are ordered alphabetically;
        /// the order has no effect on implementers.
        /// </summary>
        DateTime? SCU_CustomDate10 { get; set; }

        DateTime? SCU_CustomDate2 { get; set; }

        DateTime? SCU_CustomDate3 { get; set; }

        DateTime? SCU_CustomDate4 { get; set; }

        DateTime? SCU_CustomDate5 { get; set; }

        DateTime? SCU_CustomDate6 { get; set; }

        DateTime? SCU_CustomDate7 { get; set; }

        DateTime? SCU_CustomDate8 { get; set; }

        DateTime? SCU_CustomDate9 { get; set; }

        /// <summary>
        /// SCU_CustomNumber1 and SCU_CustomNumber2 are strings while numbers 3 to 10 are decimal?,
        /// so code treating all ten number slots alike must handle the first two separately.
        /// </summary>
        string SCU_CustomNumber1 { get; set; }

        decimal? SCU_CustomNumber10 { get; set; }

        string SCU_CustomNumber2 { get; set; }

        decimal? SCU_CustomNumber3 { get; set; }

        decimal? SCU_CustomNumber4 { get; set; }

        decimal? SCU_CustomNumber5 { get; set; }

        decimal? SCU_CustomNumber6 { get; set; }

        decimal? SCU_CustomNumber7 { get; set; }

        decimal? SCU_CustomNumber8 { get; set; }

        decimal? SCU_CustomNumber9 { get; set; }

        string SCU_CustomString1 { get; set; }

        string SCU_CustomString10 { get; set; }

        string SCU_CustomString2 { get; set; }

        string SCU_CustomString3 { get; set; }

        string SCU_CustomString4 { get; set; }

        string SCU_CustomString5 { get; set; }

        string SCU_CustomString6 { get; set; }

        string SCU_CustomString7 { get; set; }

        string SCU_CustomString8 { get; set; }

        string SCU_CustomString9 { get; set; }

        int SCU_Id { get; set; }

        string SCU_SIT_Code { get; set; }
    }
}
