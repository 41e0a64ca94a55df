/*
 * Wraps a ShiftSwapRequestGeneralDTO as an entity that can start empty, take an existing DTO, or
 * load one from the data layer by its integer code. The data property holds whichever DTO was
 * chosen and can be replaced later.
 */
using static welrobex.Common.Data.DataLayer;

using iTimeBusinessLayer.Data.SelfService.ShiftSwap;



namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap

{

    public class ShiftSwapRequestGeneral : IEntity<ShiftSwapRequestGeneralDTO>

    {

        #region Constructors



        public ShiftSwapRequestGeneral()

        {

            this.data = new ShiftSwapRequestGeneralDTO();

        }



        public ShiftSwapRequestGeneral(ShiftSwapRequestGeneralDTO dto)

        {

            this.data = dto;

        }

        public ShiftSwapRequestGeneral(int code)

        {

            this.data = GetDataLayer.GetObject<ShiftSwapRequestGeneralDTO>(code);

        }



        #endregion

        #region Public Properties



        public ShiftSwapRequestGeneralDTO data { get; set; }



        #endregion

    }

}
