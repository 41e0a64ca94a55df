/*
 * Reads, checks and changes rows of the Rotas table through the shared DataLayer, and copies a
 * whole rota family together with its company links, working rota days and day shifts. Rows form
 * families: rows at level 1 or above carry the family code in ROT_RotationParentRota, and rows
 * above level 1 add a -NNN level suffix to code and name, as DuplicateRotasWithChildren builds
 * them. The Check methods count matching rows and return true for any non-zero count.
 * DuplicateRotasWithChildren runs four of those checks before it loads the source family and saves
 * each row under its new code. The list methods return business wrappers made by Wrap().
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;

namespace iTimeBusinessLayer.Repository
{
	public sealed class RotasRepository : IRotasRepository
    {
        /// <summary>
        /// Lock object that serialises the first creation of the shared instance.
        /// </summary>
        static object syncRoot = new object();
        /// <summary>
        /// Marked volatile so a thread that reads a non-null value outside the lock sees a fully
        /// built object.
        /// </summary>
        static volatile IRotasRepository instance;

        private RotasRepository()
        {
             
        }

		public static IRotasRepository Instance
        {
            get
            {
                // The first null test skips the lock once the instance exists; the second, inside
                // the lock, stops two threads that both passed the first test from each creating
                // an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new RotasRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller; setting null makes the next get
            // build a fresh RotasRepository.
            set { instance = value; }
        }
		
		
		#region Public Are Methods ------------------------------------------------------------
		/// <summary>
        /// NB This is a special update called from inside the transaction scope of the Rota Save
        /// </summary>
        /// <param name="code"></param>
        /// <param name="rotationLevel"></param>
        /// <param name="rotationAlias"></param>
        public void UpdateRotationLevelAlias(string code, int rotationLevel, string rotationAlias)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("rotationAlias", rotationAlias, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("rotationLevel", rotationLevel, DataParameter.ParamDirection.Input));

            // Sets the alias on every row of the family at the given level: the head row matches
            // on ROT_Code, and child rows match on ROT_RotationParentRota.
            string query = "UPDATE Rotas SET ROT_RotationLevelAlias = @rotationAlias " +
                "WHERE (ROT_Code = @code OR ROT_RotationParentRota = @code) AND ROT_RotationLevel = @rotationLevel";

            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
        }

        /// <summary>
        /// NB This is a special update called from inside the transaction scope of the Rota Save
        /// </summary>
        /// <param name="oldRotaCode"></param>
        /// <param name="newRotaCode"></param>
        public void UpdateRotasChangeRotaCode(string oldRotaCode, string newRotaCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("oldRotaCode", oldRotaCode, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("newRotaCode", newRotaCode, DataParameter.ParamDirection.Input));

            // Only rows whose own code equals oldRotaCode are renamed; rows that point to it
            // through ROT_RotationParentRota keep the old parent value.
            string query = "UPDATE [Rotas] SET ROT_Code = @newRotaCode " +
                "WHERE ROT_Code = @oldRotaCode";

            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
        }
        /// <summary>
        /// NB This is a special update called from inside the transaction scope of the Rota Save
        /// </summary>
        /// <param name="code"></param>
        public void DeleteRotasForMultiParentRotaCodeExcludingParent(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            // The head of a multi-rotation family has its own code as ROT_RotationParentRota (see
            // DuplicateRotasWithChildren), so ROT_Code <> @code keeps the head row and deletes
            // only its children.
            string criteria = "WHERE ROT_RotationParentRota = @code " +
                "AND ROT_Code <> @code";

            DataLayer.GetDataLayer.DeleteObject<RotasDTO>(null, null, null, criteria, null, parameters.ToArray());
        }

        public bool CheckRotasCodeExists(string code)
        {
            // Loads the business object by code and reports whether any row came back.
            return new Business.Rotas(code).HasData();
        }
        
        public bool CheckRotasMultiParentRotaCodeExists(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            // True when any row names this code as its parent, so the code already heads a
            // multi-rotation family.
            string criteria = "WHERE ROT_RotationParentRota = @code";

            int count = DataLayer.GetDataLayer.GetCount<RotasDTO>(null, criteria, null, parameters.ToArray());

            if (count != 0)
            {
                return true;
            }
            return false;
        }

        public bool CheckRotasNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // The rota's own row is excluded, so a rota keeps its current name without clashing;
            // rota A named Early passes for code A, but fails if rota B is also named Early.
            string criteria = "WHERE ROT_Code <> @code " +
                "AND ROT_Name = @name";

            int count = DataLayer.GetDataLayer.GetCount<RotasDTO>(null, criteria, null, parameters.ToArray());

            if (count != 0)
            {
                return true;
            }
            return false;
        }

        public bool CheckRotasMultiNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // Also matches suffixed child names, so for name Early a row named Early-002 counts as
            // a clash, which is the form produced when a family is duplicated; rows whose parent
            // is this code are ignored.
            string criteria = "WHERE ROT_RotationParentRota <> @code " +
                "AND (ROT_Name = @name OR ROT_Name LIKE @name + '-[0-9][0-9][0-9]')";

            int count = DataLayer.GetDataLayer.GetCount<RotasDTO>(null, criteria, null, parameters.ToArray());

            if (count != 0)
            {
                return true;
            }
            return false;
        }

        public List<Rotas> GetListAllRotas()
		{
		    string criteria = "ORDER BY ROT_Code ASC";

            return DataLayer.GetDataLayer.GetObjectList<RotasDTO>(null, null, criteria, null).Wrap();
        }

        public List<Rotas> GetListAllMainRotas()
        {
            // Level below 2 keeps single rotas (level 0) and family heads (level 1) and leaves out
            // suffixed child rows.
            string criteria = "WHERE ROT_RotationLevel < 2 ORDER BY ROT_Code ASC";

            return DataLayer.GetDataLayer.GetObjectList<RotasDTO>(null, null, criteria, null).Wrap();

        }

        public List<Rotas> GetRotasListForClockNo(int ClockNumber)
        {
            DataParameter param = new DataParameter("@ClockNo", ClockNumber, DataParameter.ParamDirection.Input);

            // The criteria string joins Employees on EMP_ROT_Code before its WHERE, giving the
            // rotas assigned to that clock number; rotas with an empty ROT_Flexi_Period are left
            // out.
            String sortCriteria = " JOIN Employees ON Employees.EMP_ROT_Code = Rotas.ROT_Code WHERE EMP_ClockNumber = @ClockNo AND ROT_Flexi_Period <> ''";

            return DataLayer.GetDataLayer.GetObjectList<RotasDTO>(null, null, sortCriteria, null, param).Wrap();
        }

        public List<Rotas> GetListRotasForRotaCodeOrParentRotaCode(string rotaCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("rotaCode", rotaCode, DataParameter.ParamDirection.Input));

            // Returns the head row and all its children, in ascending level order.
            string criteria = "WHERE (ROT_Code = @rotaCode OR ROT_RotationParentRota = @rotaCode) " +
                "ORDER BY ROT_RotationLevel ASC";

            return DataLayer.GetDataLayer.GetObjectList<RotasDTO>(null, null, criteria, null, parameters.ToArray()).Wrap();
        }
        /// <summary>
        /// This deeply copies the Rotas and any children and grandchildren rows from the [Rotas] table
        /// together with their Link_CMP2ROT, WorkingRotaDays and Working_Day_Shifts rows
        /// Presently this does not copy any WorkingDaysContracted rows
        /// IMPORTANT: This will reject if the newly recreated rotas keys are duplicated on the database
        /// </summary>
        /// <param name="code"></param>
        /// <param name="newCode"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public string DuplicateRotasWithChildren(string code, string newCode, string newName)
        {
            // The checks run in order, and only the first one that fails raises its message: empty
            // or null code, empty or null name, then clashes on code, on parent code, on name and
            // on suffixed name.
            if (newCode == "" || newCode == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "");

            }
            else if (newName == "" || newName == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "");
            }
            else if (CheckRotasCodeExists(newCode))
            {
                LanguageHelper.RaiseException("Value already exists", "");
            }
            else if (CheckRotasMultiParentRotaCodeExists(newCode))
            {
                LanguageHelper.RaiseException("Value already exists", "");
            }
            else if (CheckRotasNameExists(newCode, newName))
            {
                // Rows coded newCode are excluded by this check, but the code check above has
                // already found none, so any existing row with this name counts as a clash.
                LanguageHelper.RaiseException("Value already exists", "");
            }
            else if (CheckRotasMultiNameExists(newCode, newName))
            {
                LanguageHelper.RaiseException("Value already exists", "");
            }
            //Get a list of 'this' and its children and grandchildren rotas that we need to duplicate
            List<Rotas> sourceRotasList = GetListRotasForRotaCodeOrParentRotaCode(code);

            //Loop through them to save the duplicate rota
            foreach (Rotas rotas in sourceRotasList)
            {
                // Kept before ROT_Code is overwritten, because the link, day and shift lookups
                // below must still find the rows of the source rota.
                string oldRotasCode = rotas.data.ROT_Code;
                rotas.data.ROT_Code = newCode;
                rotas.data.ROT_Name = newName;

                // Worked case for newCode NEW: a level 0 row becomes NEW with its parent field
                // unchanged, a level 1 row becomes NEW with parent NEW, and a level 3 row becomes
                // NEW-003 with parent NEW.
                if (rotas.data.ROT_RotationLevel > 0)
                {
                    if (rotas.data.ROT_RotationLevel > 1)
                    {
                        // The 000 format pads the level to three digits, so level 2 gives -002 and
                        // level 12 gives -012, matching the pattern used by
                        // CheckRotasMultiNameExists.
                        rotas.data.ROT_Code += string.Format("-{0:000}", rotas.data.ROT_RotationLevel);
                        rotas.data.ROT_Name += string.Format("-{0:000}", rotas.data.ROT_RotationLevel);
                    }
                    // Every row at level 1 or above now points at newCode, so the level 1 head
                    // ends up as its own parent.
                    rotas.data.ROT_RotationParentRota = newCode;
                }

                //Save the new ROTAS row to the database
                rotas.data.Save();
                
                //Similar process for Link_CMP2ROT except there isn't anything to update it's just duplicated
                List<Link_CMP2ROT> link_CMP2ROTList = Link_CMP2ROTRepository.Instance.GetListLink_CMP2ROTForRotaCode(oldRotasCode);

                // Each link row found under the old code is given the new rota code and saved.
                foreach (Link_CMP2ROT link_CMP2ROT in link_CMP2ROTList)
                {
                    link_CMP2ROT.data.LC2R_ROT_Code = rotas.data.ROT_Code;
                    link_CMP2ROT.data.Save(null, null);
                }

                //Similar process for WorkingRotaDays 
                List<WorkingRotaDays> workingRotaDaysList = WorkingRotaDaysRepository.Instance.GetWorkingRotaDaysListForRota(oldRotasCode);
                // Each working rota day found under the old code is given the new rota code and
                // saved.
                foreach (WorkingRotaDays workingRotaDayDTO in workingRotaDaysList)
                {
                    workingRotaDayDTO.data.WRD_ROT_Code = rotas.data.ROT_Code;
                    workingRotaDayDTO.data.Save();
                }
               
                //Similar process for Working_Day_Shifts 
                Working_Day_ShiftsRepository.Instance.DuplicateWorking_Day_ShiftsForRota(oldRotasCode, rotas.data.ROT_Code);

                //Duplicating a Rota will not duplicate the WorkingDaysContracted records.
            }

            // Returns newCode as given, not the suffixed codes of the child rows.
            return newCode;
        }

        public List<Rotas> GetListAllRSARotasForCompany(string company)
        {
            List<JoinParameters> joinParameters = new List<JoinParameters>();
            // An inner join, so only rotas with at least one Link_CMP2ROT row are returned,
            // filtered to the given company.
            joinParameters.Add(new JoinParameters("Rotas", "ROT_Code", "Link_CMP2ROT",
                "LC2R_ROT_Code", JoinParameters.JoinType.InnerJoin));

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            string criteria = "WHERE LC2R_CMP_Code = @company " +
                "AND ROT_IsRSASiteRota = 'Y' " +
                "ORDER BY ROT_Code ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<RotasDTO>(null,
                null, criteria, joinParameters, null, parameters.ToArray()).Wrap();
        }

        public List<Rotas> GetListAllNonRSARotasForCompany(string company)
        {
            List<JoinParameters> joinParameters = new List<JoinParameters>();
            joinParameters.Add(new JoinParameters("Rotas", "ROT_Code", "Link_CMP2ROT",
                "LC2R_ROT_Code", JoinParameters.JoinType.InnerJoin));

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            // ISNULL treats missing ROT_Days as 0, so rotas with no days are excluded; under SQL
            // comparison rules a NULL ROT_IsRsaSiteRota also fails <> 'Y' and is excluded.
            string criteria = "WHERE ISNULL(ROT_Days, 0) > 0 " +
                "AND ROT_RotationLevel <= 1 " +
                "AND ROT_IsRsaSiteRota <> 'Y' " +
                "AND LC2R_CMP_Code = @company " +
                "ORDER BY ROT_Name";

            return DataLayer.GetDataLayer.GetObjectListJoin<RotasDTO>(null,
                null, criteria, joinParameters, null, parameters.ToArray()).Wrap();
        }

        public List<Rotas> GetListAllMultiRotationRotasForCompany(string company)
        {
            List<JoinParameters> joinParameters = new List<JoinParameters>();
            joinParameters.Add(new JoinParameters("Rotas", "ROT_Code", "Link_CMP2ROT",
                "LC2R_ROT_Code", JoinParameters.JoinType.InnerJoin));

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            // Same filter as the non-RSA list, except that only family heads (level 1) qualify, so
            // single level 0 rotas and child rows are left out.
            string criteria = "WHERE ISNULL(ROT_Days, 0) > 0 " +
                "AND ROT_RotationLevel = 1 " +
                "AND ROT_IsRsaSiteRota <> 'Y' " +
                "AND LC2R_CMP_Code = @company " +
                "ORDER BY ROT_Name";

            return DataLayer.GetDataLayer.GetObjectListJoin<RotasDTO>(null,
                null, criteria, joinParameters, null, parameters.ToArray()).Wrap();
        }

        public List<Rotas> GetListAllRotasbyEmpRotaCode(string rotaCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("@rotaCode", rotaCode, DataParameter.ParamDirection.Input));
            // Exact match on the rota code; no join with employees is made.
            string criteria = "WHERE ROT_Code = @rotaCode";
            return DataLayer.GetDataLayer.GetObjectList<RotasDTO>(null,
    null, criteria, null, parameters.ToArray()).Wrap();
        }

        #endregion
    }
}
