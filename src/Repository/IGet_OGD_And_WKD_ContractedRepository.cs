/*
 * Declares one lookup of Get_OGD_And_WKD_Contracted for a clock number, start date and code
 * string.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    
    public interface IGet_OGD_And_WKD_ContractedRepository
    {
        Get_OGD_And_WKD_Contracted GetOGDAndWKDContracted(int clockno, DateTime dateFrom, string code);
    }
}
