/*
 * Pairs an int MDL code with optional DBL and MED codes.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IMedicalDisabilityListDTO

    {

		int MDL_Code { get; set; }

		int? MDL_DBL_Code { get; set; }

		int? MDL_MED_Code { get; set; }

    }

}
