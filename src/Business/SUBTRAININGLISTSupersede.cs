/*
 * Wraps one SUBTRAININGLISTSupersedeDTO in data, built empty or around a given DTO; it has no
 * lookup by code and no save method.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SUBTRAININGLISTSupersede class
    /// </summary>
    public class SUBTRAININGLISTSupersede : IEntity<SUBTRAININGLISTSupersedeDTO>
    {
        #region Constructors
        public SUBTRAININGLISTSupersede()
        {
            data = new SUBTRAININGLISTSupersedeDTO();
        }
        public SUBTRAININGLISTSupersede(SUBTRAININGLISTSupersedeDTO dto)
        {
            // Stored as given, with no null check.
            data = dto;
        }
        #endregion
        #region Properties
        public SUBTRAININGLISTSupersedeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
