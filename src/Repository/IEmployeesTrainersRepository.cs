/*
 * Declares two trainer lists, one limited to current trainers; neither takes a user parameter.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEmployeesTrainersRepository
    {
        List<EmployeesTrainers> GetListAllTrainersForUser();
        List<EmployeesTrainers> GetListAllCurrentTrainersForUser();
    }
}
