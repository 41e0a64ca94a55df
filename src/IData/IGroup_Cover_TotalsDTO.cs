/*
 * Pairs a GPC id and GCW code with EMP_COUNT and dayField ints.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IGroup_Cover_TotalsDTO

    {

		int GPC_Id { get; set; }

		string GCW_Code { get; set; }

		int EMP_COUNT { get; set; }

		int dayField { get; set; }

    }

}
