/*
 * Carries one Overtime_Group_ShiftDTO in data, replaceable through its public setter; constructors
 * fill it empty, from a DTO, or by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Overtime_Group_Shift class
    /// </summary>
    public class Overtime_Group_Shift : IEntity<Overtime_Group_ShiftDTO>
    {
        #region Constructors
        public Overtime_Group_Shift()
        {
            data = new Overtime_Group_ShiftDTO();
        }
        public Overtime_Group_Shift(Overtime_Group_ShiftDTO dto)
        {
            data = dto;
        }
        public Overtime_Group_Shift(string code)
        {
            // Loads by the code string through the data layer's generic GetObject for this DTO
            // type.
            data = DataLayer.GetDataLayer.GetObject<Overtime_Group_ShiftDTO>(code);
        }
        #endregion
        #region Properties
        public Overtime_Group_ShiftDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
