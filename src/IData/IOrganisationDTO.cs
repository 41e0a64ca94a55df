/*
 * Declares an ORG entry with an int id, a name and an optional custom date.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IOrganisationDTO

    {

		int ORG_ID { get; set; }

		string ORG_Name { get; set; }

		DateTime? ORG_CustomDate1 { get; set; }

    }

}
