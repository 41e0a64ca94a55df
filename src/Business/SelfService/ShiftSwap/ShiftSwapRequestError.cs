/*
 * Collects request problems in three lists: general errors, errors about the requester's shifts,
 * and errors about the target employee or shifts. HasErrors counts all three, so one message in
 * any list marks the request as failed.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapRequestError
    {
        #region Constructors

        public ShiftSwapRequestError()
        {
            this.Errors = new List<string>();
            this.RequestErrors = new List<string>();
            this.TargetErrors = new List<string>();
        }

        #endregion
        #region Public Properties

        public List<string> Errors { get; set; }

        public List<string> RequestErrors { get; set; }

        public List<string> TargetErrors { get; set; }

        public bool HasErrors
        {
            get
            {
                return this.Errors.Count + this.RequestErrors.Count + this.TargetErrors.Count > 0;
            }
        }




        #endregion
    }
}
