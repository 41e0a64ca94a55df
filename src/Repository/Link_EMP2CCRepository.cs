using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Helper;
using System.Windows.Forms;
using System;

namespace iTimeBusinessLayer.Repository
{
  public sealed class Link_EMP2CCRepository : ILink_EMP2CCRepository
  {
    #region Singleton Logic
    private static volatile ILink_EMP2CCRepository instance;
    private static object syncRoot = new object();

    private Link_EMP2CCRepository() { }

    /// <summary>
    /// Created lazily under a lock with a second null check, so concurrent first calls share one
    /// instance; the setter replaces it outright, so a substitute can be installed.
    /// </summary>
    public static ILink_EMP2CCRepository Instance
    {
      get
      {
        if (instance is null)
        {
          lock (syncRoot)
          {
            if (instance is null)
            {
              instance = new Link_EMP2CCRepository();
            }
          }
        }

        return instance;
      }
      set
      {
        instance = value;
      }

    }
    #endregion

    /// <summary>
    /// Mode 0 counts this employee's links whose leave date is after the given date or empty; any other mode
    /// counts links whose leave date equals it. True when at least one row matches.
    /// </summary>
    private bool CheckMTLExists(int mode, int clockno, DateTime? leavedate) {
      // Mode 0 : we need to update so if any "later than" date exists we need to 
      // check if it has any entries after the leaving date
      // Mode 1 : we need to revert to the original leaving date in the MTL records.

      System.Collections.Generic.List<DataParameter> parameters = [
        new DataParameter("clockno", clockno),
        new DataParameter("leavedate", leavedate)
      ];

      string extra;
      if (mode == 0)
        extra = "WHERE EMP_ClockNumber = @clockno AND (ELC_Leave_Date > @leavedate OR ELC_Leave_Date IS NULL)";
      else
        extra = "WHERE EMP_ClockNumber = @clockno AND ELC_Leave_Date = @leavedate";

      if (DataLayer.GetDataLayer.GetCount<Link_EMP2CCDTO>(customSQLString: extra, parameters: [.. parameters]) == 0)
        return false;

      return true;
    }

    /// <summary>
    /// Returns true when there are no later-dated links or the user accepts moving them; false when
    /// the user declines and the employee's leaving date is put back.
    /// </summary>
    public bool UpdateMTL_LeaveDate(int clockno, DateTime? leavedate, DateTime? originaldate) {

      System.Collections.Generic.List<DataParameter> parameters = [
        new DataParameter("clockno", clockno),
        new DataParameter("leavedate", leavedate),
        new DataParameter("originaldate", originaldate)
      ];

      string message = "";
      string sql = "";
      bool saveok = false; 

      // Does this clocknumber have linked MTL records ?
      if (CheckMTLExists(0, clockno, leavedate)) {
        message = "This employee record has Multiple Timesheets linked to it. \nAll links without a leaving date or a leaving date later " +
          "\nthan the Actual Leaving Date you have just entered will " +
          "\nbe updated to match this.";

        if (System.Windows.Forms.MessageBox.Show(message, "Leaving Date", MessageBoxButtons.YesNo) == DialogResult.Yes) {
          // Null leave dates are included too, so open links are closed on the new date.
          sql = "UPDATE Link_EMP2CC SET ELC_Leave_Date = @leavedate WHERE EMP_ClockNumber = @clockno AND (ELC_Leave_Date > @leavedate OR ELC_Leave_Date IS NULL)";
          message = "Linked Timesheets updated.";
          saveok = true;
        }
        else {
          // We need to set the employee record back to its original leaving date or null.
          if (originaldate == null) {
            sql = "UPDATE Employees SET EMP_Left_Date = Null WHERE EMP_Clocknumber = @clockno";
            message = "Employee Actual Leaving date will be cleared.";
          }
          else {
            sql = "UPDATE Employees SET EMP_Left_Date = @originaldate WHERE EMP_Clocknumber = @clockno";
            message = $"Employee Actual Leaving date will be reset to {originaldate.ToString()}";
          }
        }

        // Runs whichever statement the dialog chose, so on "No" the employee row is changed, not
        // the links.
        DataLayer.GetDataLayer.ExecuteRawQuery(sql, [.. parameters]);
        System.Windows.Forms.MessageBox.Show(message, "Leaving Date", MessageBoxButtons.OK);
      }
      else {
        saveok = true;
      }

      return saveok;

    }

    /// <summary>
    /// The existence check compares links with leavedate, but the update matches them on
    /// originaldate.
    /// </summary>
    public bool ClearMTL_LeaveDate(int clockno, DateTime? leavedate, DateTime? originaldate) {

      System.Collections.Generic.List<DataParameter> parameters = [
        new DataParameter("clockno", clockno),
        new DataParameter("leavedate", leavedate),
        new DataParameter("originaldate", originaldate)
      ];

      // Does this clocknumber have linked MTL records ?
      string message = "";
      string sql = "";
      bool saveok = false;

      if (CheckMTLExists(1, clockno, leavedate)) {
        message = "This employee record has Multiple Timesheets linked to it. \nAll links with a leaving date the same as the default will " +
          "\nbe reset to blank.";
        if (System.Windows.Forms.MessageBox.Show(message, "Leaving Date", MessageBoxButtons.OKCancel) == DialogResult.OK) {
          sql = "UPDATE Link_EMP2CC SET ELC_Leave_Date = NULL WHERE EMP_ClockNumber = @clockno AND ELC_Leave_Date = @originaldate";
          message = "Linked Timesheets updated.";
        }
        else { // We need to reset the employee record back to the record in memory's original date if it has one.
          // Written whether or not originaldate is null, so a null original clears the employee's
          // leaving date.
          sql = "UPDATE Employees SET EMP_Left_Date = @originaldate WHERE EMP_Clocknumber = @clockno";

          if (originaldate == null)
            message = "Employee Actual Leaving date has been cleared.";
          else {
            message = $"Employee Actual Leaving date has been reset to {originaldate.ToString()}";
            // True only when the user cancels and a non-null original date is restored; every
            // other path returns false.
            saveok = true;
          }
        }

        DataLayer.GetDataLayer.ExecuteRawQuery(sql, [.. parameters]);
        System.Windows.Forms.MessageBox.Show(message, "Leaving Date", MessageBoxButtons.OK);
      }

      return saveok;
    }

    public Link_EMP2CC GetLink_EMP2CCRateForClockCCCode(int ClockNumber, string CC_Code)
    {
      System.Collections.Generic.List<DataParameter> parameters = [
        new DataParameter("@ClockNumber", ClockNumber),
        new DataParameter("@CC_Code", CC_Code)
      ];

      string extra = "WHERE EMP_ClockNumber = @ClockNumber AND CC_Code = @CC_Code";

      // Matches on both clock number and cost centre code, so usually one link is expected.
      return DataLayer.GetDataLayer.GetObjectList<Link_EMP2CCDTO>(customSQLString: extra, parameters: [.. parameters]).Wrap<Link_EMP2CC>().FirstOrDefault();
    }
  }
}
