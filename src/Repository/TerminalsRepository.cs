/*
 * Manages the Terminals table and turns its rows into device commands. Lookups and existence
 * checks build WHERE or ORDER BY fragments with named parameters and pass them to
 * DataLayer.GetDataLayer, then wrap DTO results as Terminals. Upload, restart and activity methods
 * first pick the 'ZK' terminals of a group or serial, then hand them to ZKCommandsRepository or
 * ZKCredentialsRepository, which queue the commands. One shared instance is used through Instance,
 * and the credential batch size read at creation is used only when processing updated-employee
 * tasks. The DST methods write the timezone minutes of one terminal and a flag row in Admin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Configuration;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Logging;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Stateless apart from the batch size, so one instance can serve all callers; every query goes
    /// through the data layer rather than holding a connection here.
    /// </summary>
    public sealed class TerminalsRepository : ITerminalsRepository
    {
        /// <summary>
        /// The shared instance, marked volatile so a thread that skips the lock in Instance still
        /// sees a fully built object.
        /// </summary>
        private static volatile ITerminalsRepository instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Batch size for credential commands sent while handling updated-employee tasks. A missing
        /// setting gives 0, because Convert.ToInt32 of a null string returns 0.
        /// </summary>
        private int _credentialsBatchSize;

        /// <summary>
        /// Private, so the only way to build one is the lazy getter in Instance. A non-numeric
        /// CredentialsSyncBatchSize throws here, on the first read of Instance.
        /// </summary>
        private TerminalsRepository()
        {
            _credentialsBatchSize =
                Convert.ToInt32(WebConfigurationManager.AppSettings["CredentialsSyncBatchSize"]);
        }

        /// <summary>
        /// Lazily creates the instance with double-checked locking: the outer null check avoids the
        /// lock once it is built, and the inner check stops two threads that both passed the outer
        /// check from each building one.
        /// </summary>
        public static ITerminalsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new TerminalsRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance, including with another ITerminalsRepository or null.
            // After null, the next read of Instance builds a fresh one.
            set { instance = value; }
        }

        #region Methods

        /// <summary>
        /// Returns true when another terminal already uses this code. Rows whose TER_Key equals id
        /// are excluded, so passing a terminal's own key lets an edit keep its current code without
        /// clashing with itself.
        /// </summary>
        public bool CheckTerminalsCodeExists(Int32 id, String code)
        {
            var param = new List<DataParameter>()
            {
                new DataParameter("id", id),
                new DataParameter("code", code)
            };

            // The count is taken over every row except key id, so with codes A (key 1) and B (key
            // 2), id 1 and code B gives 1 and true, while id 2 and code B gives 0 and false.
            var query = "WHERE TER_Key <> @id AND TER_Code = @code";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Same pattern as the code check, on TER_Name: any other row with this exact name makes it
        /// return true.
        /// </summary>
        public bool CheckTerminalsNameExists(Int32 id, String name)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("id", id));
            param.Add(new DataParameter("name", name));

            var query = "WHERE TER_Key <> @id AND TER_Name = @name";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns one DTO whose TER_Code matches. If several rows share the code, the data layer
        /// decides which one comes back.
        /// </summary>
        public TerminalsDTO GetTerminalsByCode(string code)
        {
            var param = new List<DataParameter>();
            param.Add(new DataParameter("code", code));

            var query = "WHERE TER_Code = @code";
            return DataLayer.GetDataLayer.GetObject<TerminalsDTO>(null, null, null, query, null, param.ToArray());
        }

        /// <summary>
        /// Looks up one DTO by primary key. The result is a raw TerminalsDTO rather than a wrapped
        /// Terminals.
        /// </summary>
        public TerminalsDTO GetTerminalsByKey(int key)
        {
            var param = new List<DataParameter>();
            param.Add(new DataParameter("key", key));

            var query = "WHERE TER_Key = @key";
            return DataLayer.GetDataLayer.GetObject<TerminalsDTO>(null, null, null, query, null, param.ToArray());
        }

        /// <summary>
        /// Picks the next free reader id, stepping in twos. It finds the smallest TER_Reader1_ID
        /// whose value plus 2 is not yet used and returns that value plus 2. For example, with ids
        /// 2, 4 and 8, the smallest id whose +2 is free is 4, so the result is 6.
        /// </summary>
        public int GetNextReaderId()
        {
            const string query =
                "WHERE TER_Reader1_ID IN (SELECT MIN(TER_Reader1_ID) FROM Terminals WHERE TER_Reader1_ID+2 NOT IN (SELECT TER_Reader1_ID FROM Terminals))";

            var obj = DataLayer.GetDataLayer.GetObject<TerminalsDTO>(null, null, null, query);

            // No matching row, such as when the table is empty, gives the starting id 2.
            if (obj == null)
                return 2;

            return obj.TER_Reader1_ID + 2;
        }

        /// <summary>
        /// Terminals whose TER_Unit equals the given value, sorted by name. The parameter is called
        /// type but is matched against TER_Unit, not TER_Type.
        /// </summary>
        public List<Terminals> GetListAllTerminalsByType(string type)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("type", type));

            var query = "WHERE TER_Unit = @type ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }

        /// <summary>
        /// Same filter as the previous method, but rows with TER_Asset_Control equal to 'Y' are
        /// dropped. Rows where that column is NULL also fail the &lt;&gt; test in SQL and are not
        /// returned.
        /// </summary>
        public List<Terminals> GetListAllTerminalsByTypeNotAssetControl(string type)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("type", type));

            var query = "WHERE TER_Unit = @type AND TER_Asset_Control <> 'Y' ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }

        /// <summary>
        /// True when another terminal, meaning any key other than id, already has this address.
        /// </summary>
        public bool CheckTerminalsAddressExists(Int32 id, String address)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("id", id));
            param.Add(new DataParameter("address", address));

            var query = "WHERE TER_Key <> @id AND TER_address = @address";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Narrower address check: it counts only other terminals that share the address and also
        /// have a different TER_Make_Type. A terminal of the same make type at that address does
        /// not count.
        /// </summary>
        public bool CheckTerminalsAddressExists(Int32 id, String address, String maketype)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("id", id));
            param.Add(new DataParameter("address", address));
            param.Add(new DataParameter("maketype", maketype));

            var query = "WHERE TER_Key <> @id AND TER_address = @address AND TER_Make_Type <> @maketype";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// True when a terminal with another key already holds this serial number. Serial numbers
        /// are also the lookup key used by GetForSerialNumber and the ZK upload methods.
        /// </summary>
        public bool CheckTerminalsSerialNoExists(Int32 id, String serial)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("id", id));
            param.Add(new DataParameter("serial", serial));

            var query = "WHERE TER_Key <> @id AND TER_Serial = @serial";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Checks the MAC address column. The parameter is named address, but it is matched against
        /// TER_Mac_Address, not TER_address.
        /// </summary>
        public bool CheckTerminalsMACAddressExists(Int32 id, String address)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("id", id));
            param.Add(new DataParameter("address", address));

            var query = "WHERE TER_Key <> @id AND TER_Mac_Address = @address";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Unlike the checks above, there is no key exclusion: any row with this TER_Type,
        /// including the caller's own, makes the result true.
        /// </summary>
        public bool CheckTerminalsTypeExists(string type)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("type", type));

            var query = "WHERE TER_Type = @type";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// True when any terminal uses this reader 1 method value. As with the type check, no key
        /// is excluded.
        /// </summary>
        public bool CheckTerminalsReader1MethodExists(int method)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("method", method));

            var query = "WHERE TER_Reader1_Method = @method";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Despite the name, only 'ZK' make terminals with one of the three listed TER_Number
        /// values are returned, ordered by code. The same three values gate the ZK upload methods
        /// below.
        /// </summary>
        public List<Terminals> GetListAllTerminals()
        {
            var query = "Where TER_Make_Type = 'ZK' AND (TER_Number = 'UFACE402' OR TER_Number = 'S9223G' OR TER_Number = 'VF380') ORDER BY TER_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query).Wrap();
        }

        /// <summary>
        /// All terminals of one make type, sorted by name.
        /// </summary>
        public List<Terminals> GetListAllTerminalsByMakeType(string maketype)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("maketype", maketype));

            var query = "WHERE TER_Make_Type = @maketype ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }

        public List<Terminals> GetListAllTerminalsByTerType(string tertype, bool not = false)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("tertype", tertype));

            var notclause = not ? "!" : "";

            var query = "WHERE TER_Type " + notclause + "= @tertype ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }

        public List<Terminals> GetListAllTerminalsByTerType(string tertype1, string tertype2,
            bool not1 = false, bool not2 = false, bool useAnd = false)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("tertype1", tertype1));
            param.Add(new DataParameter("tertype2", tertype2));

            var notclause1 = not1 ? "!" : "";
            var notclause2 = not2 ? "!" : "";
            //default is OR
            var andorclause = useAnd ? "AND" : "OR";

            // The space after each parameter name is needed so the next fragment, AND or OR and
            // then ORDER BY, does not run into the placeholder.
            var query = "WHERE TER_Type " + notclause1 + "= @tertype1 ";
            query += andorclause + " TER_Type " + notclause2 + "= @tertype2 ";

            query += "ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }

        /// <summary>
        /// Combines a TER_Type test with a TER_Make_Type test. Unlike the two-type overload, the
        /// default join here is AND, so calling it with only the two values returns terminals that
        /// match both.
        /// </summary>
        public List<Terminals> GetListAllTerminalsByTerMakeType(string tertype, string maketype,
            bool notter = false, bool notmake = false, bool useAnd = true)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("tertype", tertype));
            param.Add(new DataParameter("maketype", maketype));

            var notclause = notter ? "!" : "";
            var notmakeclause = notmake ? "!" : "";
            //default is AND
            var andorclause = useAnd ? "AND" : "OR";

            var query = "WHERE TER_Type " + notclause + "= @tertype ";
            query += andorclause + " TER_Make_Type " + notmakeclause + "= @maketype ";

            query += "ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }

        /// <summary>
        /// Terminals that can receive uploads: active, not connected by Modem or Serial, not of
        /// make type Virtual, and not numbered Paymate. Because != drops rows where these columns
        /// are NULL, such rows are also left out.
        /// </summary>
        public List<Terminals> GetListUploadTerminals()
        {
            var query =
                "WHERE TER_Active = 'Y' AND TER_Connect != 'Modem' AND TER_Connect != 'Serial' AND TER_Make_Type != 'Virtual' AND TER_Number != 'Paymate' ORDER BY TER_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query).Wrap();
        }

        /// <summary>
        /// Finds active terminals configured like MatchTerm, matching on reader 1 method,
        /// connection, reader 1, type, mode, number and make type. MatchTerm itself is included
        /// when it is active, since there is no key exclusion. A null MatchTerm or data throws
        /// before the query runs.
        /// </summary>
        public List<Terminals> GetListAllMatchingTerminals(Terminals MatchTerm)
        {
            var param = new List<DataParameter>();
            param.Add(new DataParameter("TER_Reader1_Method", MatchTerm.data.TER_Reader1_Method));
            param.Add(new DataParameter("TER_Connect", MatchTerm.data.TER_Connect));
            param.Add(new DataParameter("TER_Reader1", MatchTerm.data.TER_Reader1));
            param.Add(new DataParameter("TER_Type", MatchTerm.data.TER_Type));
            param.Add(new DataParameter("TER_Mode", MatchTerm.data.TER_Mode));
            param.Add(new DataParameter("TER_Number", MatchTerm.data.TER_Number));
            param.Add(new DataParameter("TER_Make_Type", MatchTerm.data.TER_Make_Type));

            var query =
                "where TER_Reader1_Method = @TER_Reader1_Method and TER_Connect = @TER_Connect and TER_Reader1 = @TER_Reader1 and TER_Type = @TER_Type and TER_Mode = @TER_Mode and TER_Number = @TER_Number and TER_Make_Type = @TER_Make_Type and TER_Active = 'Y' ORDER BY TER_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }

        /// <summary>
        /// The caller's text is never put into the SQL. Only "NOT", after trimming and ignoring
        /// case, switches on NOT, and anything else, null included, gives a plain IN.
        /// </summary>
        public List<Terminals> GetListAllTerminalsWithSecureDoors(string not)
        {
            var notclause = string.Equals(not?.Trim(), "NOT", StringComparison.OrdinalIgnoreCase) ? "NOT" : "";
            // Limited to TER_Unit 'A'. With NOT it returns those whose code has no secure row;
            // otherwise it returns those whose code has at least one row with TER_IsSecure 'Y'.
            var query = "WHERE TER_Unit = 'A' AND TER_Code " + notclause + " IN (SELECT TER_Code FROM Terminals WHERE TER_IsSecure = 'Y') ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query).Wrap();
        }

        /// <summary>
        /// True when at least one terminal with this code has asset control set to 'Y'.
        /// </summary>
        public bool CheckTerminalUsesAssetControl(string TER_Code)
        {
            var param = new List<DataParameter>();

            param.Add(new DataParameter("code", TER_Code));

            var query = "WHERE TER_Code = @code and TER_Asset_Control = 'Y'";
            var result = DataLayer.GetDataLayer.GetCount<TerminalsDTO>(null, query, null, param.ToArray());
            if (result != 0)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Finds the terminal tied to an employee's first sequence: it reads SEQ_Terminal_Code
        /// through EMP_SEQ_Id1 and keeps only numeric values other than '0'. An employee with no
        /// sequence gets a NULL code from the outer join, which matches no terminal.
        /// </summary>
        public Terminals GetTerminalForEmployeeJob(int clockNumber)
        {
            var param = new List<DataParameter>
            {
                new DataParameter("clockNumber", clockNumber)
            };

            // Terminal codes are compared with IN, so if several match, the data layer's GetObject
            // picks which single row is wrapped.
            var query = "WHERE TER_Code IN " +
                "(SELECT SEQ_Terminal_Code " +
                "FROM Employees " +
                "LEFT OUTER JOIN Sequences " +
                "ON SEQ_Id = EMP_SEQ_Id1 " +
                "WHERE EMP_ClockNumber = @clockNumber " +
                "AND ISNUMERIC(SEQ_Terminal_Code) = 1 " +
                "AND SEQ_Terminal_Code <> '0')";

            return DataLayer.GetDataLayer.GetObject<TerminalsDTO>(null, null, null, query, null, param.ToArray()).Wrap();
        }

        /// <summary>
        /// Every terminal, ordered by key. The only fragment passed is the ORDER BY, so no rows are
        /// filtered out.
        /// </summary>
        public List<Terminals> GetAll()
        {
            var orderBy = "ORDER BY TER_Key ASC";

            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, orderBy).Wrap();
        }

        /// <summary>
        /// Looks up the wrapped terminal by serial number. UploadEmployeesToTerminal,
        /// UploadCredentialsToTerminal and UploadActivityToTerminal treat a null result as an
        /// unknown device.
        /// </summary>
        public Terminals GetForSerialNumber(string serialNumber)
        {
            var param = new List<DataParameter>
            {
                new DataParameter("serialNumber", serialNumber)
            };

            const string query = "WHERE TER_Serial = @serialNumber";

            return DataLayer.GetDataLayer.GetObject<TerminalsDTO>(null, null, null, query, null, param.ToArray()).Wrap();
        }

        /// <summary>
        /// Copies the status values a device reports onto its terminal row and saves it. Only
        /// fields that are non-blank in zkterminal overwrite stored values, so a report that
        /// carries only the attendance log stamp leaves the other stamps as they are.
        /// </summary>
        public bool UpdateZKTerminalSettings(string serialNumber, ZKSettings zkterminal)
        {
            // Any failure in the lookup, the copy or Save is rethrown as an ApplicationException
            // that carries the serial number. This includes an unknown serial, where t is null and
            // the first assignment throws. The original exception is not attached as the inner
            // exception.
            try
            {
                var param = new DataParameter("serialNumber", serialNumber);
                var t = DataLayer.GetDataLayer.GetObject<TerminalsDTO>(null, null, null, "WHERE TER_Serial = @serialNumber", null, param);

                // The heartbeat is set to the server's local time at the moment of the update, not
                // to the value sent in zkterminal. The sent value's text only decides whether the
                // update happens.
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_Heartbeat.ToString())) t.TER_ZK_Heartbeat = DateTime.Now;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_ATTLogStamp)) t.TER_ZK_ATTLogStamp = zkterminal.TER_ZK_ATTLogStamp;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_OPERLogStamp)) t.TER_ZK_OPERLogStamp = zkterminal.TER_ZK_OPERLogStamp;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_ATTPhotoStamp)) t.TER_ZK_ATTPhotoStamp = zkterminal.TER_ZK_ATTPhotoStamp;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_TerminalInfo)) t.TER_ZK_TerminalInfo = zkterminal.TER_ZK_TerminalInfo;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_TerminalOptions)) t.TER_ZK_TerminalOptions = zkterminal.TER_ZK_TerminalOptions;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_TerminalPushVer)) t.TER_ZK_TerminalPushVer = zkterminal.TER_ZK_TerminalPushVer;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_TerminalLanguage)) t.TER_ZK_TerminalLanguage = zkterminal.TER_ZK_TerminalLanguage;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_AllowFinger)) t.TER_ZK_AllowFinger = zkterminal.TER_ZK_AllowFinger;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_AllowFace)) t.TER_ZK_AllowFace = zkterminal.TER_ZK_AllowFace;
                if (!string.IsNullOrWhiteSpace(zkterminal.TER_ZK_AllowPhoto)) t.TER_ZK_AllowPhoto = zkterminal.TER_ZK_AllowPhoto;

                // A single Save writes all the copied fields at once, after every field has been
                // checked.
                t.Save();

                return true;
            }
            catch (Exception)
            {
                throw new ApplicationException(string.Format(
                    "Failed to update ZK Terminal Settings: {0}", serialNumber));
            }
        }

        /// <summary>
        /// Active 'ZK' terminals with one of the three accepted model numbers that are linked to
        /// the group through Link_TEG2TER. This is a full SQL statement, so it goes through
        /// GetObjectListFromSQL instead of the WHERE-fragment helpers.
        /// </summary>
        public List<Terminals> GetListAllZKTerminalsByTerminalGroup(string TER_GRP)
        {
            string queryString =
                "select * FROM terminals where TER_Make_Type = 'ZK' AND (TER_Number = 'UFACE402' OR TER_Number = 'S9223G' OR TER_Number = 'VF380') AND TER_Active = 'Y' AND TER_CODE IN " +
                "(select LT2T_TER_Code from  Link_TEG2TER where Lt2t_teg_code = @terGroup)";

            var list =
                DataLayer.GetDataLayer.GetObjectListFromSQL<TerminalsDTO>(null, queryString, null, new DataParameter("terGroup", TER_GRP)).Wrap();

            return list;
        }

        /// <summary>
        /// Gets the count of clockings processed today.
        /// </summary>        
        public int GetListOfClockingsProcessedToday()
        {
            // The stored procedure reports its count through the output parameter '@affectedRows'.
            // The procedure is called with an initial value of 0.
            var resultSet = DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_zk_getClockingCount", new DataParameter[]
           {
                new DataParameter("@affectedRows", 0, DataParameter.ParamDirection.Output)
            });

            // When the returned set has entries, the one named '@affectedRows' is cast to int; if
            // it is absent, FirstOrDefault gives null and reading Value throws. An empty set
            // returns 0.
            if (resultSet.Any())
                return (int)resultSet.FirstOrDefault(x => x.Name.Equals("@affectedRows")).Value;

            return 0;
        }

        /// <summary>
        /// Queues credential upload commands for each qualifying terminal in the group. Each
        /// enabled kind (finger, face, photo, with its flag equal to "1") gets its own build call.
        /// The method returns true whether or not anything was queued.
        /// </summary>
        public bool UploadCredentialsToAllTerminalsForTerminalGroup(string terminalGroup, int batchSize)
        {
            var getZkTerminalsByGroup = GetListAllZKTerminalsByTerminalGroup(terminalGroup);

            foreach (var terminals in getZkTerminalsByGroup)
            {
                // The model numbers are checked again after Trim, which also accepts stored values
                // that have padding around them.
                if ((terminals.data.TER_Number.Trim() == "UFACE402") || (terminals.data.TER_Number.Trim() == "S9223G" || terminals.data.TER_Number.Trim() == "VF380"))
                {
                    // The group's credentials are fetched again for each terminal, so each
                    // terminal is built from a fresh read, at the cost of one query per terminal.
                    var zkCreds = ZKCredentialsRepository.Instance.GetZKCredentialsByTerGroup(terminalGroup);
                    if (terminals.data.TER_ZK_AllowFinger == "1")
                    {
                        ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsFinger(terminals.data.TER_Serial, zkCreds, batchSize);
                    }
                    if (terminals.data.TER_ZK_AllowFace == "1")
                    {
                        ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsFace(terminals.data.TER_Serial, zkCreds, batchSize);
                    }
                    if (terminals.data.TER_ZK_AllowPhoto == "1")
                    {
                        ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsPhoto(terminals.data.TER_Serial, zkCreds, batchSize);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Description: Upload all employees to all terminals in a group.
        /// </summary>
        public bool UploadEmployeesToAllTerminalsForTerminalGroup(string terminalGroup, int batchSize)
        {
            // Returns false only when the group has no qualifying terminals. An empty employee
            // list still returns true without queuing anything.
            var getEmployeesZkTerminalsByGroup = GetListAllZKTerminalsByTerminalGroup(terminalGroup);

            if (getEmployeesZkTerminalsByGroup.Count > 0)
            {
                // The employee list is read once and reused for every terminal, so all terminals
                // in the group get the same batches.
                var employeeslist = EmployeesRepository.Instance.GetListAllEmployeesByTerminalGroup(terminalGroup);
                
                foreach (var terminals in getEmployeesZkTerminalsByGroup)
                {
                    // Split Employee List into batches
                    var batches = new List<List<Employees>>();
                    // Splits the list into pieces of at most batchSize, and batchSize must be
                    // above zero for i to advance. For example, 250 employees with batch size 100
                    // give GetRange(0,100), GetRange(100,100) and GetRange(200,50).
                    for (var i = 0; i < employeeslist.Count; i += batchSize)
                    {
                        batches.Add(employeeslist.GetRange(i, Math.Min(batchSize, employeeslist.Count - i)));
                    }
                    // Create command for each batch
                    foreach (var batch in batches)
                    {
                        // Each batch gets a new command id, and every user-info line in that batch
                        // is built with it. The batch is then queued as one command entry for this
                        // terminal's serial.
                        var zkEmployees = new List<string>();
                        var commandId = ZKCommandsRepository.Instance.GenerateCommandId();
                        foreach (var emp in batch)
                        {
                            // pw is never assigned, so Passwd is always sent as an empty string.
                            // Card is empty when there is no badge, and Pri is "14" only for
                            // supervisor level 4, otherwise "0".
                            string pw = null;
                            if (emp is not null)
                                zkEmployees.Add(ZKCommandsRepository.Instance.CommandUpdateUserInfo(commandId,new ZKCommandUpdateUserInfo
                                {
                                    PIN = emp.data.EMP_ClockNumber.ToString(),
                                    Name = emp is not null ? $"{emp.data.EMP_Forename} {emp.data.EMP_Surname}" : "unknown person",
                                    Passwd = pw is null ? "" : pw,
                                    Card = emp.data.EMP_Badge_Id is null ? "" : emp.data.EMP_Badge_Id,
                                    Grp = "1",
                                    TZ = "0000000000000000",                               
                                    Pri = (emp.data.EMP_Supervisor_Level is 4) ? "14" : "0",
                                }));
                        }                        
                        // A batch whose employees were all null is still queued, with an empty
                        // line list.
                        ZKCommandsRepository.Instance.Add(commandId, terminals.data.TER_Serial, zkEmployees, "Employee Upload");
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Description: Upload employees to a specific terminal based on the its terminal group.
        /// </summary>
        public bool UploadEmployeesToTerminal(string serial, int batchSize)
        {
            // Get the Terminals Serial No
            var terminal = GetForSerialNumber(serial);

            // An unknown serial stops the upload at once, before any links are read.
            if (terminal is null) return false;

            // Get Link2Ter collections
            var link2Terminals = Link_TEG2TERRepository.Instance.GetListAllLink_TEG2TERByTerminalCode(terminal.data.TER_Code);

            // A terminal that belongs to no group gets nothing, and the method returns false.
            if (link2Terminals.Count <= 0) return false;

            // Then for each TerminalGroup in collection get all Employees attached to each Group
            foreach (var link in link2Terminals)
            {
                // Employees are read for each linked group in turn, so someone in two groups
                // linked to this terminal is sent once per group, in separate batches.
                var employeeslist = EmployeesRepository.Instance.GetListAllEmployeesByTerminalGroup(link.data.LT2T_TEG_Code);

                // Split Employee List into batches
                var batches = new List<List<Employees>>();
                // Same batching as the group upload, and batchSize must be positive. For example,
                // 7 employees with batch size 3 give ranges (0,3), (3,3) and (6,1).
                for (var i = 0; i < employeeslist.Count; i += batchSize)
                {
                    batches.Add(employeeslist.GetRange(i, Math.Min(batchSize, employeeslist.Count - i)));
                }
                // Create command for each batch
                foreach (var batch in batches)
                {
                    var zkEmployees = new List<string>();
                    var commandId = ZKCommandsRepository.Instance.GenerateCommandId();
                    foreach (var emp in batch)
                    {
                        string pw = null;
                        if (emp is not null)
                            zkEmployees.Add(ZKCommandsRepository.Instance.CommandUpdateUserInfo(commandId, new ZKCommandUpdateUserInfo
                            {
                                PIN = emp.data.EMP_ClockNumber.ToString(),
                                Name = emp is not null ? $"{emp.data.EMP_Forename} {emp.data.EMP_Surname}" : "unknown person",
                                Passwd = pw is null ? "" : pw,
                                Card = emp.data.EMP_Badge_Id is null ? "" : emp.data.EMP_Badge_Id,
                                Grp = "1",
                                TZ = "0000000000000000",
                                Pri = (emp.data.EMP_Supervisor_Level is 4) ? "14" : "0",
                            }));
                    }
                    // Every batch is queued for this one terminal's serial under its own command
                    // id.
                    ZKCommandsRepository.Instance.Add(commandId, terminal.data.TER_Serial, zkEmployees, "Employee Upload");
                }
            }
            return true;
        }

        public bool UploadCredentialsToTerminal(string serial, int batchSize)
        {
            // The lookup goes through Instance rather than this object, so a replacement set
            // through the Instance setter handles it.
            var getZkTerminalBySerial = Instance.GetForSerialNumber(serial);
            if (getZkTerminalBySerial is null) return false;
            // A terminal with another model number is skipped, but the method still returns true.
            // Only a missing terminal returns false.
            if ((getZkTerminalBySerial.data.TER_Number.Trim() == "UFACE402") || (getZkTerminalBySerial.data.TER_Number.Trim() == "S9223G" || getZkTerminalBySerial.data.TER_Number.Trim() == "VF380"))
            {
                // Credentials here are fetched by terminal serial, unlike the group upload, which
                // fetches them by terminal group.
                var allZkCreds = ZKCredentialsRepository.Instance.GetAllCredentialsByTerminal(serial);
                if (getZkTerminalBySerial.data.TER_ZK_AllowFinger == "1")
                {
                    ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsFinger(getZkTerminalBySerial.data.TER_Serial, allZkCreds, batchSize);
                }
                if (getZkTerminalBySerial.data.TER_ZK_AllowFace == "1")
                {
                    ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsFace(getZkTerminalBySerial.data.TER_Serial, allZkCreds, batchSize);
                }
                if (getZkTerminalBySerial.data.TER_ZK_AllowPhoto == "1")
                {
                    ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsPhoto(getZkTerminalBySerial.data.TER_Serial, allZkCreds, batchSize);
                }
            }
            return true;
        }

        /// <summary>
        /// Description: Restart single ZK Terminal.
        /// </summary>
        public bool RestartZKTerminal(string SN)
        {
            // Only queues the restart command for this serial. It does not check that the serial
            // exists, and it always returns true.
            ZKCommandsRepository.Instance.BuildZKCommandRestart(SN);
            return true;            
        }

        /// <summary>
        /// All qualifying terminals in the group are handed over together in one call. An empty
        /// group queues nothing and returns false.
        /// </summary>
        public bool RestartZKTerminalByGroup(string terminalGroup)
        {
            var zkTerminalsByGroup = GetListAllZKTerminalsByTerminalGroup(terminalGroup);

            if (zkTerminalsByGroup.Count > 0)
            {
                ZKCommandsRepository.Instance.BuildZKCommandRestartByGroup(zkTerminalsByGroup);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Description: Upload all activities to all bio metric terminals in provided terminal group.
        /// Only applicable to UFACE402.
        /// </summary>
        public bool UploadActivityToAllTerminalsForTerminalGroup(string terminalGroup)
        {
            // Returns false only when the group has no qualifying terminals, even if no activity
            // command is built afterwards.
            var getActiveZkTerminalsByGroup = Instance.GetListAllZKTerminalsByTerminalGroup(terminalGroup);

            if (getActiveZkTerminalsByGroup.Count > 0)
            {

                foreach (var terminals in getActiveZkTerminalsByGroup)
                {
                    // Activities are fetched once per terminal, so a null result logs the "no
                    // activities" message once for each terminal in the group.
                    var activities = ActivitiesRepository.Instance.GetAllActivitiesExcludingBreaks();
                    if (activities is not null)
                    {
                        // Of the three accepted model numbers, only one receives activity types.
                        // The other two are passed over with no log entry.
                        if (terminals.data.TER_Number.Trim() == "UFACE402")
                        {

                            ZKCommandsRepository.Instance.BuildZKCommandsActivityTypes(terminals.data.TER_Serial, activities);
                        }
                    }
                    else
                    {
                        WELROBEXLog.Info($"No activities to upload for terminal group = " + terminalGroup, "Activities Upload");
                    }
                }
                return true;
            }
            return false;
        }

        public bool UploadActivityToTerminal(string SN)
        {
            // Activities are read before the terminal lookup, so they are fetched even when the
            // serial is unknown.
            var activities = ActivitiesRepository.Instance.GetAllActivitiesExcludingBreaks();
            var terminal = GetForSerialNumber(SN);

            // True means the terminal exists, not that commands were queued. Commands are queued
            // only when activities exist and the model matches.
            if (terminal is not null)
            {
                if (activities is not null)
                {
                    if (terminal.data.TER_Number.Trim() == "UFACE402")
                    {
                        ZKCommandsRepository.Instance.BuildZKCommandsActivityTypes(terminal.data.TER_Serial, activities);
                    }
                }
                else
                {
                    WELROBEXLog.Info($"No activities to upload for terminal  = " + SN, "Activities Upload");
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Description: Update Terminals for FC_tasks with empoyee Delete or Update.
        /// </summary>
        public bool UploadUpdatedEmployeesToAllTerminalsForTerminalGroup()
        {
            // Select all from table reporting - FCTasuksRepository
            var fcTask = FCTasksRepository.Instance.GetListFc_tasksForUpdatedEmployees();

                // Processes pending employee-change tasks. BD1 queues a user delete and BA1 queues
                // a user update followed by a credential upload on each terminal of the task's
                // group. Any other type is only marked and logged. It returns false only when
                // there are no tasks at all.
                if (fcTask.Count() != 0)
            {
                foreach (var fcTask_Update in fcTask)
                {                    
                    // Select all from table Employees - get in EmployeesRepository                    
                    var getListUpdatedEmployees = EmployeesRepository.Instance.GetListUpdatedEmployees(fcTask_Update.data.FCT_EMP_ClockNo);

                    // Select all from table terminals 
                    var getZkTerminalsByGroup = GetListAllZKTerminalsByTerminalGroup(fcTask_Update.data.FCT_TEG_Code);

                    // For BD1 and BA1, the task status is updated inside the terminal loop, once
                    // for each terminal. A group with no qualifying terminals leaves that task
                    // unmarked.
                    if (fcTask_Update.data.FCT_Task_Type == "BD1")
                    {
                        WELROBEXLog.Debug($"START", "Delete Employee Info" + getListUpdatedEmployees.data.EMP_ClockNumber);

                        // Start foreach (terminals list)
                        foreach (var terminals in getZkTerminalsByGroup)
                        {
                            var zkEmployees = new List<string>();
                            // Each terminal gets its own command id and a one-line delete command
                            // keyed only by the employee's clock number as PIN.
                            var commandId = ZKCommandsRepository.Instance.GenerateCommandId();
                            if (terminals is not null)
                            {
                                zkEmployees.Add(ZKCommandsRepository.Instance.CommandDeleteUserInfo(commandId, new ZKCommandPIN
                                {
                                    PIN = getListUpdatedEmployees.data.EMP_ClockNumber.ToString(),
                                }));
                                ZKCommandsRepository.Instance.Add(commandId, terminals.data.TER_Serial, zkEmployees, "Employee Delete");

                                FCTasksRepository.Instance.updateFc_tasksStatus(fcTask_Update.data.FCT_ID);
                            }
                        }
                        WELROBEXLog.Debug($"End", "Delete Employee Info" + getListUpdatedEmployees.data.EMP_ClockNumber);
                    }

                    else if (fcTask_Update.data.FCT_Task_Type == "BA1")
                    {
                        WELROBEXLog.Debug($"START", "Add Employee Info" + getListUpdatedEmployees.data.EMP_ClockNumber);

                        // Start foreach (terminals list)
                        foreach (var terminals in getZkTerminalsByGroup)
                        {
                            // For BA1, the user line matches the bulk uploads: empty password,
                            // empty card when there is no badge, and Pri "14" only for supervisor
                            // level 4.
                            string pw = null;
                            var zkEmployees = new List<string>();
                            var commandId = ZKCommandsRepository.Instance.GenerateCommandId();
                            if (terminals is not null)
                                zkEmployees.Add(ZKCommandsRepository.Instance.CommandUpdateUserInfo(commandId, new ZKCommandUpdateUserInfo
                                {
                                    PIN = getListUpdatedEmployees.data.EMP_ClockNumber.ToString(),
                                    Name = getListUpdatedEmployees is not null ? $"{getListUpdatedEmployees.data.EMP_Forename} {getListUpdatedEmployees.data.EMP_Surname}" : "Unknown Person",
                                    Passwd = pw is null ? "" : pw,
                                    Card = getListUpdatedEmployees.data.EMP_Badge_Id is null ? "" : getListUpdatedEmployees.data.EMP_Badge_Id,
                                    Grp = "1",
                                    TZ = "0000000000000000",
                                    Pri = (getListUpdatedEmployees.data.EMP_Supervisor_Level is 4) ? "14" : "0",
                                }));
                            // This Add sits outside the null check, so a null terminal entry would
                            // throw here even though the line before it was skipped.
                            ZKCommandsRepository.Instance.Add(commandId, terminals.data.TER_Serial, zkEmployees, "Employee Update");

                            FCTasksRepository.Instance.updateFc_tasksStatus(fcTask_Update.data.FCT_ID);
                        }

                        // Credentials are sent to the whole group once, after its terminals
                        // have the user.
                        if (UploadCredentialsToTerminalGroupForUpdatedEmployee(getListUpdatedEmployees.data.EMP_ClockNumber, fcTask_Update.data.FCT_TEG_Code, _credentialsBatchSize))
                        {
                            WELROBEXLog.Debug($"Successfully uploaded employee credentials for clock number:" + getListUpdatedEmployees.data.EMP_ClockNumber + " and terminal group: " + fcTask_Update.data.FCT_TEG_Code, string.Empty);
                        }
                        else
                        {
                            WELROBEXLog.Debug($"Unable to upload employee credentials for clock number:" + getListUpdatedEmployees.data.EMP_ClockNumber + " and terminal group: " + fcTask_Update.data.FCT_TEG_Code, string.Empty);
                        }
                        WELROBEXLog.Debug($"End", "Delete Employee Info" + getListUpdatedEmployees.data.EMP_ClockNumber);
                    }
                    else
                    {
                        // Unrecognised task types are still marked, so they are not picked up
                        // again, and the type and clock number are logged.
                        FCTasksRepository.Instance.updateFc_tasksStatus(fcTask_Update.data.FCT_ID);
                        WELROBEXLog.Info($"UploadUpdatedEmployeesToAllTerminalsForTerminalGroup - ", "Task Type is :" + fcTask_Update.data.FCT_Task_Type + "Employee Clock Number" + fcTask_Update.data.FCT_EMP_ClockNo);
                    }
                }
                return true;
            }
            return false;
        }  

        /// <summary>
        /// Description: Upload the credentials of an updated employee to all terminals in provided terminal group.
        /// </summary>
        public bool UploadCredentialsToTerminalGroupForUpdatedEmployee(int ClockNumber, string terminalGroup, int batchSize)
        {
            // Sends one employee's credentials to each qualifying terminal of the group. It
            // returns true even when the group is empty.
            var getZKTerminalsByGroup = GetListAllZKTerminalsByTerminalGroup(terminalGroup);

            foreach (var terminals in getZKTerminalsByGroup)
            {
                // Only Check Credential List available for the Updated employee - Call ClockNumber
                if ((terminals.data.TER_Number.Trim() == "UFACE402") || (terminals.data.TER_Number.Trim() == "S9223G" || terminals.data.TER_Number.Trim() == "VF380"))
                {
                    // Credentials are selected by clock number only, so the same set is sent to
                    // every terminal in the group. Only the kinds enabled on each terminal are
                    // built.
                    var allZkCreds = ZKCredentialsRepository.Instance.GetZKCredentialsByClockNumber(ClockNumber);

                    if (terminals.data.TER_ZK_AllowFinger == "1")
                    {
                        ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsFinger(terminals.data.TER_Serial, allZkCreds, batchSize);
                    }
                    if (terminals.data.TER_ZK_AllowFace == "1")
                    {
                        ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsFace(terminals.data.TER_Serial, allZkCreds, batchSize);
                    }
                    if (terminals.data.TER_ZK_AllowPhoto == "1")
                    {
                        ZKCredentialsRepository.Instance.BuildZKCommandsCredentialsPhoto(terminals.data.TER_Serial, allZkCreds, batchSize);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Set the terminal timezone offset to one hour for daylight saving time.
        /// </summary>
        public void UpdateTER_ZK_TimezoneMinutesForDST(string serialNumber)
        {
            // Writes 60 minutes as the offset for the terminal with this serial. Every row sharing
            // that serial is updated, and an unknown serial changes nothing.
            var query = "UPDATE Terminals SET TER_ZK_TimezoneMinutes = 60 WHERE TER_Serial = (@serialNumber)";
            DataLayer.GetDataLayer.ExecuteRawQuery(query, new DataParameter("serialNumber", serialNumber));
        }

        /// <summary>
        /// Update Terminal Hours to return to normal time.
        /// </summary>
        public void UpdateTER_ZK_TimezoneMinutesForNormalTime(string serialNumber)
        {
            // Resets the offset to 0 minutes for this serial.
            var query = "UPDATE Terminals SET TER_ZK_TimezoneMinutes = 0 WHERE TER_Serial = (@serialNumber)";
            DataLayer.GetDataLayer.ExecuteRawQuery(query, new DataParameter("serialNumber", serialNumber));
        }

        /// <summary>
        /// Returns the Admin row keyed 'DST_Flag', or whatever GetObject gives when there is no
        /// such row. The two methods below set its value to '1' or '0'.
        /// </summary>
        public iTimeBusinessLayer.Data.AdminDTO getDST_FlagValue()
        {
            var query = "WHERE ADM_Key = 'DST_Flag'";
            return DataLayer.GetDataLayer.GetObject<AdminDTO>(null, null, null, query);
        }

        public void UpdateDST_FlagToDST()
        {
            // Sets the flag to '1'. The terminal offsets are changed separately, through the two
            // timezone methods above.
            var query = "UPDATE Admin SET ADM_Value = '1' WHERE ADM_Key = 'DST_Flag'";
            DataLayer.GetDataLayer.ExecuteRawQuery(query);
        }

        public void UpdateDST_FlagToNormal()
        {
            // Sets the flag back to '0'. It only updates an existing row; no row is inserted.
            var query = "UPDATE Admin SET ADM_Value = '0' WHERE ADM_Key = 'DST_Flag'";
            DataLayer.GetDataLayer.ExecuteRawQuery(query);
        }

        /// <summary>
        /// Terminals set to exactly this pair of zones, with zone1 in TER_ZON_Code1 and zone2 in
        /// TER_ZON_Code2, and this passback action. Swapping the zone codes finds different
        /// terminals.
        /// </summary>
        public List<Terminals> GetTerminalsInAPBZoneForAction(string zoneCode1, string zoneCode2, int passbackAction)
        {

            var param = new List<DataParameter>
            {
                new DataParameter("zone1", zoneCode1),
                new DataParameter("zone2", zoneCode2),
                new DataParameter("passbackAction", passbackAction)
            };
            var query = "WHERE TER_ZON_Code1 = @zone1 and TER_ZON_Code2 = @zone2 and TER_HID_Passback_Action = @passbackAction";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }
        
        /// <summary>
        /// Same ordered zone-pair match as the action lookup, filtered on passback type instead. No
        /// ORDER BY is given, so the order of rows is not fixed.
        /// </summary>
        public List<Terminals> GetTerminalsInAPBZoneForType(string zoneCode1, string zoneCode2, int passbackType)
        {
            var param = new List<DataParameter>();
            param.Add(new DataParameter("zone1", zoneCode1));
            param.Add(new DataParameter("zone2", zoneCode2));
            param.Add(new DataParameter("passbackType", passbackType));
            var query = "WHERE TER_ZON_Code1 = @zone1 and TER_ZON_Code2 = @zone2 and TER_HID_Passback_Type = @passbackType";
            return DataLayer.GetDataLayer.GetObjectList<TerminalsDTO>(null, null, query, null, param.ToArray()).Wrap();
        }
    }
}
