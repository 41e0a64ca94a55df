/*
 * Wraps a UserPermissionsDTO, loading it by code through UserPermissionsDTO.GetInstance instead of
 * the data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class UserPermissions : IEntity<UserPermissionsDTO>
    {
        public UserPermissions()
        {
            this.data = new UserPermissionsDTO();
        }

        public UserPermissions(UserPermissionsDTO dto)
        {
            this.data = dto;
        }
        public UserPermissions(int code)
        {
            this.data = UserPermissionsDTO.GetInstance(code);
        }
        public UserPermissionsDTO data { get; set; }

        /// <summary>
        /// There are no checks, so any record reaches SaveRecord.
        /// </summary>
        public void Validate()
        {
        }

        /// <summary>
        /// Unlike the other entities, nothing is checked after Save.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }


        public void DeleteRecord()
        {
            this.data.Delete();
        }
    }
}
