using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Repository;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.EmployeeEntitlements
{
    /// <summary>
    /// This is a singleton class that checks absence requests against the employee's
    /// entitlements, as worked out by EmployeeEntitlementCalc.
    /// </summary>
    public sealed class EmployeeEntitlementCheck
    {
        private static volatile EmployeeEntitlementCheck instance;
        private static object syncRoot = new Object();

        private EmployeeEntitlementCheck()
        {
        }

        /// <summary>
        /// returns the implementation of the current singleton object
        /// </summary>
        public static EmployeeEntitlementCheck Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EmployeeEntitlementCheck();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// True when the request fits the employee's entitlement for its type and code: the days
        /// (or, for types shown in hours/minutes, the time) must not exceed what remains, less
        /// the pending requests when includeRequested is set. A type that allows a negative
        /// balance always fits.
        /// </summary>
        public bool CheckAbsenceRequestEntitlements(List<Admin_Company> adminRecords, decimal days, TimeSpan time, Employees employee, AbstractAbsence request, bool includeRequested)
        {
            var calc = new EmployeeEntitlementCalc();
            calc.Calculate(adminRecords, employee, employee.data.EMP_Join_Date.GetValueOrDefault(), request.Shift_Date);

            if (AllowsNegative(calc.AbrTypeToAbsenceType(request.Type), request.Code))
            {
                return true;
            }

            // The summary is the stored one, so hours/minutes types hold minutes here.
            var summary = calc.GetSummaryFromRequest(employee, request);
            decimal wanted = summary.IsHoursMinutes ? (decimal)time.TotalMinutes : days;
            decimal available = includeRequested ? summary.RemainingLessRequested : summary.Remaining;

            return wanted <= available;
        }

        /// <summary>
        /// Reads the allow-negative flag of the absence type with this code; an unknown code
        /// does not allow a negative balance.
        /// </summary>
        private bool AllowsNegative(EmployeeEntitlementCalc.AbsenceType absenceType, int code)
        {
            switch (absenceType)
            {
                case EmployeeEntitlementCalc.AbsenceType.SickPaid:
                    return SickPaidRepository.Instance.FromCode(code)?.data?.SKP_AllowNegative == 'Y';

                case EmployeeEntitlementCalc.AbsenceType.SickUnpaid:
                    return SickTypesRepository.Instance.FromCode(code)?.data?.SKT_AllowNegative == 'Y';

                case EmployeeEntitlementCalc.AbsenceType.AbsencePaid:
                    return AbsencePaidRepository.Instance.FromCode(code)?.data?.ABP_AllowNegative == 'Y';

                case EmployeeEntitlementCalc.AbsenceType.AbsenceUnpaid:
                    return AbsenceTypesRepository.Instance.FromCode(code)?.data?.ABT_AllowNegative == 'Y';

                default:
                    return HolidayTypesRepository.Instance.FromCode(code)?.data?.HLT_Negative == 'Y';
            }
        }

        /// <summary>
        /// Whether a negative balance is allowed for an absence type code (SP, S, AP or A) of an
        /// employee's company. Rows of the procedure are read into this class.
        /// </summary>
        public sealed class AllowNegatives
        {
            private static volatile AllowNegatives instance;
            private static object syncRoot = new Object();

            private AllowNegatives()
            {
            }

            public static AllowNegatives Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                            {
                                instance = new AllowNegatives();
                            }
                        }
                    }

                    return instance;
                }
            }

            /// <summary>
            /// "Y" when allowed, else "N".
            /// </summary>
            [DataMapping("AllowNegative")]
            [TableUniqueKey]
            public string AllowNegative { get; set; }

            public AllowNegatives isys_ss_get_AbsenceNegatives(int clockNo, string typeCode)
            {
                return DataLayer.GetDataLayer.GetUsingStoredProcedure<AllowNegatives>
                    ("isys_ss_get_AbsenceNegatives", new DataParameter[]
                    {
                        new DataParameter("@ClockNo", clockNo, DataParameter.ParamDirection.Input),
                        new DataParameter("@TypeCode", typeCode, DataParameter.ParamDirection.Input)
                    });
            }
        }
    }
}
