/*
 * Holds one SS_EmailListDTO in data, built empty or from a DTO the caller passes.
 */
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class SS_EmailList : IEntity<SS_EmailListDTO>
    {
        public SS_EmailListDTO data { get; set; }

        public SS_EmailList()
        {
            data = new SS_EmailListDTO();
        }

        public SS_EmailList(SS_EmailListDTO dto)
        {
            data = dto;
        }
    }
}
