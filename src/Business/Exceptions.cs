/*
 * Holds an ExceptionsDTO with no save or delete. It can load a DTO by id in two ways: through
 * BaseKeyWrite in the constructor, or through DataLayer.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class Exceptions : IEntity<ExceptionsDTO>
    {
        public ExceptionsDTO data { get; set; }

        public Exceptions()
        {
            data = new ExceptionsDTO();
        }
        public Exceptions(ExceptionsDTO dto)
        {
            data = dto;
        }

        public Exceptions(Int32 id)
        {
            // Goes through BaseKeyWrite rather than the DataLayer call that GetInstance below
            // uses.
            data = BaseKeyWrite<ExceptionsDTO>.GetInstance(id);
        }

        /// <summary>
        /// Returns the loaded DTO without storing it in data.
        /// </summary>
        public ExceptionsDTO GetInstance(Int32 id)
        {
            return DataLayer.GetDataLayer.GetObject<ExceptionsDTO>(id);
        }
     }
}
