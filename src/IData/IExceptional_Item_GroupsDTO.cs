/*
 * Describes an exceptional item group by integer id and name, plus five numbered custom strings.
 * The interface gives those strings no fixed meaning.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;

namespace iTimeBusinessLayer.IData
{
    public interface IExceptional_Item_GroupsDTO
    {
        #region Fields 

        string EIG_Custom1 { get; set; }

        string EIG_Custom2 { get; set; }

        string EIG_Custom3 { get; set; }

        string EIG_Custom4 { get; set; }

        string EIG_Custom5 { get; set; }

        int EIG_ID { get; set; }

        string EIG_Name { get; set; }

        #endregion

    }
}
