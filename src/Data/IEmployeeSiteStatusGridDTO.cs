using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Employee site status grid data transfer object
    /// </summary>
    public interface IEmployeeSiteStatusGridDTO
    {
        /// <summary>
        /// Display-only pair of descriptions.
        /// </summary>
        String SIT_Description { get; set; }

        String SST_Description { get; set; }
    }
}
