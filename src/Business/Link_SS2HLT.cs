/*
 * Only holds a Link_SS2HLTDTO, either new or passed in; it has no load, save or delete of its own.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class Link_SS2HLT : IEntity<Link_SS2HLTDTO>
    {
        public Link_SS2HLTDTO data { get; set; }

        public Link_SS2HLT()
        {
            data = new Link_SS2HLTDTO();
        }

        public Link_SS2HLT(Link_SS2HLTDTO dto)
        {
            data = dto;
        }
    }
}
