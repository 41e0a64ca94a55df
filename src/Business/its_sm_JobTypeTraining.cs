/*
 * Wraps an its_sm_JobTypeTrainingDTO in the IEntity contract, with no validation, save or delete
 * logic of its own; callers read and set data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// its_sm_JobTypeTraining class
    /// </summary>
	public class its_sm_JobTypeTraining : IEntity<its_sm_JobTypeTrainingDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public its_sm_JobTypeTraining()
        {
            data = new its_sm_JobTypeTrainingDTO();
        }
        public its_sm_JobTypeTraining(its_sm_JobTypeTrainingDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public its_sm_JobTypeTrainingDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
