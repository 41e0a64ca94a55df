/*
 * Pairs an employee clock number with an employee id, both held as ints.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_EMP2EMPDTO

    {

		int LEMP_EMP_ClockNumber { get; set; }

		int LEMP_EMP_ID { get; set; }

    }

}
