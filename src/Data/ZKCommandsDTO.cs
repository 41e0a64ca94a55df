/*
 * Represents one ZKCommands row: a device serial, a command id, the command text, a processed
 * marker, a command type and a creation time. The property names differ from the ZKC_ column
 * names, so the DataMapping strings are the only link to the table.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    #region ZKCommandsDTO
    [TableMapping("ZKCommands")]
    [Entity(typeof(ZKCommands))]
    public class ZKCommandsDTO : BaseKeyWrite<ZKCommandsDTO>, IZKCommandsDTO
    {
        [TableUniqueKey]
        [DataMapping("ZKC_ID", false)]
        public int ID { get; set; }
        [DataMapping("ZKC_SN")]
        public string SN { get; set; }
        [DataMapping("ZKC_CommandID")]
        public string CommandId { get; set; }
        [DataMapping("ZKC_Command")]
        public string Commands { get; set; }
        /// <summary>
        /// The column string is spelled "ZKC_Processsed" and must match the table exactly, so
        /// renaming the Processed property leaves the mapping intact but editing this string does
        /// not.
        /// </summary>
        [DataMapping("ZKC_Processsed")]
        public string Processed { get; set; }
        [DataMapping("ZKC_CommandType")]
        public string CommandType { get; set; }
        /// <summary>
        /// The initializer runs for every instance before either constructor's body, so DateTime
        /// holds the local time at construction until a loaded value replaces it.
        /// </summary>
        [DataMapping("ZKC_DateTime")]
        public DateTime DateTime { get; set; } = DateTime.Now;

        public ZKCommandsDTO()
            : base()
        {
        }

        /// <summary>
        /// The SN parameter shadows the property, which is why the assignment needs this.SN. ID
        /// stays 0 and Processed stays null.
        /// </summary>
        public ZKCommandsDTO(string SN,
            string commandId,
            string commands,
            string commandType
        ) : base()
        {
            this.SN = SN;
            this.CommandId = commandId;
            this.Commands = commands;
            this.CommandType = commandType;
        }
    }
    #endregion ZKCommandsDTO
}
