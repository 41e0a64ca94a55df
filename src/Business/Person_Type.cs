/*
 * Holds one Person_TypeDTO in data, created empty or taken from the caller, with no further
 * methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Person_Type class
    /// </summary>
    public class Person_Type : IEntity<Person_TypeDTO>
    {
        #region Constructors
        public Person_Type()
        {
            data = new Person_TypeDTO();
        }
        public Person_Type(Person_TypeDTO dto)
        {
            // Kept as given; null is not rejected.
            data = dto;
        }
        #endregion
        #region Properties
        public Person_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
