/*
 * Holds double totals, an IsCurrent flag and a settable List of Flexitime objects. The Business
 * using supplies the Flexitime type.
 */
using System.Collections.Generic;

using iTimeBusinessLayer.Business;



namespace iTimeBusinessLayer.IData

{
    public interface IFlexitime_CalculationsDTO

    {

		double Adjust { get; set; }

		double Balance { get; set; }

		double Current { get; set; }

		List<Flexitime> FlexitimeList { get; set; }

		bool IsCurrent { get; set; }

		double Scheduled { get; set; }

		double Worked { get; set; }

    }

}
