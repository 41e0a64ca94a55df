/*
 * Wraps one Person_Access_Exceptions_SchedulesDTO in data, built empty or from a DTO the caller
 * supplies; no code lookup or save method is defined here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Person_Access_Exceptions_Schedules class
    /// </summary>
    public class Person_Access_Exceptions_Schedules : IEntity<Person_Access_Exceptions_SchedulesDTO>
    {
        #region Constructors
        public Person_Access_Exceptions_Schedules()
        {
            data = new Person_Access_Exceptions_SchedulesDTO();
        }
        public Person_Access_Exceptions_Schedules(Person_Access_Exceptions_SchedulesDTO dto)
        {
            // The DTO is stored as passed, with no null check.
            data = dto;
        }
        #endregion
        #region Properties
        public Person_Access_Exceptions_SchedulesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
