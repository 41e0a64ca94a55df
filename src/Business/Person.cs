/*
 * Keeps a single PersonDTO in data, built empty or from a caller's DTO; the class has no methods,
 * only the two constructors.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Person class
    /// </summary>
    public class Person : IEntity<PersonDTO>
    {
        #region Constructors
        public Person()
        {
            data = new PersonDTO();
        }
        public Person(PersonDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public PersonDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
