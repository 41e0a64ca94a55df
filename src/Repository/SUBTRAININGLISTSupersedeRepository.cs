/*
 * Builds, for one training code, a list of its sub training rows, each flagged with whether any
 * supersession link exists for it. Unlike the other repositories, it sends a complete SELECT to
 * GetObjectListFromSQL rather than a WHERE text, and it sits behind the same lazily created,
 * replaceable Instance.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SUBTRAININGLISTSupersedeRepository : ISUBTRAININGLISTSupersedeRepository
    {
        private static volatile ISUBTRAININGLISTSupersedeRepository instance;
        private static object syncRoot = new object();

        private SUBTRAININGLISTSupersedeRepository() { }

        public static ISUBTRAININGLISTSupersedeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SUBTRAININGLISTSupersedeRepository();
                        }
                    }
                }

                return instance;
            }

            set
            {
                instance = value;
            }
        }

        public List<SUBTRAININGLISTSupersede> GetListSUBTRAININGLISTSupersedeForTrainingCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            // The LEFT JOIN keeps rows that have no link, giving them supersede '' and giving
            // linked rows 'Y'. DISTINCT collapses a row joined to two links into one, because both
            // copies carry the same code, name and 'Y'.
            string sqlFilter = "SELECT DISTINCT STR_Code, STR_Name, Case When [LST_STR_Code] is null then '' else 'Y' end as [supersede] FROM [Sub Training List] LEFT JOIN [Link_STR_Supersession] ON [LST_STR_Code] = [STR_Code] "
                              + "WHERE STR_TRL_Code = @code Order By STR_Name";
            return (List<SUBTRAININGLISTSupersede>)DataLayer.GetDataLayer.GetObjectListFromSQL<SUBTRAININGLISTSupersedeDTO>(selectSQL: sqlFilter, parameters: parameters.ToArray()).Wrap<SUBTRAININGLISTSupersedeDTO>();
        }
    }
}
