/*
 * Maps a row of the Access Level Details table, with ALD_Code marked by TableUniqueKey. It also
 * offers a constructor that starts a row under a key passed in by the caller.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Access Level Details")]
    [Entity(typeof(AccessLevelDetails))]
    public class AccessLevelDetailsDTO : BaseObject<AccessLevelDetailsDTO>, IAccessLevelDetailsDTO
    {
        [TableUniqueKey]
        [DataMapping("ALD_Code")]
        public int ALD_Code { get; set; }
        
        [DataMapping("ALD_ACS_Code", true)]
        public string ALD_ACS_Code { get; set; }
        
        [DataMapping("ALD_TER_Code", true)]
        public string ALD_TER_Code { get; set; }
        
        [DataMapping("ALD_SCH_Code", true)]
        public string ALD_SCH_Code { get; set; }
        
        [DataMapping("ALD_ZON_Code", true)]
        public string ALD_ZON_Code { get; set; }
        
        [DataMapping("ALD_Id", true)]
        public int ALD_Id { get; set; }
        
        [DataMapping("ALD_Training", true)]
        public int ALD_Training { get; set; }
        
        public AccessLevelDetailsDTO()
        {
        }
        
        /// <summary>
        /// Chains to the empty constructor, then stores parentKey in ALD_ACS_Code, whose name
        /// matches the ACS_Code key of AccessLevelsDTO. The explicit zeros for ALD_Id and
        /// ALD_Training equal the int default.
        /// </summary>
        public AccessLevelDetailsDTO(string parentKey) : this()
        {
            ALD_ACS_Code = parentKey;
            ALD_Id = 0;
            ALD_Training = 0;
        }
    }
}
