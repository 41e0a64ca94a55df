/*
 * Declares one query for ExceptionsEmployees rows matching a company code on a single date.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    using System.Collections.Generic;
    
    public interface IExceptionsEmployeesRepository
    {
        List<ExceptionsEmployees> GetListExceptionsByCompanyAndDate(string company, DateTime date);
    }
}
