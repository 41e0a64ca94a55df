/*
 * Looks up, saves and deletes movement reasons, each pairing a code with a description in
 * Movement_Reason. Description searches and code lookups run parameterised SQL through DataLayer.
 * Id lookups, saves and deletes go through the MovementReason business object. Lookups that find
 * nothing return fallback strings instead of null. The single instance is created lazily under a
 * lock and can be replaced through the setter.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class MovementReasonRepository : IMovementReasonRepository
    {
        private static volatile IMovementReasonRepository instance;
        private static object syncRoot = new object();

        /// <summary>
        /// Public static description texts that are not readonly, so any caller can read or
        /// reassign them.
        /// </summary>
        public static string TrainingExpiredDescription = "Expired training";
        public static string TrainingMissingDescription = "Missing/incomplete training";

        private MovementReasonRepository() { }

        /// <summary>
        /// Double-checked creation under syncRoot, so concurrent first calls build a single
        /// instance.
        /// </summary>
        public static IMovementReasonRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) instance = new MovementReasonRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public List<MovementReason> GetMovementsContainingDescription(string partDesc)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            // A null argument becomes an empty string, making the pattern '%%', which matches
            // every non-null description.
            dataParams.Add(new DataParameter("partDesc", partDesc ?? "", DataParameter.ParamDirection.Input));
            string query = "SELECT MVR_ID, MVR_Code, MVR_Description FROM Movement_Reason WHERE MVR_Description LIKE '%' + @partDesc + '%'";
            return (List<MovementReason>)DataLayer.GetDataLayer.GetObjectListFromSQL<MovementReasonDTO>(null, query, null, dataParams.ToArray()).Wrap();
        }

        public string GetDescriptionMatchingCode(string code)
        {
            string temp = "where MVR_Code = @Code";
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("Code", code, DataParameter.ParamDirection.Input));

            var result = DataLayer.GetDataLayer.GetObject<MovementReasonDTO>(null, null, null, temp, null, dataParams.ToArray());

            // No row for the code gives an empty string rather than null.
            if (result != null)
            {
                return result.MVR_Description;
            }
            else
            {
                return "";
            }
        }

        public string GetDescriptionMatchingId(int id)
        {
            MovementReason move = new MovementReason(id);

            // An id whose record has no data yields an empty description.
            if (move == null || move.data == null)
            {
                return "";
            }
            else
            {
                return move.data.MVR_Description;
            }
        }

        public string GetCodeMatchingId(int id)
        {
            MovementReason move = new MovementReason(id);

            // An id whose record has no data yields "-1" instead of a code.
            if (move == null || move.data == null)
            {
                return "-1";
            }
            else
            {
                return move.data.MVR_Code;
            }
        }

        /// <summary>
        /// Fills a new DTO with all three values, the id included, and persists it through
        /// SaveRecord.
        /// </summary>
        public void AddUpdateMovementReason(int id, string code, string description)
        {
            MovementReason move = new MovementReason();
            MovementReasonDTO dto = new MovementReasonDTO();
            dto.MVR_ID = id;
            dto.MVR_Code = code;
            dto.MVR_Description = description;
            move.data = dto;

            move.SaveRecord();
        }

        public void DeleteMovementReason(int id)
        {
            // Loads the record by id first, then asks the business object to delete it.
            MovementReason move = new MovementReason(id);
            move.DeleteRecord();
        }
    }
}
