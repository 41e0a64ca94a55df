/*
 * Carries a GPC id, its AllowRequest flag, a DAY_FIELD and an EMP_COUNT.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IGroupCoverEmployeesDTO

    {

		int DAY_FIELD { get; set; }

		int EMP_COUNT { get; set; }

		char GPC_AllowRequest { get; set; }

		int GPC_Id { get; set; }

    }

}
