/*
 * Maps the Group Cover table and links it to the GroupCover entity type, deriving from
 * BaseKeyWrite. Each row names a level and level code, a type, and a date range. It also holds
 * seven per-day counts and three char flags for allowing requests, allowing swaps and sending
 * swap-request emails. The constructor sets all seven day counts to 0.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business.SelfService;
    using iTimeBusinessLayer.IData;
    using iTimeBusinessLayer.Helper;

    [TableMapping("Group Cover")]
    [Entity(typeof(GroupCover))]
    public class GroupCoverDTO : BaseKeyWrite<GroupCoverDTO>, IGroupCoverDTO
    {
        /// <summary>
        /// GPC_Id is mapped with the same true argument as the other columns, and no property in
        /// this class has a TableUniqueKey attribute.
        /// </summary>
        [DataMapping("GPC_Id", true)]
        public int GPC_Id { get; set; }

        [DataMapping("GPC_Name", true)]
        public string GPC_Name { get; set; }

        [DataMapping("GPC_Level", true)]
        public string GPC_Level { get; set; }

        [DataMapping("GPC_Level_Code", true)]
        public string GPC_Level_Code { get; set; }

        [DataMapping("GPC_Type", true)]
        public char GPC_Type { get; set; }

        /// <summary>
        /// The from and to dates are non-nullable DateTime values, so an unset range reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMapping("GPC_DateFrom", true)]
        public DateTime GPC_DateFrom { get; set; }

        [DataMapping("GPC_DateTo", true)]
        public DateTime GPC_DateTo { get; set; }

        [DataMapping("GPC_Day1", true)]
        public int GPC_Day1 { get; set; }

        [DataMapping("GPC_Day2", true)]
        public int GPC_Day2 { get; set; }

        [DataMapping("GPC_Day3", true)]
        public int GPC_Day3 { get; set; }

        [DataMapping("GPC_Day4", true)]
        public int GPC_Day4 { get; set; }

        [DataMapping("GPC_Day5", true)]
        public int GPC_Day5 { get; set; }

        [DataMapping("GPC_Day6", true)]
        public int GPC_Day6 { get; set; }

        [DataMapping("GPC_Day7", true)]
        public int GPC_Day7 { get; set; }

        /// <summary>
        /// The three flags are non-nullable chars that the constructor does not set, so each holds
        /// '\0' until assigned.
        /// </summary>
        [DataMapping("GPC_AllowRequest", true)]
        public char GPC_AllowRequest { get; set; }

        [DataMapping("GPC_AllowSwap", true)]
        public char GPC_AllowSwap { get; set; }

        [DataMapping("GPC_Send_Swap_Request_Emails", true)]
        public char GPC_Send_Swap_Request_Emails { get; set; }

        public GroupCoverDTO()
        {
            // These assignments give each day the value that a C# int field already has by
            // default, so a new object reads 0 for every day.
            this.GPC_Day1 = 0;
            this.GPC_Day2 = 0;
            this.GPC_Day3 = 0;
            this.GPC_Day4 = 0;
            this.GPC_Day5 = 0;
            this.GPC_Day6 = 0;
            this.GPC_Day7 = 0;
        }
    }
}
