/*
 * Carries a TRL row's code, name, training cycle and TRT code together with LC2TRL_CMP_Code, with
 * no BaseObject base class or TableMapping.
 */
namespace iTimeBusinessLayer.Data;

[Entity(typeof(Business.its_sm_JobTypeTraining))]
public class its_sm_JobTypeTrainingDTO : IData.Iits_sm_JobTypeTrainingDTO
{
    #region Data Column Mappings
    [DataAttributes.DataMapping("TRL_Code", true)]
    public int TRL_Code { get; set; }
    [DataAttributes.DataMapping("TRL_Name", true)]
    public string TRL_Name { get; set; }
    [DataAttributes.DataMapping("TRL_Training_Cycle", true)]
    public string TRL_Training_Cycle { get; set; }
    [DataAttributes.DataMapping("TRL_TRT_Code", true)]
    public string TRL_TRT_Code { get; set; }
    /// <summary>
    /// Uses the same column name as Link_CMP2TRLDTO, where the TRL code is also an int, which
    /// matches TRL_Code here.
    /// </summary>
    [DataAttributes.DataMapping("LC2TRL_CMP_Code", true)]
    public string LC2TRL_CMP_Code { get; set; }
    #endregion
}
