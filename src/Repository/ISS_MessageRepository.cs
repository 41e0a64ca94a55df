/*
 * Declares reads, counts, a delete and an insert for SS_Message. The criteria-based reads take a
 * criteria string with any number of DataParameter values.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Business.SelfService;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISS_MessageRepository
    {
        /// <summary>
        /// Takes a clock number as well as the id, and returns an int.
        /// </summary>
        int Delete(int id, int clockNumber);

        int GetCount(string criteria, params DataParameter[] parameters);

        SS_Message GetInstance(int id);
        /// <summary>
        /// Overload that adds an employee clock number to the id lookup.
        /// </summary>
        SS_Message GetInstance(int id, int empClockNo);

        List<SS_Message> GetList(string criteria, params DataParameter[] parameters);

        int GetNewMessageCount(int employeeClockNumber);

        List<SS_Message> GetUnsentEmails();

        /// <summary>
        /// Takes every field as a separate argument. SSM_Send_Email is a string, not a bool.
        /// </summary>
        void InsertSSMessageEntry(string SSM_Author_UserName, int SSM_Recipient_ClockNumber, string SSM_Subject, string SSM_Body, System.DateTime SSM_Created, string SSM_Send_Email);
    }
}
