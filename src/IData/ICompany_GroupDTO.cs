/*
 * Describes a company group with an int id, a name and an optional custom date.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICompany_GroupDTO
    {
        DateTime? CGR_CustomDate1 { get; set; }

        int CGR_ID { get; set; }

        string CGR_Name { get; set; }
    }
}
