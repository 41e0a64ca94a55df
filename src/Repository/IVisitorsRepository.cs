/*
 * Visitor operations keyed by badge id, raw badge id or clock number: lookups, badge checks, zone
 * and access profile changes, and access event processing.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface IVisitorsRepository
    {
        void ChangeZoneByBadgeId(string badgeId, string zoneCode);
        bool CheckVisitorsBadgeExists(int clockNo, string badgeId);
        bool CheckVisitorsRawBadgeExists(int clockNo, string rawBadgeId);
        Visitors GetVisitorFromBadgeId(string badgeId);
        void UpdateVisitorsAccessProfile(int clockNo, string accessProfile);
        bool HasAccessControl(int clockNo);
        void UpdateVisitorsChangeAccessProfileCode(string key, string code);
        bool CheckIsVisitor(int clockNo);
        /// <summary>
        /// Takes the full event detail: terminal code, pin, badge, zone, reader, reason, date and a
        /// char status.
        /// </summary>
        void ProcessVisitorAccessEvent(string terminalCode, int pin, string badgeId, string zone, int reader, int reason, DateTime date, char status);
        Visitors GetVisitorFromRawBadgeId(string badgeId);
    }
}
