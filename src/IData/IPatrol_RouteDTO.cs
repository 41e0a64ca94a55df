/*
 * Read-write contract. PAR_AllowRand is bool?, so it has three states: true, false and unset.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_RouteDTO
    {
        bool? PAR_AllowRand { get; set; }
        string PAR_Desc { get; set; }
        int PAR_ID { get; set; }
    }

}
