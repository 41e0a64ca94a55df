/*
 * Declares MovementReason access: search by part of a description, map a code or int id to its
 * description or code, add or update a reason by id, and delete by id.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IMovementReasonRepository
    {
        List<MovementReason> GetMovementsContainingDescription(string partDesc);
        string GetDescriptionMatchingCode(string code);
        string GetDescriptionMatchingId(int id);
        string GetCodeMatchingId(int id);
        void AddUpdateMovementReason(int id, string code, string description);
        void DeleteMovementReason(int id);
    }
}
