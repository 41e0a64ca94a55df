/*
 * Builds the subject line and HTML body of notification messages about an employee's absence
 * requests, absence cancellations and removed pending requests. A generator is created for one
 * employee and given the absence and sickness type lists through its Set methods. Then one
 * Generate method is called, which returns true after storing the text that callers read from
 * Subject and Body. Each request or record becomes one list item through ListItem, which asks
 * ProcessRequestedAbsences for the type name and full description using the stored type lists.
 * Errors while building are logged and reported as false.
 */
using welrobex.Common.Logging;
using iTimeBusinessLayer.IBusiness;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class MessageGenerator
    {
        /// <summary>
        /// These fields hold the text from the last successful Generate call and stay null until
        /// one succeeds. A call that throws after setting _subject leaves the new subject paired
        /// with the earlier _body.
        /// </summary>
        private string _subject;
        private string _body;
        /// <summary>
        /// Supplies the name, clock number and company code for every message. Each Generate method
        /// reads it directly, so it must be non-null.
        /// </summary>
        private IEmployee _employee;
        /// <summary>
        /// These type lists are passed unchanged to DeriveFullAbsenceDescription for each list
        /// item. They are read only while a message is being built, so they must be set before a
        /// Generate call for that call's descriptions to use them.
        /// </summary>
        private List<HolidayTypes> _holidayTypes;
        private List<AbsencePaid> _absencePaid;
        private List<AbsenceTypes> _absenceTypes;
        private List<SickPaid> _sickPaid;
        private List<SickTypes> _sickTypes;
        private List<SubAbsencePaid> _subAbsencePaid;
        private List<SubAbsenceTypes> _subAbsenceTypes;
        private List<SubSickPaid> _subSickPaid;
        private List<SubSickTypes> _subSickTypes;


        /// <summary>
        /// The employee is fixed for the generator's lifetime, so messages for a different employee
        /// need a new generator.
        /// </summary>
        public MessageGenerator(IEmployee employee)
        {
            _employee = employee;
        }

        public string Subject
        {
            get { return _subject; }
        }

        public string Body
        {
            get { return _body; }
        }

        public void SetHolidayTypes(List<HolidayTypes> value)
        {
            _holidayTypes = value;
        }
        public void SetAbsencePaid(List<AbsencePaid> value)
        {
            _absencePaid = value;
        }
        public void SetAbsenceTypes(List<AbsenceTypes> value)
        {
            _absenceTypes = value;
        }
        public void SetSickPaid(List<SickPaid> value)
        {
            _sickPaid = value;
        }
        public void SetSickTypes(List<SickTypes> value)
        {
            _sickTypes = value;
        }
        public void SetSubAbsencePaid(List<SubAbsencePaid> value)
        {
            _subAbsencePaid = value;
        }
        public void SetSubAbsenceTypes(List<SubAbsenceTypes> value)
        {
            _subAbsenceTypes = value;
        }
        public void SetSubSickPaid(List<SubSickPaid> value)
        {
            _subSickPaid = value;
        }
        public void SetSubSickTypes(List<SubSickTypes> value)
        {
            _subSickTypes = value;
        }

        /// <summary>
        /// Builds the manager-facing message for new requests. A null or empty list returns false
        /// without touching Subject or Body. Each item's time is paid plus unpaid minutes.
        /// </summary>
        public bool GenerateAbsenteeRequest(List<AbsenteeRequest> absenteeRequests, string _MgrLogOnUrl)
        {
            if (absenteeRequests == null || !absenteeRequests.Any())
            {
                return false;
            }

            try
            {
                _subject = string.Format("Absence requests have been submitted for {0} ({1})", _employee.FullName, _employee.ClockNumber);

                var builder = new StringBuilder();

                builder.Append(string.Format("<p>{0} ({1}) has requested the following absences:</p>", _employee.FullName, _employee.ClockNumber));
                builder.Append("<ul>");

                foreach (var request in absenteeRequests)
                {

                    // GetValueOrDefault turns missing values into 0, '\0' or DateTime.MinValue so
                    // that every item still renders. A missing period therefore falls through to
                    // the plain "Shift" label.
                    builder.Append(ListItem(request.data.ABQ_Shift_Date.GetValueOrDefault(),
                                            request.data.ABQ_Type,
                                            request.data.ABQ_Code.GetValueOrDefault(),
                                            request.data.ABQ_Code2.GetValueOrDefault(),
                                            request.data.ABQ_Period.GetValueOrDefault(),
                                            request.data.ABQ_Days.GetValueOrDefault(),
                                            request.data.ABQ_Time.GetValueOrDefault() + request.data.ABQ_Time_Unpaid.GetValueOrDefault(),
                                            request.data.ABQ_WKD_Code));
                }

                builder.Append("</ul>");
                // Only the first request's notes and daily note are shown. Both are HTML-encoded
                // before going into the HTML body, so any markup characters in them display as
                // text.
                builder.Append("<p><b>Notes:</b></p><p>" + WebUtility.HtmlEncode(absenteeRequests.FirstOrDefault().data.ABQ_Notes) + "</p><p>" + WebUtility.HtmlEncode(absenteeRequests.FirstOrDefault().data.DailyNote) + "</p>");

                // The approval prompt is added only when the first request is a holiday ("H"). A
                // non-empty URL gives a link, an empty URL gives a plain instruction, and other
                // request types get no prompt.
                if (absenteeRequests[0].data.ABQ_Type == "H" && !(_MgrLogOnUrl == string.Empty))
                {
                    builder.Append(string.Format("To approve or decline, please login to iTime... <a href='{0}'>{0}</a>", _MgrLogOnUrl));
                }
                else if (absenteeRequests[0].data.ABQ_Type == "H")
                {
                    builder.Append("<p>To approve or decline, please login to iTime - Management Console.</p>");
                }

                _body = builder.ToString();

                return true;
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception("Unable to generate message for Absence Request.", GetType().Name, ex);

                return false;
            }
        }

        /// <summary>
        /// Builds the employee's own confirmation of the same requests. It uses a fixed subject,
        /// names no employee, and ends with a link to _LogOnUrl whatever the request types are.
        /// </summary>
        public bool GenerateAbsenteeRequestForEmp(List<AbsenteeRequest> absenteeRequests, string _LogOnUrl)
        {
            if (absenteeRequests == null || !absenteeRequests.Any())
            {
                return false;
            }

            try
            {
                _subject = "Absence requests have been submitted";

                var builder = new StringBuilder();

                builder.Append("<p> You have requested the following absences:</p>");
                builder.Append("<ul>");

                foreach (var request in absenteeRequests)
                {

                    builder.Append(ListItem(request.data.ABQ_Shift_Date.GetValueOrDefault(),
                                            request.data.ABQ_Type,
                                            request.data.ABQ_Code.GetValueOrDefault(),
                                            request.data.ABQ_Code2.GetValueOrDefault(),
                                            request.data.ABQ_Period.GetValueOrDefault(),
                                            request.data.ABQ_Days.GetValueOrDefault(),
                                            request.data.ABQ_Time.GetValueOrDefault() + request.data.ABQ_Time_Unpaid.GetValueOrDefault(),
                                            request.data.ABQ_WKD_Code));
                }

                builder.Append("</ul>");
                builder.Append("<p><b>Notes:</b></p><p>" + WebUtility.HtmlEncode(absenteeRequests.FirstOrDefault().data.ABQ_Notes) + "</p><p>" + WebUtility.HtmlEncode(absenteeRequests.FirstOrDefault().data.DailyNote) + "</p>");
                builder.Append(string.Format("To view this request, please go to... <a href='{0}'>{0}</a>", _LogOnUrl));

                _body = builder.ToString();

                return true;
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception("Unable to generate message for Absence Request.", GetType().Name, ex);

                return false;
            }
        }

        /// <summary>
        /// Builds the manager message for cancelling booked absences, read from AbsenteeRecords
        /// ABR_ fields. Unlike the request messages, it has no notes section and no login prompt.
        /// </summary>
        public bool GenerateAbsenceCancellation(List<AbsenteeRecords> clearances)
        {
            if (clearances == null || !clearances.Any())
            {
                return false;
            }

            try
            {
                _subject = string.Format("Absence cancellation request(s) have been submitted for {0} ({1})", _employee.FullName, _employee.ClockNumber);

                var builder = new StringBuilder();

                builder.Append(string.Format("<p>{0} ({1}) has requested the following absence cancellations:</p>", _employee.FullName, _employee.ClockNumber));
                builder.Append("<ul>");

                foreach (var clearance in clearances)
                {
                    builder.Append(ListItem(clearance.data.ABR_Shift_Date.GetValueOrDefault(),
                                            clearance.data.ABR_Type,
                                            clearance.data.ABR_Code.GetValueOrDefault(),
                                            clearance.data.ABR_Code2.GetValueOrDefault(),
                                            clearance.data.ABR_Period.GetValueOrDefault(),
                                            clearance.data.ABR_Days.GetValueOrDefault(),
                                            clearance.data.ABR_Time.GetValueOrDefault() + clearance.data.ABR_Time_Unpaid.GetValueOrDefault(),
                                            clearance.data.ABR_WKD_Code));
                }

                builder.Append("</ul>");

                _body = builder.ToString();

                return true;
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception("Unable to generate message for Absence Cancellation.", GetType().Name, ex);

                return false;
            }
        }

        public bool GenerateAbsenceRequestCancellation(List<AbsenteeRequest> pending, List<AbsenteeRecords> clearances)
        {
            // pending?.Count == 0 is false when pending is null, so this returns false only when
            // both lists exist and are empty. For example, pending null with clearances empty
            // passes this check and yields a body holding only the opening sentence.
            if (pending?.Count == 0 && clearances?.Count == 0)
            {
                return false;
            }

            try
            {
                _subject = string.Format("Pending requests have been removed for {0} ({1})", _employee.FullName, _employee.ClockNumber);

                var builder = new StringBuilder();

                builder.Append(string.Format("<p>{0} ({1}) has removed the following pending requests:</p>", _employee.FullName, _employee.ClockNumber));

                // Each section is written only when its list has items, so a message can contain
                // either heading or both.
                if (pending?.Count > 0)
                {
                    builder.Append("<h2>Requested Absences</h2>");
                    builder.Append("<ul>");

                    foreach (var item in pending)
                    {
                        builder.Append(ListItem(item.data.ABQ_Shift_Date.GetValueOrDefault(),
                                                item.data.ABQ_Type,
                                                item.data.ABQ_Code.GetValueOrDefault(),
                                                item.data.ABQ_Code2.GetValueOrDefault(),
                                                item.data.ABQ_Period.GetValueOrDefault(),
                                                item.data.ABQ_Days.GetValueOrDefault(),
                                                item.data.ABQ_Time.GetValueOrDefault() + item.data.ABQ_Time_Unpaid.GetValueOrDefault(),
                                                item.data.ABQ_WKD_Code));
                    }

                    builder.Append("</ul>");
                }

                if (clearances?.Count > 0)
                {
                    builder.Append("<h2>Requested Absence Clearances</h2>");
                    builder.Append("<ul>");

                    foreach (var item in clearances)
                    {
                        builder.Append(ListItem(item.data.ABR_Shift_Date.GetValueOrDefault(),
                                                item.data.ABR_Type,
                                                item.data.ABR_Code.GetValueOrDefault(),
                                                item.data.ABR_Code2.GetValueOrDefault(),
                                                item.data.ABR_Period.GetValueOrDefault(),
                                                item.data.ABR_Days.GetValueOrDefault(),
                                                item.data.ABR_Time.GetValueOrDefault() + item.data.ABR_Time_Unpaid.GetValueOrDefault(),
                                                item.data.ABR_WKD_Code));
                    }

                    builder.Append("</ul>");
                }

                _body = builder.ToString();

                return true;
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception("Unable to generate message for clearing pending Absence Requests and Pending Cancellation requests.", GetType().Name, ex);

                return false;
            }
        }


        /// <summary>
        /// Formats one item as date, type name, description, period label, time and shift code.
        /// time is in minutes and only its hours and minutes are shown, so 90 gives "01:30".
        /// </summary>
        private string ListItem(DateTime date, string type, int code, int code2, char period, float days, int time, string shiftCode)
        {
            var absenceType = ProcessRequestedAbsences.Instance.GetAbsenceType(type);
            var descriptionOfAbsence = string.Empty;

            ProcessRequestedAbsences.Instance.DeriveFullAbsenceDescription(_employee.CompCode, type, code, code2, _holidayTypes,
                                                                           _absencePaid, _absenceTypes, _sickPaid,
                                                                           _sickTypes, _subAbsencePaid, _subAbsenceTypes,
                                                                           _subSickPaid, _subSickTypes, out descriptionOfAbsence);

            return "<li>" + date.ToString("dd MMM yyyy") + " : " + absenceType + " : " + descriptionOfAbsence + " (" + GetDetailedAbsencePart(period, days) + " : Time " + TimeSpan.FromMinutes(time).ToString(@"hh\:mm") + ") - [" + shiftCode + "]</li>";
        }

        /// <summary>
        /// Maps the period code to a label: 'M' is the first half and 'A' the second half. 'C' and
        /// 'X' pick half or full by days, and only exactly 0.5 counts as half, so days 1.0 gives
        /// "Custom Full Shift". Any other code, including the '\0' from a missing period, gives
        /// "Shift".
        /// </summary>
        private string GetDetailedAbsencePart(char period, float days)
        {
            switch (period)
            {
                case 'A':
                    return "2nd Half";
                case 'M':
                    return "1st Half";
                case 'C':
                case 'X':
                    return days == 0.5F ? "Custom Half Shift" : "Custom Full Shift";
                default:
                    return "Shift";
            }
        }
    }
}
