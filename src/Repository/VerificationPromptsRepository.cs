/*
 * Looks up one verification prompt by its ID through a single, lazily created repository instance.
 * The method builds an input parameter and a WHERE clause, then asks the data layer for a DTO. It
 * casts the DTO's Wrap result to the business type and returns it.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class VerificationPromptsRepository
    {
        private static volatile VerificationPromptsRepository instance;
        private static object syncRoot = new Object();

        private VerificationPromptsRepository()
        {
            
        }

        public static VerificationPromptsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new VerificationPromptsRepository();
                    }
                }

                return instance;
            }
        }

	    public VerificationPrompts GetVerificationPrompt(int iVerificationPromptID)
	    {
		    var sqlParameterList = new List<DataParameter>();
		    sqlParameterList.Add(new DataParameter("iVerificationPromptID", iVerificationPromptID, DataParameter.ParamDirection.Input));

		    // The clause refers to the ID by the parameter name added above, so the two names must
		    // stay in step.
		    var extraClause = "WHERE VerificationPromptID = @iVerificationPromptID";
		    var dataObject = DataLayer.GetDataLayer.GetObject<VerificationPromptsDTO>(customSQLString: extraClause, parameters: sqlParameterList.ToArray());

		    // If Wrap returns a non-null object of another type, this cast throws.
		    return (VerificationPrompts)dataObject.Wrap();
	    }
    }
}
