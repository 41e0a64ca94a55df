/*
 * Wraps an AccessTrainingDTO as an IEntity business object, either a new DTO or one handed in by
 * the caller, and declares Validate, SaveRecord and DeleteRecord as its record operations.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class AccessTraining : IEntity<AccessTrainingDTO>
    {
        #region Constructors

        /// <summary>
        /// Starts with a new DTO so data is set before any method is called.
        /// </summary>
        public AccessTraining()
        {
            data = new AccessTrainingDTO();
        }

        public AccessTraining(AccessTrainingDTO dto)
        {
            data = dto;            
        }
        #endregion Constructors

        public AccessTrainingDTO data { get; set; }

        #region Business Methods
        public void Validate(string key)
        {          
        }

        public void SaveRecord(string key)
        {            
        }

        public void DeleteRecord()
        {
        }
        #endregion Business Methods
    }
}
