/*
 * Declares a contract that exposes a single non-nullable decimal, PRA_Rate_1.
 */
namespace iTimeBusinessLayer.IData
{
	public interface Iisys_itime_RSA2_ActiveSlotPayRateDTO 
	{
		decimal PRA_Rate_1 {get; set;}
	}
}
