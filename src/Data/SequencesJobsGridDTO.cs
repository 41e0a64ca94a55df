/*
 * Extends the Sequences row with two string columns, SEL_Description and CC_Name. Each carries an
 * extra mapping argument, Sequence List or Cost Centres, which the inherited base columns do not
 * have.
 */
using System.Collections.Generic;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.SequencesJobsGrid))]
    [TableMappingAttribute("Sequences")]
    public class SequencesJobsGridDTO : SequencesDTO, ISequencesJobsGridDTO
    {
        public SequencesJobsGridDTO()
        {
        }


        [DataMapping("SEL_Description", true, false, "Sequence List")]
        public string SEL_Description { get; set; }


        [DataMapping("CC_Name", true, false, "Cost Centres")]
        public string CC_Name { get; set; }

    }
}
