/*
 * Links an EXC code and a row id to a Guid link id. System supplies Guid.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface ILink_Grouped_ExceptionsDTO

    {

		int LGE_EXC_Code { get; set; }

		int LGE_Id { get; set; }

		Guid LGE_Link_Id { get; set; }

    }

}
