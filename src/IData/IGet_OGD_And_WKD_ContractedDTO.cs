/*
 * Pairs a char OGD_Contracted flag with a double Contracted value.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IGet_OGD_And_WKD_ContractedDTO

    {

		char OGD_Contracted { get; set; }

		double Contracted { get; set; }

    }

}
