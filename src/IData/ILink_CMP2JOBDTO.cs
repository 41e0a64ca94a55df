/*
 * Links a CMP code string to an int JOB id.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2JOBDTO

    {

		string LC2JOB_CMP_Code { get; set; }

		int LC2JOB_JOB_ID { get; set; }

    }

}
