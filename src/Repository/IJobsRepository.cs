/*
 * Declares Jobs lookups: a code check with id, all jobs, open jobs for a company with a nullable
 * jobId, and company jobs with a terminal.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;

    public interface IJobsRepository 
    {
        bool CheckJobsCodeExists(int id, string code);
        List<Jobs> GetListAllJobs();
        List<Jobs> GetListAllOpenJobsForCompany(string company, int? jobId);
        List<Jobs> GetListOfJobsByCompanyWithTerminal(string company);
    }
}
