/*
 * Keeps one RotasDTO in data, filled empty, from a given DTO, or loaded by its code through the
 * data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Rotas class
    /// </summary>
    public class Rotas : IEntity<RotasDTO>
    {
        #region Constructors
        public Rotas()
        {
            data = new RotasDTO();
        }
        public Rotas(RotasDTO dto)
        {
            data = dto;
        }
        public Rotas(string code)
        {
            // The code is the lookup key for GetObject, whose result is stored as returned.
            data = DataLayer.GetDataLayer.GetObject<RotasDTO>(code);
        }
        #endregion
        #region Properties
        public RotasDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
