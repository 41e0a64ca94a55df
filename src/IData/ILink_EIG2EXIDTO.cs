/*
 * Links an EIG id to an EXI code, both held as ints.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_EIG2EXIDTO

    {

		int LEG2EI_EIG_ID { get; set; }

		int LEG2EI_EXI_Code { get; set; }

    }

}
