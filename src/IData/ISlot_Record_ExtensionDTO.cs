/*
 * Declares read-write properties: three non-nullable ints, including SRE_Extension_Mins and
 * SRE_SLR_Id, and two string codes.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISlot_Record_ExtensionDTO
    {
        int SRE_Extension_Mins { get; set; }

        string SRE_Extension_Type { get; set; }

        int SRE_Id { get; set; }

        int SRE_SLR_Id { get; set; }

        string SRE_STY_Code { get; set; }
    }
}
