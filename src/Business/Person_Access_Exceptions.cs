/*
 * Holds one Person_Access_ExceptionsDTO in data, the entity's only state; callers construct it
 * empty to fill in, or around an existing DTO, and reach all fields through data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Person_Access_Exceptions class
    /// </summary>
    public class Person_Access_Exceptions : IEntity<Person_Access_ExceptionsDTO>
    {
        #region Constructors
        public Person_Access_Exceptions()
        {
            data = new Person_Access_ExceptionsDTO();
        }
        public Person_Access_Exceptions(Person_Access_ExceptionsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Person_Access_ExceptionsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
