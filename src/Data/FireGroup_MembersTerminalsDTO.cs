/*
 * Carries one row that pairs a fire-group member record with its terminal record, tagging each
 * property with the table it belongs to and marking it to be written back. Columns come from two
 * tables, FireGroup_Members and Terminals, while the class-level mapping names only
 * FireGroup_Members. The class extends FireGroup_MembersDTO and implements both member interfaces.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("FireGroup_Members", null, null)]
    [Entity(typeof(FireGroup_MembersTerminals))]
    public class FireGroup_MembersTerminalsDTO : FireGroup_MembersDTO, IFireGroup_MembersDTO, IFireGroup_MembersTerminalsDTO
    {
        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Members")]
        public int FGM_FGD_Id { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Members")]
        public int FGM_TER_Key { get; set; }

        /// <summary>
        /// Nullable char: a null column leaves no value here, which is different from any stored
        /// flag character. FGM_Trigger_Reports below works the same way.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Members")]
        public char? FGM_Trigger_Doors { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Members")]
        public char? FGM_Trigger_Reports { get; set; }

        /// <summary>
        /// From here down, every property is tagged with the Terminals table rather than the
        /// class-level table, yet each is still marked WriteToDatabase = true.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "Terminals")]
        public string TER_Code { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Terminals")]
        public string TER_Description { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Terminals")]
        public char? TER_FireTrigger { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Terminals")]
        public int TER_Key { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Terminals")]
        public string TER_Make_Type { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Terminals")]
        public string TER_ZON_Code1 { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Terminals")]
        public string TER_ZON_Code2 { get; set; }
        
    }
}
