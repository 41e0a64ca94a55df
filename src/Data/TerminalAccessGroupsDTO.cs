/*
 * Carries a terminal access group entry: a long id, a schedule code, an optional schedule link and
 * a door group number. The property names add an ACG_ prefix that the mapped columns lack. For
 * example, ACG_ALD_Id reads ALD_ID and ACG_PAS_Id reads PAE_PAS_Id. No TableMapping or unique key
 * is declared on this type.
 */
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data

{
    #region TerminalAccessGroupsDTO
    [Entity(typeof(TerminalAccessGroups))]
    public class TerminalAccessGroupsDTO : BaseKeyWrite<TerminalAccessGroupsDTO>, ITerminalAccessGroupsDTO
    {
        [DataMapping("ALD_ID")]
        public long ACG_ALD_Id { get; set; }
        [DataMapping("ALD_SCH_Code")]
        public string ACG_SCH_Code { get; set; }
        [DataMapping("PAE_PAS_Id")]
        public Nullable<int> ACG_PAS_Id { get; set; }
        [DataMapping("ALD_DoorGroup")]
        public int ACG_ALD_DoorGroup { get; set; }
    }
    #endregion TerminalAccessGroupsDTO

}
