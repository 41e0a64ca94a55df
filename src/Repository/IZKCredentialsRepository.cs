/*
 * ZK credential reads by terminal serial, terminal group, person, PIN or clock number, plus
 * existence checks, and assign and unassign by person or PIN. It also has per-serial command
 * builders for badge/password, finger, face and photo.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IZKCredentialsRepository
    {
        List<ZKCredentials> GetAllCredentialsByTerminal(string terminalSerial);
        List<ZKCredentials> GetZKCredentialsByTerGroup(string terminalGroup);
        ZKCredentials GetForPerson(string personId);
        bool CheckCredentialExistsForEnvironment(string type, string value);
        bool CheckCredentialExistsForPerson(string personId, string type);
        List<ZKCredentials> GetForPIN(string PIN);

        /// <summary>
        /// The person forms take a whole ZKCredentials item, while the PIN forms take PIN, type and
        /// value strings.
        /// </summary>
        bool AssignCredentialToPerson(ZKCredentials item);
        bool AssignCredentialToPIN(string PIN, string type, string value);

        bool UnassignCredentialFromPerson(ZKCredentials item);
        bool UnassignCredentialFromPIN(string PIN, string type);

        /// <summary>
        /// The ZKBio assign adds a key string beside the type and value.
        /// </summary>
        bool AssignZKBioCredentialToPIN(string pin, string type, string key, string value);
        bool UnassignZKBioCredentialFromPIN(string pin, string type);

        /// <summary>
        /// Each builder takes a serial, a credential list and a batchSize count, and returns a
        /// bool.
        /// </summary>
        bool BuildZKCommandsCredentialsBadgePassword(string SN, List<ZKCredentials> credentials, int batchSize);
        bool BuildZKCommandsCredentialsFinger(string SN, List<ZKCredentials> credentials, int batchSize);
        bool BuildZKCommandsCredentialsFace(string SN, List<ZKCredentials> credentials, int batchSize);
        bool BuildZKCommandsCredentialsPhoto(string SN, List<ZKCredentials> credentials, int batchSize);
        List<ZKCredentials> GetZKCredentialsByClockNumber(int ClockNumber); 
    }
}
