/*
 * Declares MobileNumbers access by string terminal code: list the numbers, or delete them.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IMobileNumbersRepository
    {
        List<MobileNumbers> GetListMobileNumbersByTerminalCode(string code);
        void DeleteMobileNumbersByTerminalCode(string code);
    }
}
