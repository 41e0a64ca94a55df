/*
 * Declares operations on Contractors keyed by clock number or badge id. They cover badge and raw
 * badge checks and lookups, access profile updates, a zone change by badge, contractor and
 * access-control checks, and processing of an access event.
 */
using System;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IContractorsRepository
    {
        void ChangeZoneByBadgeId(string badgeId, string zoneCode);

        bool CheckContractorsBadgeExists(int clockNo, string badgeId);

        bool CheckContractorsRawBadgeExists(int clockNo, string rawBadgeId);

        Contractors GetContractorFromBadgeId(string badgeId);

        void UpdateContractorsAccessProfile(int clockNo, string accessProfile);

        bool HasAccessControl(int clockNo);

        void UpdateContractorsChangeAccessProfileCode(string key, string code);

        bool CheckIsContractor(int clockNo);

        /// <summary>
        /// Takes the whole event in one call: terminal code, pin, badge id, zone, reader, reason,
        /// date and a single-character status.
        /// </summary>
        void ProcessContractorAccessEvent(string terminalCode, int pin, string badgeId, string zone, int reader, int reason, DateTime date, char status);

        Contractors GetContractorFromRawBadgeId(string badgeId);
    }
}
