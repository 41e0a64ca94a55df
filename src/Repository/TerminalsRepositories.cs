/*
 * Two singleton repositories sit over the shared data layer. Each runs filtered or raw SQL through
 * DataLayer.GetDataLayer with named parameters and turns the returned DTOs into business objects
 * with Wrap. The terminal cache repository hands out a stored JSON delta for a terminal and cache
 * type only once, then marks it delivered, and can delete cache rows by type. The credential
 * repository keeps badge, password and biometric rows keyed by a person's clock number (the PIN).
 * It also splits credential lists into batches, and each batch becomes one queued command for a
 * terminal serial in ZKCommandsRepository.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using Newtonsoft.Json;

namespace iTimeBusinessLayer.Repository {
    #region Terminals Cache 

    /// <summary>
    /// Process-wide singleton reached through Instance, holding no state of its own beyond the
    /// shared instance.
    /// </summary>
    public sealed class TerminalsCacheRepository : ITerminalsCacheRepository {
        /// <summary>
        /// volatile makes sure a thread that sees a non-null instance outside the lock also sees it
        /// fully built.
        /// </summary>
        private static volatile ITerminalsCacheRepository instance;
        private static object syncRoot = new System.Object();

        private TerminalsCacheRepository() {
        }

        public static ITerminalsCacheRepository Instance {
            get {

                // Double-checked locking: the first test skips the lock once the instance exists,
                // and the second test inside the lock stops two racing threads from each creating
                // one.
                if (instance == null) {
                    lock (syncRoot) {
                        if (instance == null)
                            instance = new TerminalsCacheRepository();
                    }
                }

                return instance;
            }

            // The setter replaces the shared instance for every later caller without taking the
            // lock, and assigning null makes the next read create a fresh repository.
            set {
                instance = value;
            }
        }

        public TerminalsCache FromId(int id) {
            // Loads the TerminalsCache DTO by primary key and wraps it; the cast assumes Wrap
            // returns a TerminalsCache for this DTO type.
            return (TerminalsCache) DataLayer.GetDataLayer.GetObject<TerminalsCacheDTO>(id).Wrap();
        }

        public TerminalsCache FromTerminalAndType(int terminalKey, char type) {
            DataParameter[] outParams = new DataParameter[] {
                new DataParameter("k", terminalKey, DataParameter.ParamDirection.Input),
                new DataParameter("t", type, DataParameter.ParamDirection.Input)
            };

            // Matches the single cache row for a terminal key and a one-character cache type.
            return (TerminalsCache) DataLayer.GetDataLayer.GetObject<TerminalsCacheDTO>(null, null, null, "WHERE TEC_TER_Key = @k AND TEC_Type = @t", null, outParams).Wrap();
        }

        public JArray FromTerminalAndTypeAsJArray(int terminalKey, char type) {

            DataParameter[] outParams = new DataParameter[] {
                new DataParameter("k", terminalKey, DataParameter.ParamDirection.Input),
                new DataParameter("t", type, DataParameter.ParamDirection.Input)
            };

            var res = (TerminalsCache) DataLayer.GetDataLayer.GetObject<TerminalsCacheDTO>(null, null, null, "WHERE TEC_TER_Key = @k AND TEC_Type = @t", null, outParams).Wrap();

            // No row, no data, or equal before and after hashes all mean nothing has changed since
            // the last handout, so an empty array is returned and nothing is written.
            if (res == null || res.data == null || res.data.TEC_HashAfter == res.data.TEC_HashBefore) {
                //we need to return no data
                return new JArray();
            } else {
                //we set hash before to hash after, and return json delta
                res.data.TEC_HashBefore = res.data.TEC_HashAfter;
                // The record is saved with the hashes equalised before the delta is parsed, so the
                // next call returns an empty array until TEC_HashAfter changes again. The save has
                // already happened if parsing throws.
                res.SaveRecord();
                return JArray.Parse(res.data.TEC_JsonDelta);
            }
        }

        /// <summary>
        /// Deletes the cache row for each listed type on one terminal; a null or empty list does
        /// nothing.
        /// </summary>
        public void ClearCacheForTerminal(int terminalKey, List<String> resetTypes) {
            if (resetTypes != null) {
                if (resetTypes.Count > 0) {
                    foreach (var item in resetTypes) {
                        try {
                            // Each type is trimmed before lookup, so " A " and "A" address the
                            // same row, and a type with no row is skipped without error.
                            var tc = new TerminalsCache(terminalKey, item.Trim());
                            if (tc.data != null) {
                                tc.DeleteRecord();
                            }
                        } catch (Exception ex) {
                            // The first failure stops the loop, so types later in the list are
                            // left untouched. The rethrown ApplicationException carries the
                            // terminal key and type but only the inner message, not the inner
                            // exception.
                            throw new ApplicationException($"Error deleting row in TerminalsCache for terminal key: {terminalKey} and type: {item}.  Message: {ex.Message}");
                        }
                    }
                }
            }

        }

    }

    #endregion


    #region ZKCredentials
    /// <summary>
    /// Singleton repository for ZK credential rows, using the same double-checked Instance pattern
    /// as the terminal cache repository.
    /// </summary>
    public sealed class ZKCredentialsRepository : IZKCredentialsRepository {
        private static volatile IZKCredentialsRepository instance;
        private static object syncRoot = new System.Object();

        private ZKCredentialsRepository() {
        }

        public static IZKCredentialsRepository Instance {
            get {

                if (instance == null) {
                    lock (syncRoot) {
                        if (instance == null)
                            instance = new ZKCredentialsRepository();
                    }
                }

                return instance;
            }

            set {
                instance = value;
            }
        }

        public bool CheckCredentialExistsForEnvironment(string type, string value) {
            return false;
        }

        public bool CheckCredentialExistsForPerson(string personId, string type) {
            return false;
        }

        public bool AssignCredentialToPerson(ZKCredentials item) {
            return false;
        }

        /// <summary>
        /// Updates the value of an existing Badge or Password row for a PIN. It never inserts, so
        /// it returns false when the PIN has no row of that type, as well as for blank input or any
        /// other type.
        /// </summary>
        public bool AssignCredentialToPIN(String PIN, string type, string value) {
            if (string.IsNullOrWhiteSpace(PIN) || string.IsNullOrWhiteSpace(type) || string.IsNullOrWhiteSpace(value))
                return false;

            if (type != "Badge" && type != "Password")
                return false;

            // Check if the credential already exists
            var existing = GetForPINType(PIN, type);
            if (existing != null) {
                // Type is rewritten with the value it was found by; only the value actually
                // changes.
                existing.data.ZKCred_Type = type;
                existing.data.ZKCred_Value = value;
                existing.data.Update();

                return true;
            }

            return false;
        }
        /// <summary>
        /// Stores a biometric template for an employee, keeping the template key in ZKCred_Value
        /// and the template text in ZKCred_Bio. It updates a matching row or inserts a new one and
        /// returns true, and returns false for blank input, an unlisted type, or a PIN that is not
        /// an employee.
        /// </summary>
        public bool AssignZKBioCredentialToPIN(string pin, string type, string key, string value) {
            if (string.IsNullOrWhiteSpace(type) || string.IsNullOrWhiteSpace(pin) || string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(value))
                return false;

            if (type != "ZKFinger" && type != "ZKFace" && type != "ZKPhoto")
                return false;

            // Check if the employee  already exists
            int convertedPIN = Int32.Parse(pin);
            if (EmployeesRepository.Instance.CheckIsEmployee(convertedPIN)) {
                // check if the credential already exists
                ZKCredentials zkc;
                // Finger rows are also matched on the key, so one person can hold several finger
                // templates with different keys. Face and photo rows are matched on type alone, so
                // there is one row per type, which is overwritten.
                if (type == "ZKFinger") {
                    zkc = GetForPINFingerType(pin, type, key);
                }
                else {
                    zkc = GetForPINType(pin, type);
                }

                if (zkc != null) {
                    zkc.data.ZKCred_Type = type;
                    zkc.data.ZKCred_Value = key;
                    zkc.data.ZKCred_Bio = value;
                    zkc.data.Update();
                    return true;
                }

                //credential does not exist
                ZKCredentials newZKCred = new ZKCredentials();
                // The new row's person id is the parsed PIN, so later lookups by PIN string and by
                // clock number find the same row.
                newZKCred.data.ZKCred_PersonID = convertedPIN;
                newZKCred.data.ZKCred_Type = type;
                newZKCred.data.ZKCred_Value = key;
                newZKCred.data.ZKCred_Bio = value;
                newZKCred.SaveRecord();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends user records for batches of credentials to one terminal serial, one queued command
        /// per batch. For example, 25 credentials with batchSize 10 give GetRange(0,10), (10,10)
        /// and (20,5), which is three commands. Any exception makes the method return false, and
        /// batches added before the failure stay queued.
        /// </summary>
        public bool BuildZKCommandsCredentialsBadgePassword(string SN, List<ZKCredentials> credentials, int batchSize) {
            try {
                // Batch the credentials
                List<List<ZKCredentials>> batches = new List<List<ZKCredentials>>();
                for (int i = 0; i < credentials.Count; i += batchSize) {
                    batches.Add(credentials.GetRange(i, Math.Min(batchSize, credentials.Count - i)));
                }

                // For each batch, create a command and add it to the queue
                foreach (var batch in batches) {
                    // Every command string in a batch is built with the same command id, which is
                    // also the id the batch is queued under.
                    string cmdId = ZKCommandsRepository.Instance.GenerateCommandId();
                    List<string> commandStrings = new List<string>();

                    foreach (var credential in batch) {
                        Employees employee = EmployeesRepository.Instance.GetFullFromClockNumber(credential.data.ZKCred_PersonID);
                        // The card comes from the employee record's badge, not from the
                        // credential, and a password is sent only for Password rows. A null value
                        // for either is sent as an empty string.
                        string card = employee != null ? employee.data.EMP_Badge_Id : null;
                        string passwd = credential.data.ZKCred_Type == "Password" ? credential.data.ZKCred_Value : null;

                        // Credentials whose clock number finds no employee produce no string. A
                        // batch where none match is still added, with an empty list.
                        if (employee != null)
                            commandStrings.Add(
                                ZKCommandsRepository.Instance.CommandUpdateUserInfo(cmdId, new ZKCommandUpdateUserInfo() {
                                    PIN = credential.data.ZKCred_PersonID.ToString(),
                                    Name = employee != null ? employee.data.EMP_Forename + " " + employee.data.EMP_Surname : "unknown person",
                                    Passwd = passwd == null ? "" : passwd,
                                    Card = card == null ? "" : card,
                                    Grp = "1",
                                    TZ = "0000000000000000",
                                    Pri = "0"
                                }));
                    }

                    // The label passed to Add names the command kind; it is the only thing besides
                    // the command strings that tells the batches apart in the queue.
                    ZKCommandsRepository.Instance.Add(cmdId, SN, commandStrings, "Employee Update");
                }
                return true;
            } catch (Exception ex) {
                return false;
            }
        }

        /// <summary>
        /// Same batching as the badge and password builder, but only ZKFace rows produce face
        /// template strings. Other rows in a batch are skipped and leave that batch smaller or
        /// empty.
        /// </summary>
        public bool BuildZKCommandsCredentialsFace(string SN, List<ZKCredentials> credentials, int batchSize) {
            try {
                // Batch the commands
                List<List<ZKCredentials>> batches = new List<List<ZKCredentials>>();
                for (int i = 0; i < credentials.Count; i += batchSize) {
                    batches.Add(credentials.GetRange(i, Math.Min(batchSize, credentials.Count - i)));
                }

                // For each batch, create a command and add it to the queue
                foreach (var batch in batches) {
                    string cmdId = ZKCommandsRepository.Instance.GenerateCommandId();
                    List<string> commandStrings = new List<string>();

                    foreach (var credential in batch) {
                        // Size is the character length of the stored template text, so a row with
                        // a null ZKCred_Bio throws and the whole call returns false.
                        if (credential.data.ZKCred_Type == "ZKFace")
                            commandStrings.Add(
                                ZKCommandsRepository.Instance.CommandUpdateFaceTemplate(cmdId, new ZKCommandUpdateFaceTemplate() {
                                    PIN = credential.data.ZKCred_PersonID.ToString(),
                                    FID = credential.data.ZKCred_Value,
                                    Size = credential.data.ZKCred_Bio.Length.ToString(),
                                    TMP = credential.data.ZKCred_Bio,
                                    Valid = "1",
                                    Reserved = "0"
                                }));
                    }

                    ZKCommandsRepository.Instance.Add(cmdId, SN, commandStrings, "Employee Biometric Upload - Face");
                }
                return true;
            } catch (Exception ex) {
                return false;
            }
        }

        /// <summary>
        /// Same batching, and only ZKFinger rows yield finger template strings. The FID is the
        /// template key kept in ZKCred_Value, which separates several fingers of one person.
        /// </summary>
        public bool BuildZKCommandsCredentialsFinger(string SN, List<ZKCredentials> credentials, int batchSize) {
            try {
                // Batch the commands
                List<List<ZKCredentials>> batches = new List<List<ZKCredentials>>();
                for (int i = 0; i < credentials.Count; i += batchSize) {
                    batches.Add(credentials.GetRange(i, Math.Min(batchSize, credentials.Count - i)));
                }

                // For each batch, create a command and add it to the queue
                foreach (var batch in batches) {
                    string cmdId = ZKCommandsRepository.Instance.GenerateCommandId();
                    List<string> commandStrings = new List<string>();

                    foreach (var credential in batch) {
                        if (credential.data.ZKCred_Type == "ZKFinger")
                            commandStrings.Add(
                                ZKCommandsRepository.Instance.CommandUpdateFingerTemplate(cmdId, new ZKCommandUpdateFingerTemplate() {
                                    PIN = credential.data.ZKCred_PersonID.ToString(),
                                    FID = credential.data.ZKCred_Value,
                                    Size = credential.data.ZKCred_Bio.Length.ToString(),
                                    TMP = credential.data.ZKCred_Bio,
                                    Valid = "1"
                                }));
                    }

                    ZKCommandsRepository.Instance.Add(cmdId, SN, commandStrings, "Employee Biometric Upload - Finger");
                }
                return true;
            } catch (Exception ex) {
                return false;
            }
        }

        /// <summary>
        /// Same batching for ZKPhoto rows. The photo text in ZKCred_Bio is sent as Content with its
        /// character length as Size, and there is no FID because each person has one photo row.
        /// </summary>
        public bool BuildZKCommandsCredentialsPhoto(string SN, List<ZKCredentials> credentials, int batchSize) {
            try {
                // Batch the commands
                List<List<ZKCredentials>> batches = new List<List<ZKCredentials>>();
                for (int i = 0; i < credentials.Count; i += batchSize) {
                    batches.Add(credentials.GetRange(i, Math.Min(batchSize, credentials.Count - i)));
                }

                // For each batch, create a command and add it to the queue
                foreach (var batch in batches) {
                    string cmdId = ZKCommandsRepository.Instance.GenerateCommandId();
                    List<string> commandStrings = new List<string>();

                    foreach (var credential in batch) {
                        if (credential.data.ZKCred_Type == "ZKPhoto")
                            commandStrings.Add(
                                ZKCommandsRepository.Instance.CommandUpdateUserPhoto(cmdId, new ZKCommandUpdateUserPhoto() {
                                    PIN = credential.data.ZKCred_PersonID.ToString(),
                                    Size = credential.data.ZKCred_Bio.Length.ToString(),
                                    Content = credential.data.ZKCred_Bio
                                }));
                    }

                    ZKCommandsRepository.Instance.Add(cmdId, SN, commandStrings, "Employee Biometric Upload - User Photo");
                }
                return true;
            } catch (Exception ex) {
                return false;
            }
        }

        public ZKCredentials GetForPerson(string personId) {
            return null;
        }

        /// <summary>
        /// Returns every credential row for a person, of any type; the PIN string is bound as a
        /// parameter against the person id column.
        /// </summary>
        public List<ZKCredentials> GetForPIN(string PIN) {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("PIN", PIN, DataParameter.ParamDirection.Input));
            var whereClause = "WHERE ZKCred_PersonID = @PIN";
            return (List<ZKCredentials>) DataLayer.GetDataLayer.GetObjectList<ZKCredentialsDTO>(null, null, whereClause, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Returns one row matching both PIN and type, or whatever Wrap yields when none is found,
        /// which callers here test against null.
        /// </summary>
        public ZKCredentials GetForPINType(string PIN, string type) {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("PIN", PIN, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("type", type, DataParameter.ParamDirection.Input));
            var whereClause = "WHERE ZKCred_PersonID = @PIN AND ZKCred_Type = @type";
            return (ZKCredentials) DataLayer.GetDataLayer.GetObject<ZKCredentialsDTO>(null, null, null, whereClause, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Narrows the PIN and type match by the stored key as well, so one specific finger
        /// template is found among several.
        /// </summary>
        public ZKCredentials GetForPINFingerType(string PIN, string type, string value) {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("PIN", PIN, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("type", type, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("value", value, DataParameter.ParamDirection.Input));
            var whereClause = "WHERE ZKCred_PersonID = @PIN AND ZKCred_Type = @type AND ZKCred_Value = @value";
            return (ZKCredentials) DataLayer.GetDataLayer.GetObject<ZKCredentialsDTO>(null, null, null, whereClause, null, parameters.ToArray()).Wrap();
        }

        public bool UnassignCredentialFromPerson(ZKCredentials item) {
            return false;
        }

        /// <summary>
        /// Deletes every Badge or Password row of the given type for a PIN by filtering the full
        /// list in memory. It returns true whenever the wrapped list is not null, whether or not
        /// any row matched.
        /// </summary>
        public bool UnassignCredentialFromPIN(String pin, string type) {
            if (string.IsNullOrWhiteSpace(type) || string.IsNullOrWhiteSpace(pin))
                return false;

            if (type != "Badge" && type != "Password")
                return false;

            var existing = GetForPIN(pin);
            if (existing != null) {
                foreach (var item in existing) {
                    if (item.data.ZKCred_Type == type) {
                        // Delete is called on the DTO directly rather than through the wrapper.
                        item.data.Delete();
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same in-memory filter-and-delete as UnassignCredentialFromPIN, but restricted to the
        /// three biometric types. All finger templates of the person are removed, not just one key.
        /// </summary>
        public bool UnassignZKBioCredentialFromPIN(string pin, string type) {
            if (string.IsNullOrWhiteSpace(type) || string.IsNullOrWhiteSpace(pin))
                return false;

            if (type != "ZKFinger" && type != "ZKFace" && type != "ZKPhoto")
                return false;

            var existing = GetForPIN(pin);
            if (existing != null) {
                foreach (var item in existing) {
                    if (item.data.ZKCred_Type == type) {
                        item.data.Delete();
                    }
                }
                return true;
            }

            return false;
        }

        public List<ZKCredentials> GetAllCredentialsByTerminal(string terminalSerial) {

            // The query joins credentials to employees by clock number, then through the
            // group-to-terminal link to the terminal with this serial. CONVERT style 23 turns
            // today into yyyy-mm-dd, so an employee whose leaving date is today is still included.
            string SQL = "SELECT ZKCredentials.*  FROM ZKCredentials INNER JOIN  Employees ON ZKCredentials.ZKCred_PersonID = Employees.EMP_ClockNumber INNER JOIN  Link_TEG2TER ON Employees.EMP_TEG_Code = Link_TEG2TER.LT2T_TEG_Code INNER JOIN  Terminals ON Link_TEG2TER.LT2T_TER_Code = Terminals.TER_Code  WHERE(Terminals.TER_Serial = @serial) and ((EMP_Left_Date >= CONVERT(varchar, getdate(), 23)  Or EMP_Left_Date Is Null))  ";
            DataParameter[] parameters = new DataParameter[] {
                new DataParameter("serial", terminalSerial, DataParameter.ParamDirection.Input)
            };

            // The serial is bound as @serial, and the raw rows are wrapped into a list of
            // credentials.
            return (List<ZKCredentials>) DataLayer.GetDataLayer.GetObjectListFromSQL<ZKCredentialsDTO>(null, SQL, null, parameters).Wrap();
        }

        public List<ZKCredentials> GetZKCredentialsByTerGroup(string terminalGroup) {

            // Selects credentials of employees in one terminal group. The leaving date is compared
            // with the current date and time, not with today's date as in
            // GetAllCredentialsByTerminal, so the two queries can disagree on an employee leaving
            // today.
            string SQL = "SELECT * FROM ZKCREDENTIALS  WHERE ZKCRED_PERSONID IN (SELECT EMP_CLOCKNUMBER FROM EMPLOYEES WHERE ((EMP_Left_Date > getDate()) Or (EMP_Left_Date Is Null)) AND EMP_TEG_CODE = @group)";
            DataParameter[] parameters = new DataParameter[] {
                new DataParameter("group", terminalGroup, DataParameter.ParamDirection.Input)
            };
            return (List<ZKCredentials>) DataLayer.GetDataLayer.GetObjectListFromSQL<ZKCredentialsDTO>(null, SQL, null, parameters).Wrap();
        }

        public List<ZKCredentials> GetZKCredentialsByClockNumber(int ClockNumber) {

            // The clock number is an int, so its ToString output is digits with an optional sign,
            // and it is written into the SQL text instead of being bound. An empty parameter array
            // is passed for that reason.
            string SQL = "SELECT * FROM ZKCREDENTIALS WHERE ZKCRED_PERSONID = " + ClockNumber.ToString();
            return (List<ZKCredentials>) DataLayer.GetDataLayer.GetObjectListFromSQL<ZKCredentialsDTO>(null, SQL, null, new DataParameter[] { }).Wrap();
        }
    }


    #endregion

}
