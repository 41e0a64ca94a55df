using iTimeBusinessLayer.Data.SelfService;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;
using System;

namespace iTimeBusinessLayer.Business.SelfService
{
    /// <summary>
    /// iTimeBusinessLayer.Business.SelfService.DataListMessage
    /// 
    /// Implements the IEntity for the DataListMessageDTO data object.
    /// This provides validation and data manipulation tasks.
    /// </summary>
    public class DataListMessage : IEntity<DataListMessageDTO>
    {
        // Constructors
        public DataListMessage()
        {
            data = new DataListMessageDTO();
        }

        /// <summary>
        /// Constructor where the data is already known or needs to be loaded before
        /// being used.
        /// </summary>
        /// <param name="dto">The Data itself</param>
        public DataListMessage(DataListMessageDTO dto)
        {
            data = dto;
        }

        public DataListMessageDTO data { get; set; }

        /// <summary>
        /// Reloads the message by its Id rather than saving this DTO, so only the read flag and
        /// read time change. An Id with no matching message is silently ignored.
        /// </summary>
        public void SetAsRead()
        {
            var message = SS_MessageRepository.Instance.GetInstance(data.SSM_Id);

            if (message != null)
            {
                message.data.SSM_Read = 'Y';
                // The read time is stored in UTC.
                message.data.SSM_Date_Read = DateTime.UtcNow;
                message.SaveRecord();
            }
        }
    }
}
