/*
 * Declares a read-write property contract for sequence fields that implementing classes must
 * expose, with no behaviour of its own. Nullable value types mark fields that can be left unset,
 * while SEQ_Id is a plain int and so always holds a number, zero by default.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISequencesDTO
    {
        decimal? SEQ_BudgetCost { get; set; }

        /// <summary>
        /// SEQ_BudgetTime is a float while SEQ_BudgetCost, SEQ_Percentage and SEQ_Rate are
        /// decimal?, so moving a value between them needs an explicit cast.
        /// </summary>
        float? SEQ_BudgetTime { get; set; }

        string SEQ_CC_Code { get; set; }

        string SEQ_Code { get; set; }

        string SEQ_Custom1 { get; set; }

        /// <summary>
        /// Custom10 sits between Custom1 and Custom2 because members are ordered alphabetically;
        /// the order has no effect on implementers.
        /// </summary>
        string SEQ_Custom10 { get; set; }

        string SEQ_Custom2 { get; set; }

        string SEQ_Custom3 { get; set; }

        string SEQ_Custom4 { get; set; }

        string SEQ_Custom5 { get; set; }

        string SEQ_Custom6 { get; set; }

        string SEQ_Custom7 { get; set; }

        string SEQ_Custom8 { get; set; }

        string SEQ_Custom9 { get; set; }

        int SEQ_Id { get; set; }

        int? SEQ_JOB_Id { get; set; }

        int? SEQ_No { get; set; }

        decimal? SEQ_Percentage { get; set; }

        /// <summary>
        /// SEQ_Productive and SEQ_Status are char?, so each holds one character or null.
        /// </summary>
        char? SEQ_Productive { get; set; }

        decimal? SEQ_Rate { get; set; }

        int? SEQ_SEL_Id { get; set; }

        char? SEQ_Status { get; set; }

        string SEQ_Terminal_Code { get; set; }
    }
}
