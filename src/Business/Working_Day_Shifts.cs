using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Entity Class For Working Day Shifts:
    /// Implements the IEntity for the Working_Day_ShiftsDTO data object.
    /// This provides validation and data manipulation tasks.
    /// </summary>
    public class Working_Day_Shifts : IEntity<Working_Day_ShiftsDTO>
    {
        // Constructors
        public Working_Day_Shifts()
        {
            data = new Working_Day_ShiftsDTO();
        }

        /// <summary>
        /// Constructor where the data is already known or needs to be loaded before
        /// being used.
        /// </summary>
        /// <param name="dto">The Data itself</param>
        public Working_Day_Shifts(Working_Day_ShiftsDTO dto)
        {
            data = dto;
        }

        public Working_Day_ShiftsDTO data
        {
            get;
            set;
        }

        public void Validate()
        {
            //No validation required at the moment.
        }

        /// <summary>
        /// Saves with no validation, because Validate has no rules.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
