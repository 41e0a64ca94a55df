using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Sub department linked to its department by SDP_DEP_Code.
    /// </summary>
    public interface ISubDepartmentsDTO
    {
        string SDP_Code { get; set; }

        DateTime? SDP_CustomDate1 { get; set; }

        string SDP_DEP_Code { get; set; }

        string SDP_Email { get; set; }

        string SDP_Name { get; set; }

        decimal? SDP_Training_Budget { get; set; }
    }
}
