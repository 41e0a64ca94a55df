/*
 * Maps one ZKCredentials row, linking a person id to a credential type, a value and a bio string,
 * with ZKCred_ID as the unique key. Each property is bound to its column by DataMapping, and the
 * constructor adds nothing.
 */
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    #region ZKCredentialsDTO
    [TableMapping("ZKCredentials")]
    [Entity(typeof(ZKCredentials))]
    public class ZKCredentialsDTO : BaseKeyWrite<ZKCredentialsDTO>, IZKCredentialsDTO
    {
        [TableUniqueKey]
        [DataMapping("ZKCred_ID", false)]
        public int ZKCred_ID { get; set; }
        [DataMapping("ZKCred_PersonID")]
        public int ZKCred_PersonID { get; set; }
        [DataMapping("ZKCred_Type")]
        public string ZKCred_Type { get; set; }
        [DataMapping("ZKCred_Value")]
        public string ZKCred_Value { get; set; }
        [DataMapping("ZKCred_Bio")]
        public string ZKCred_Bio { get; set; }
        /// <summary>
        /// Every new instance starts with the local time at construction, and this holds until a
        /// loaded or assigned value replaces it.
        /// </summary>
        [DataMapping("ZKCred_DateTime")]
        public DateTime ZKCred_DateTime { get; set; } = DateTime.Now;

        public ZKCredentialsDTO()
        {

        }
    }
    #endregion ZKCredentialsDTO
}
