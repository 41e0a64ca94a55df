/*
 * Wraps a ShiftSetEmpCheckDTO so that it can be created empty, from an existing DTO, or loaded
 * through the data layer by an integer code.
 */
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSetEmpCheck : IEntity<ShiftSetEmpCheckDTO>
    {
        #region Constructors

        public ShiftSetEmpCheck()
        {
            this.data = new ShiftSetEmpCheckDTO();
        }

        public ShiftSetEmpCheck(ShiftSetEmpCheckDTO dto)
        {
            this.data = dto;
        }

        public ShiftSetEmpCheck(int code)
        {
            // Loads the DTO for the given code through the shared data layer.
            this.data = DataLayer.GetDataLayer.GetObject<ShiftSetEmpCheckDTO>(code);
        }

        /// <summary>
        /// Holds all of the entity's state. The constructors only decide where it comes from.
        /// </summary>
        public ShiftSetEmpCheckDTO data { get; set; }

        #endregion
    }
}
