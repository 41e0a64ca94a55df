/*
 * Maps one row of the Link_CMP2EXT table, keyed by a string CMP code and a string EXT code, and
 * carries extra data for the link: an email string, three nullable char flags, a non-nullable
 * Ami_Untick char and an integer email type. Unlike most link rows, the constructor seeds defaults
 * so a new object starts with known values before anything is loaded or assigned.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2EXT", null, null)]
    [Entity(typeof(Business.Link_CMP2EXT))]
    public class Link_CMP2EXTDTO : BaseObject<Link_CMP2EXTDTO>, ILink_CMP2EXTDTO
    {
        #region Constructors

        public Link_CMP2EXTDTO() : base()
        {
            // A plain char would otherwise start as '\0'; seeding 'Y' gives new rows a real flag
            // value.
            LC2EXT_Ami_Untick = 'Y';
            // Same as the int default, written out so the starting email type is explicit.
            LC2EXT_EmailType = 0;
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2EXT_CMP_Code",true)]
        public string LC2EXT_CMP_Code { get; set; }
        [TableUniqueKey()]
        [DataMapping("LC2EXT_EXT_Code",true)]
        public string LC2EXT_EXT_Code { get; set; }
        [DataMapping("LC2EXT_EXT_Email",true)]
        public string LC2EXT_EXT_Email { get; set; }
        /// <summary>
        /// Nullable, so an unset flag stays null and distinct from any character; unlike
        /// LC2EXT_Ami_Untick, these three flags get no constructor default.
        /// </summary>
        [DataMapping("LC2EXT_EXT_Authorise",true)]
        public char? LC2EXT_EXT_Authorise { get; set; }
        [DataMapping("LC2EXT_EXT_Raise",true)]
        public char? LC2EXT_EXT_Raise { get; set; }
        [DataMapping("LC2EXT_EXT_Critical",true)]
        public char? LC2EXT_EXT_Critical { get; set; }
        [DataMapping("LC2EXT_Ami_Untick",true)]
        public char LC2EXT_Ami_Untick { get; set; }
        [DataMapping("LC2EXT_EmailType",true)]
        public int LC2EXT_EmailType { get; set; }
        #endregion
    }
}
