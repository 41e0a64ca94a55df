/*
 * Declares a repository that fetches one Link_Grouped_Exceptions record by its int exception code.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_Grouped_ExceptionsRepository
    {
        Link_Grouped_Exceptions GetLink_Grouped_ExceptionsByExceptionCode(int exceptionCode);
    }
}
