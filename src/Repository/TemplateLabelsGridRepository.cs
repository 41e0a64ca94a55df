/*
 * Supplies the fixed catalogue of template label rows for an employee record. Each row pairs a
 * field key with a tab name, a display label and a colour pair. One shared repository object is
 * reached through the Instance property, which builds it lazily under a lock the first time it is
 * read and lets callers replace it through the setter. GetListBlankLabels builds a new list on
 * each call by running AddRow once per entry in a hard-coded order. Before each block of rows it
 * sets a local colour variable, which every AddRow call in that block reads. AddRow passes the
 * label text through LanguageHelper.Get and derives a foreground colour from the background, so
 * callers receive finished rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Concrete repository for template state
    /// </summary>
    public sealed class TemplateLabelsGridRepository : ITemplateLabelsGridRepository
    {
        /// <summary>
        /// Lock object for the creation path of Instance. It is static and only assigned here, so
        /// every thread locks the same object, and that is what keeps the inner null check in the
        /// getter to one thread at a time.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Holds the shared repository typed as the interface, so the setter can store any
        /// ITemplateLabelsGridRepository here, not only this class. The volatile modifier makes a
        /// write by one thread visible to reads on other threads and keeps the publication from
        /// being reordered. A thread that skips the lock on the outer null check therefore does not
        /// act on a stale null or on a reference to an object that is still being built.
        /// </summary>
        private static volatile ITemplateLabelsGridRepository instance;

        /// <summary>
        /// Constructor for a singleton implementation
        /// </summary>
        private TemplateLabelsGridRepository()
        { }

        /// <summary>
        /// Singleton function
        /// </summary>
        public static ITemplateLabelsGridRepository Instance
        {
            get
            {
                // Fast path: once the instance exists, reads return it without taking the lock, so
                // the lock is only paid for while the field is still null.
                if (instance == null)
                {
                    // Several threads can pass the outer check together while instance is null;
                    // the lock makes them reach the creation step one at a time.
                    lock (syncRoot)
                    {
                        // Second check inside the lock. A thread that waited on the lock finds the
                        // object already created by the thread ahead of it and does not build
                        // another. Without this check, two racing first readers would each create
                        // an instance, and the later assignment would replace the earlier one that
                        // a caller may already hold.
                        if (instance == null)
                            instance = new TemplateLabelsGridRepository();
                    }
                }

                // Returns whatever the field holds after the checks, which may also be an object
                // placed there through the setter.
                return instance;
            }
            // The setter writes without taking syncRoot, so it simply replaces whatever is stored.
            // Assigning null makes the next read of Instance build a fresh
            // TemplateLabelsGridRepository through the private constructor.
            set { instance = value; }
        }

        /// <summary>
        /// Getter for Template_Labels_Blank with all the options
        /// </summary>
        public List<TemplateLabelsGrid> GetListBlankLabels()
        {
            // Holds the colour for the block of rows currently being added. Despite its name, it
            // is reassigned to a different colour before most blocks. Every AddRow call passes
            // whatever value it holds at that moment, so a row's colour comes from the nearest
            // assignment above it.
            Color pLightBrown;
            // A new list is created on every call, so callers may sort, filter or add to the
            // result without affecting later calls. Rows come back in the order they are added
            // below.
            List<TemplateLabelsGrid> poList = new List<TemplateLabelsGrid>();

            pLightBrown = Color.FromArgb(241, 212, 155);
            // The heading row and the employee header fields after it carry an empty tab name;
            // every row from TAB_General onward names a tab.
            AddRow(ref poList, "Employee Details", "", "Employee Details", pLightBrown);


            pLightBrown = Color.FromArgb(123, 232, 232);
            AddRow(ref poList, "EMP_Badge_Id", "", "Badge Id1", pLightBrown);
            AddRow(ref poList, "EMP_Badge_Id2", "", "Badge Id2", pLightBrown);
            AddRow(ref poList, "EMP_Number", "", "Employee No", pLightBrown);
            AddRow(ref poList, "EMP_ClockNumber", "", "Person Code", pLightBrown);
            AddRow(ref poList, "EMP_Title", "", "Title", pLightBrown);
            AddRow(ref poList, "EMP_Forename", "", "Forename1", pLightBrown);
            AddRow(ref poList, "EMP_Forename2", "", "Forename2", pLightBrown);
            AddRow(ref poList, "EMP_Surname", "", "Surname", pLightBrown);
            AddRow(ref poList, "EMP_KnownAs", "", "Known As", pLightBrown);
            AddRow(ref poList, "EMP_Gender", "", "Gender", pLightBrown);
            // Rows keyed with an _OptionN suffix come straight after the key they extend:
            // EMP_Gender, then EMP_Gender_Option1 (Male) and EMP_Gender_Option2 (Female). The same
            // layout appears later for work permit status, pay type, day worker and recruitment
            // source.
            AddRow(ref poList, "EMP_Gender_Option1", "", "Male", pLightBrown);
            AddRow(ref poList, "EMP_Gender_Option2", "", "Female", pLightBrown);
            AddRow(ref poList, "EMP_DEP_Code", "", "Department", pLightBrown);
            AddRow(ref poList, "EMP_SUB_DEP_Code", "", "Sub Department", pLightBrown);
            AddRow(ref poList, "EMP_CC_Code", "", "Cost Centre", pLightBrown);
            AddRow(ref poList, "EMP_ACT_Code", "", "Activity", pLightBrown);
            AddRow(ref poList, "EMP_ROT_Code", "", "Rota", pLightBrown);
            AddRow(ref poList, "EMP_EMT_Id", "", "Employment Type", pLightBrown);

            // FromArgb(0, 0, 0) is the background AddRow answers with a white foreground. In this
            // list that colour is given only to the TAB_ rows, such as TAB_General, and each of
            // them is followed by a run of TAB(TOP)_ sections.
            pLightBrown = Color.FromArgb(0, 0, 0);
            AddRow(ref poList, "TAB_General", "General", "General", pLightBrown);

            pLightBrown = Color.FromArgb(123, 234, 12);
            // A TAB(TOP)_ row heads a section, and its colour is set just before it. The fields
            // added after it keep that colour until the variable is next reassigned.
            AddRow(ref poList, "TAB(TOP)_General", "General", "General", pLightBrown);
            AddRow(ref poList, "EMP_Telephone", "General", "Home", pLightBrown);
            AddRow(ref poList, "EMP_Mobile", "General", "Mobile", pLightBrown);
            AddRow(ref poList, "EMP_DOB", "General", "Date Of Birth", pLightBrown);
            AddRow(ref poList, "EMP_Join_Date", "General", "Start Date1", pLightBrown);
            AddRow(ref poList, "EMP_Join_Date2", "General", "Start Date2", pLightBrown);
            AddRow(ref poList, "EMP_Address1", "General", "Address", pLightBrown);
            AddRow(ref poList, "EMP_Postcode", "General", "Postcode", pLightBrown);
            AddRow(ref poList, "EMP_ETH_Id", "General", "Ethnic Origin", pLightBrown);
            AddRow(ref poList, "EMP_REL_Id", "General", "Religion", pLightBrown);
            AddRow(ref poList, "EMP_LAN_Id", "General", "Language", pLightBrown);
            AddRow(ref poList, "EMP_Contract_Code", "General", "Contract Type", pLightBrown);
            AddRow(ref poList, "EMP_GCustom1", "General", "Custom1", pLightBrown);
            AddRow(ref poList, "EMP_GCustom2", "General", "Custom2", pLightBrown);
            AddRow(ref poList, "EMP_GCustom3", "General", "Custom3", pLightBrown);
            AddRow(ref poList, "EMP_GCustom4", "General", "Custom4", pLightBrown);
            AddRow(ref poList, "EMP_GCustom5", "General", "Custom5", pLightBrown);
            AddRow(ref poList, "EMP_GCustom6", "General", "Custom6", pLightBrown);
            AddRow(ref poList, "EMP_Email", "General", "Email1", pLightBrown);
            AddRow(ref poList, "EMP_Email2", "General", "Email2", pLightBrown);
            AddRow(ref poList, "EMP_Document", "General", "Document", pLightBrown);

            // No colour is assigned before the Addresses block below, so those rows keep this
            // Personal colour.
            pLightBrown = Color.FromArgb(234, 134, 132);
            AddRow(ref poList, "TAB(TOP)_Personal", "Personal", "Personal", pLightBrown);
            AddRow(ref poList, "EMP_KIN_Name", "Personal", "Next Of Kin", pLightBrown);
            AddRow(ref poList, "EMP_KRelationship", "Personal", "Relationship", pLightBrown);
            AddRow(ref poList, "EMP_KIN_Telephone", "Personal", "Telephone", pLightBrown);
            AddRow(ref poList, "EMP_KMobile", "Personal", "Mobile", pLightBrown);
            AddRow(ref poList, "EMP_KIN_Address1", "Personal", "Address", pLightBrown);
            AddRow(ref poList, "EMP_KIN_Postcode", "Personal", "Postcode", pLightBrown);
            AddRow(ref poList, "EMP_DOC_Name", "Personal", "Doctor", pLightBrown);
            AddRow(ref poList, "EMP_DSurgery", "Personal", "Surgery", pLightBrown);
            AddRow(ref poList, "EMP_DOC_Telephone", "Personal", "Telephone", pLightBrown);
            AddRow(ref poList, "EMP_DMobile", "Personal", "Mobile", pLightBrown);
            AddRow(ref poList, "EMP_DAddress1", "Personal", "Address", pLightBrown);
            AddRow(ref poList, "EMP_DPostcode", "Personal", "Postcode", pLightBrown);

            // A row whose field, tab and label are the same plain text, as here, opens each
            // multi-row block such as Addresses, Bank Details, Vehicle or Pension. It comes ahead
            // of that block's prefixed fields.
            AddRow(ref poList, "Addresses", "Addresses", "Addresses", pLightBrown);
            AddRow(ref poList, "ADR_Date_From", "Addresses", "Date From", pLightBrown);
            AddRow(ref poList, "ADR_Date_To", "Addresses", "Date To", pLightBrown);
            AddRow(ref poList, "ADR_Address1", "Addresses", "Address1", pLightBrown);
            AddRow(ref poList, "ADR_Address2", "Addresses", "Address2", pLightBrown);
            AddRow(ref poList, "ADR_Address3", "Addresses", "Address3", pLightBrown);
            AddRow(ref poList, "ADR_Address4", "Addresses", "Address4", pLightBrown);
            AddRow(ref poList, "ADR_Postcode", "Addresses", "Postcode", pLightBrown);

            pLightBrown = Color.FromArgb(200, 164, 172);

            AddRow(ref poList, "TAB(TOP)_Pay Details", "Pay Details", "Pay Details", pLightBrown);
            // Bank Details is nested inside the Pay Details section. Its rows carry tab Bank
            // Details rather than Pay Details, and the Pay Details fields resume after it under
            // the same colour.
            AddRow(ref poList, "Bank Details", "Bank Details", "Bank Details", pLightBrown);
            AddRow(ref poList, "BNK_Date_From", "Bank Details", "Date From", pLightBrown);
            AddRow(ref poList, "BNK_Date_To", "Bank Details", "Date To", pLightBrown);
            AddRow(ref poList, "BNK_Bank", "Bank Details", "Bank", pLightBrown);
            AddRow(ref poList, "BNK_SortCode", "Bank Details", "SortCode", pLightBrown);
            AddRow(ref poList, "BNK_Account_No", "Bank Details", "Account No", pLightBrown);
            AddRow(ref poList, "BNK_BuildSocRef", "Bank Details", "Build Soc Ref", pLightBrown);

            AddRow(ref poList, "EMP_Nat_Ins_No", "Pay Details", "Nat Ins No", pLightBrown);
            AddRow(ref poList, "EMP_Permit_No", "Pay Details", "Permit No", pLightBrown);
            AddRow(ref poList, "EMP_Payroll_No", "Pay Details", "Payroll No", pLightBrown);
            AddRow(ref poList, "EMP_Payroll", "Pay Details", "Payroll", pLightBrown);
            AddRow(ref poList, "EMP_WPStatus", "Pay Details", "Work Permit Status", pLightBrown);
            // The two work permit status choices follow EMP_WPStatus in the _OptionN layout, and
            // their label text goes through LanguageHelper.Get like every other label.
            AddRow(ref poList, "EMP_WPStatus_Option1", "Pay Details", "EU", pLightBrown);
            AddRow(ref poList, "EMP_WPStatus_Option2", "Pay Details", "Non-EU", pLightBrown);
            AddRow(ref poList, "EMP_PCustom1", "Pay Details", "Pay Custom1", pLightBrown);
            AddRow(ref poList, "EMP_PCustom2", "Pay Details", "Pay Custom2", pLightBrown);
            AddRow(ref poList, "EMP_PCustom3", "Pay Details", "Pay Custom3", pLightBrown);
            // Pay type is followed by five option rows numbered 1 to 5. Their labels repeat header
            // labels such as Activity and Cost Centre, so the field key, not the label, tells
            // these rows apart.
            AddRow(ref poList, "EMP_Pay_Select", "Pay Details", "Pay Type", pLightBrown);
            AddRow(ref poList, "EMP_Pay_Select_Option1", "Pay Details", "Employee", pLightBrown);
            AddRow(ref poList, "EMP_Pay_Select_Option2", "Pay Details", "Activity", pLightBrown);
            AddRow(ref poList, "EMP_Pay_Select_Option3", "Pay Details", "Cost Centre", pLightBrown);
            AddRow(ref poList, "EMP_Pay_Select_Option4", "Pay Details", "Multi-TS", pLightBrown);
            AddRow(ref poList, "EMP_Pay_Select_Option5", "Pay Details", "Position", pLightBrown);
            AddRow(ref poList, "EMP_Pay", "Pay Details", "Pay Rate", pLightBrown);
            AddRow(ref poList, "EMP_Hourly_Rate", "Pay Details", "Hourly", pLightBrown);
            AddRow(ref poList, "EMP_Premium_Rate", "Pay Details", "Salary", pLightBrown);
            AddRow(ref poList, "EMP_Pay_Rate", "Pay Details", "Annual", pLightBrown);

            pLightBrown = Color.FromArgb(220, 134, 243);
            AddRow(ref poList, "TAB(TOP)_Entitlements", "Entitlements", "Entitlements", pLightBrown);
            AddRow(ref poList, "EMP_RClocking", "Entitlements", "Remote Clocking User", pLightBrown);
            AddRow(ref poList, "EMP_Username", "Entitlements", "Username", pLightBrown);
            AddRow(ref poList, "EMP_Password", "Entitlements", "Password", pLightBrown);
            AddRow(ref poList, "EMP_Supervisor_Level", "Entitlements", "Biometric Terminal", pLightBrown);
            AddRow(ref poList, "EMP_TEG_Code", "Entitlements", "Terminal Group", pLightBrown);
            AddRow(ref poList, "EMP_ACP_Code", "Entitlements", "Access Profile", pLightBrown);
            AddRow(ref poList, "EMP_Proposal_Date", "Entitlements", "Proposed Leaving Date", pLightBrown);
            AddRow(ref poList, "EMP_Left_Date", "Entitlements", "Actual Leaving Date", pLightBrown);
            AddRow(ref poList, "EMP_Reason_Leave1", "Entitlements", "Employee Reason", pLightBrown);
            AddRow(ref poList, "EMP_Reason_Leave2", "Entitlements", "Company Reason", pLightBrown);

            pLightBrown = Color.FromArgb(200, 234, 143);
            // This section has only its heading row. Its tab value Flexitime/Annualised Hrs
            // differs from its label Flexitime, so a row's tab and label are not always the same
            // text.
            AddRow(ref poList, "TAB(TOP)_Flexitime", "Flexitime/Annualised Hrs", "Flexitime", pLightBrown);

            pLightBrown = Color.FromArgb(255, 114, 103);
            AddRow(ref poList, "TAB(TOP)_Specific", "Specific", "Specific", pLightBrown);
            AddRow(ref poList, "EMP_WTDOut", "Specific", "Working Time Directive Opt Out", pLightBrown);
            AddRow(ref poList, "EMP_WTDOutDate", "Specific", "Date", pLightBrown);
            AddRow(ref poList, "EMP_WTDIn", "Specific", "Working Time Directive Opt Back In", pLightBrown);
            AddRow(ref poList, "EMP_WTDInDate", "Specific", "Date", pLightBrown);

            // These two rows are added while the Specific colour is current, so they take that
            // colour, but their tab value is Personal.
            AddRow(ref poList, "EMP_DayWorker_Option1", "Personal", "Day Worker", pLightBrown);
            AddRow(ref poList, "EMP_DayWorker_Option2", "Personal", "Night Worker", pLightBrown);

            // The colour set here repeats the previous value, so the Custom and Custom Extra
            // blocks share the Specific colour. Their heading rows carry tabs Custom and Custom
            // Extra, while the field rows under them all carry tab Specific.
            pLightBrown = Color.FromArgb(255, 114, 103);
            AddRow(ref poList, "TAB(TOP)_Custom", "Custom", "Custom", pLightBrown);
            AddRow(ref poList, "EMP_Custom1", "Specific", "Custom1", pLightBrown);
            AddRow(ref poList, "EMP_Custom2", "Specific", "Custom2", pLightBrown);
            AddRow(ref poList, "EMP_Custom3", "Specific", "Custom3", pLightBrown);
            AddRow(ref poList, "EMP_Custom4", "Specific", "Custom4", pLightBrown);
            AddRow(ref poList, "EMP_Custom5", "Specific", "Custom5", pLightBrown);
            AddRow(ref poList, "EMP_Custom6", "Specific", "Custom6", pLightBrown);
            AddRow(ref poList, "EMP_Custom7", "Specific", "Custom7", pLightBrown);
            AddRow(ref poList, "EMP_Custom8", "Specific", "Custom8", pLightBrown);
            AddRow(ref poList, "EMP_Custom9", "Specific", "Custom9", pLightBrown);
            AddRow(ref poList, "EMP_Custom10", "Specific", "Custom10", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile1", "Specific", "Custom File1", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile2", "Specific", "Custom File2", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile3", "Specific", "Custom File3", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile4", "Specific", "Custom File4", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile5", "Specific", "Custom File5", pLightBrown);

            pLightBrown = Color.FromArgb(255, 114, 103);
            AddRow(ref poList, "TAB(TOP)_Custom Extra", "Custom Extra", "Custom Extra", pLightBrown);
            AddRow(ref poList, "EMP_CustomDate1", "Specific", "Custom Date 1", pLightBrown);
            AddRow(ref poList, "EMP_CustomDate2", "Specific", "Custom Date 2", pLightBrown);
            AddRow(ref poList, "EMP_CustomDate3", "Specific", "Custom Date 3", pLightBrown);
            AddRow(ref poList, "EMP_CustomDate4", "Specific", "Custom Date 4", pLightBrown);
            AddRow(ref poList, "EMP_CustomDate5", "Specific", "Custom Date 5", pLightBrown);

            // These keys continue the numbering from the Custom block. EMP_Custom11 to
            // EMP_Custom15 follow EMP_Custom1 to EMP_Custom10, and EMP_CustomFile6 to
            // EMP_CustomFile10 follow EMP_CustomFile1 to EMP_CustomFile5.
            AddRow(ref poList, "EMP_Custom11", "Specific", "Custom Extra 1", pLightBrown);
            AddRow(ref poList, "EMP_Custom12", "Specific", "Custom Extra 2", pLightBrown);
            AddRow(ref poList, "EMP_Custom13", "Specific", "Custom Extra 3", pLightBrown);
            AddRow(ref poList, "EMP_Custom14", "Specific", "Custom Extra 4", pLightBrown);
            AddRow(ref poList, "EMP_Custom15", "Specific", "Custom Extra 5", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile6", "Specific", "Custom File 6", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile7", "Specific", "Custom File 7", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile8", "Specific", "Custom File 8", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile9", "Specific", "Custom File 9", pLightBrown);
            AddRow(ref poList, "EMP_CustomFile10", "Specific", "Custom File 10", pLightBrown);

            pLightBrown = Color.FromArgb(225, 164, 143);
            AddRow(ref poList, "TAB(TOP)_Notes", "Notes", "Notes", pLightBrown);
            AddRow(ref poList, "EMP_Notes", "Notes", "Info", pLightBrown);
            AddRow(ref poList, "EMP_NotesHistory", "Notes", "Notes/History", pLightBrown);

            // A second black TAB_ row opens the Remuneration group. Each of its sections (Vehicle,
            // Pension, Benefits, Salary) has a TAB(TOP)_ heading, then a plain row repeating the
            // section name, then fields whose keys share a three-letter prefix.
            pLightBrown = Color.FromArgb(0, 0, 0);
            AddRow(ref poList, "TAB_Remuneration", "Remuneration", "Remuneration", pLightBrown);

            pLightBrown = Color.FromArgb(155, 244, 53);
            AddRow(ref poList, "TAB(TOP)_Vehicle", "Vehicle", "Vehicle", pLightBrown);
            AddRow(ref poList, "Vehicle", "Vehicle", "Vehicle", pLightBrown);
            AddRow(ref poList, "VEH_Date_From", "Vehicle", "Date From", pLightBrown);
            AddRow(ref poList, "VEH_Date_To", "Vehicle", "Date To", pLightBrown);
            AddRow(ref poList, "VEH_Make", "Vehicle", "Make", pLightBrown);
            AddRow(ref poList, "VEH_Model", "Vehicle", "Model", pLightBrown);
            AddRow(ref poList, "VEH_RegNo", "Vehicle", "Reg No", pLightBrown);
            AddRow(ref poList, "VEH_P11D", "Vehicle", "P11D", pLightBrown);
            AddRow(ref poList, "VEH_CO2", "Vehicle", "CO2", pLightBrown);
            AddRow(ref poList, "VEH_MileageLease", "Vehicle", "Mileage Lease", pLightBrown);
            AddRow(ref poList, "VEH_MileageCurrent", "Vehicle", "Mileage Current", pLightBrown);
            AddRow(ref poList, "VEH_DateReview", "Vehicle", "Review Date", pLightBrown);
            AddRow(ref poList, "VEH_Grade", "Vehicle", "Car Grade", pLightBrown);
            AddRow(ref poList, "VEH_EmployeeContribution", "Vehicle", "Employee Contribution", pLightBrown);

            pLightBrown = Color.FromArgb(255, 100, 100);
            AddRow(ref poList, "TAB(TOP)_Pension", "Pension", "Pension", pLightBrown);
            AddRow(ref poList, "Pension", "Pension", "Pension", pLightBrown);
            AddRow(ref poList, "PEN_Date_From", "Pension", "Date From", pLightBrown);
            AddRow(ref poList, "PEN_Date_To", "Pension", "Date To", pLightBrown);
            AddRow(ref poList, "PEN_Type", "Pension", "Type", pLightBrown);
            AddRow(ref poList, "PEN_Employee", "Pension", "Employee Contribution", pLightBrown);
            AddRow(ref poList, "PEN_Employer", "Pension", "Employer Contribution", pLightBrown);

            pLightBrown = Color.FromArgb(215, 180, 200);
            AddRow(ref poList, "TAB(TOP)_Benefits", "Benefits", "Benefits", pLightBrown);
            AddRow(ref poList, "Benefits", "Benefits", "Benefits", pLightBrown);
            AddRow(ref poList, "BEN_Date_From", "Benefits", "Date From", pLightBrown);
            AddRow(ref poList, "BEN_Date_To", "Benefits", "Date To", pLightBrown);
            AddRow(ref poList, "BEN_Type", "Benefits", "Type", pLightBrown);
            AddRow(ref poList, "BEN_Detail", "Benefits", "Detail", pLightBrown);

            pLightBrown = Color.FromArgb(255, 150, 213);
            AddRow(ref poList, "TAB(TOP)_Salary", "Salary", "Salary", pLightBrown);
            AddRow(ref poList, "Salary", "Salary", "Salary", pLightBrown);
            AddRow(ref poList, "SLY_Date_From", "Salary", "Date From", pLightBrown);
            AddRow(ref poList, "SLY_Date_To", "Salary", "Date To", pLightBrown);
            AddRow(ref poList, "SLY_Element", "Salary", "Element", pLightBrown);
            // Label text containing the pound sign is handed to LanguageHelper.Get as written, the
            // same as plain text.
            AddRow(ref poList, "SLY_Employer", "Salary", "£/Employer", pLightBrown);
            AddRow(ref poList, "SLY_Pensionable", "Salary", "Pensionable", pLightBrown);
            AddRow(ref poList, "SLY_Employee", "Salary", "£/Employee", pLightBrown);
            AddRow(ref poList, "SLY_Review", "Salary", "Review", pLightBrown);
            AddRow(ref poList, "SLY_Detail", "Salary", "Detail", pLightBrown);

            // The TAB_ key here is the single string TAB_Skill/Training; the slash is part of the
            // key and the tab text.
            pLightBrown = Color.FromArgb(0, 0, 0);
            AddRow(ref poList, "TAB_Skill/Training", "Skill/Training", "Skill/Training", pLightBrown);

            pLightBrown = Color.FromArgb(215, 150, 183);
            AddRow(ref poList, "TAB(TOP)_Skill", "Skill", "Skill", pLightBrown);
            AddRow(ref poList, "Skill", "Skill", "Skill", pLightBrown);
            AddRow(ref poList, "SKI_Date", "Skill", "Date", pLightBrown);
            AddRow(ref poList, "SKI_Code", "Skill", "Type", pLightBrown);
            AddRow(ref poList, "SKI_Level", "Skill", "Level", pLightBrown);
            AddRow(ref poList, "SKI_Detail1", "Skill", "Detail 1", pLightBrown);
            AddRow(ref poList, "SKI_Detail2", "Skill", "Detail 2", pLightBrown);
            AddRow(ref poList, "SKI_Cost", "Skill", "Cost", pLightBrown);
            AddRow(ref poList, "SKI_Review", "Skill", "Review", pLightBrown);
            AddRow(ref poList, "SKI_Reviewed", "Skill", "Reviewed", pLightBrown);
            AddRow(ref poList, "SKI_SSK_Name", "Skill", "Sub Type", pLightBrown);

            pLightBrown = Color.FromArgb(155, 150, 241);
            AddRow(ref poList, "TAB(TOP)_Training", "Training", "Training", pLightBrown);
            AddRow(ref poList, "Training", "Training", "Training", pLightBrown);
            AddRow(ref poList, "TRN_Date", "Training", "Date", pLightBrown);
            AddRow(ref poList, "TRN_Name", "Training", "Name", pLightBrown);
            AddRow(ref poList, "TRN_STR_Name", "Training", "Sub Type", pLightBrown);
            AddRow(ref poList, "TRN_Course", "Training", "Course", pLightBrown);
            AddRow(ref poList, "TRN_Module", "Training", "Module", pLightBrown);
            AddRow(ref poList, "TRN_Int_Ext", "Training", "Int/Ext", pLightBrown);
            AddRow(ref poList, "TRN_By", "Training", "By", pLightBrown);
            AddRow(ref poList, "TRN_Result", "Training", "Result", pLightBrown);
            AddRow(ref poList, "TRN_Review", "Training", "Review", pLightBrown);
            AddRow(ref poList, "TRN_Reviewed", "Training", "Reviewed", pLightBrown);
            AddRow(ref poList, "TRN_Cost", "Training", "Cost", pLightBrown);
            AddRow(ref poList, "TRN_TCP_Name", "Training", "Course Priority", pLightBrown);
            AddRow(ref poList, "TRN_TRT_Name", "Training", "Review Type", pLightBrown);
            AddRow(ref poList, "TRN_Indicator", "Training", "Indicator", pLightBrown);
            AddRow(ref poList, "TRN_AuditBy", "Training", "Audit By", pLightBrown);
            AddRow(ref poList, "TRN_AuditDate", "Training", "Audit Date", pLightBrown);
            AddRow(ref poList, "TRN_Template", "Training", "Template", pLightBrown);

            pLightBrown = Color.FromArgb(155, 150, 201);
            AddRow(ref poList, "TAB(TOP)_Education", "Education", "Education", pLightBrown);
            AddRow(ref poList, "Education", "Education", "Education", pLightBrown);
            AddRow(ref poList, "EDU_Date_From", "Education", "Date From", pLightBrown);
            AddRow(ref poList, "EDU_Date_To", "Education", "Date To", pLightBrown);
            AddRow(ref poList, "EDU_Type", "Education", "Type", pLightBrown);
            AddRow(ref poList, "EDU_Detail", "Education", "Detail", pLightBrown);

            pLightBrown = Color.FromArgb(155, 150, 141);
            AddRow(ref poList, "TAB(TOP)_Higher Education", "Higher Education", "Higher Education", pLightBrown);
            AddRow(ref poList, "Higher Education", "Higher Education", "Higher Education", pLightBrown);
            AddRow(ref poList, "HIG_Date_From", "Higher Education", "Date From", pLightBrown);
            AddRow(ref poList, "HIG_Date_To", "Higher Education", "Date To", pLightBrown);
            AddRow(ref poList, "HIG_Type", "Higher Education", "Type", pLightBrown);
            AddRow(ref poList, "HIG_Detail", "Higher Education", "Detail", pLightBrown);

            pLightBrown = Color.FromArgb(185, 170, 191);
            AddRow(ref poList, "TAB(TOP)_Business Qualifications", "Business Qualifications", "Business Qualifications", pLightBrown);
            AddRow(ref poList, "Business Qualifications", "Business Qualifications", "Business Qualifications", pLightBrown);
            AddRow(ref poList, "BUS_Date_From", "Business Qualifications", "Date From", pLightBrown);
            AddRow(ref poList, "BUS_Date_To", "Business Qualifications", "Date To", pLightBrown);
            AddRow(ref poList, "BUS_Code", "Business Qualifications", "Code", pLightBrown);
            AddRow(ref poList, "BUS_Course", "Business Qualifications", "Course", pLightBrown);

            // The Appraisal/Discipline group has two sections with almost the same fields.
            // Discipline adds one more row, DIS_Given_By.
            pLightBrown = Color.FromArgb(0, 0, 0);
            AddRow(ref poList, "TAB_Appraisal/Discipline", "Appraisal/Discipline", "Appraisal/Discipline", pLightBrown);

            pLightBrown = Color.FromArgb(185, 150, 121);
            AddRow(ref poList, "TAB(TOP)_Appraisal", "Appraisal", "Appraisal", pLightBrown);
            AddRow(ref poList, "Appraisal", "Appraisal", "Appraisal", pLightBrown);
            AddRow(ref poList, "APR_Date", "Appraisal", "Date", pLightBrown);
            AddRow(ref poList, "APR_Code", "Appraisal", "Type", pLightBrown);
            AddRow(ref poList, "APR_Reason", "Appraisal", "Reason", pLightBrown);
            AddRow(ref poList, "APR_Result", "Appraisal", "Result", pLightBrown);
            AddRow(ref poList, "APR_Review", "Appraisal", "Review", pLightBrown);
            AddRow(ref poList, "APR_Reviewed", "Appraisal", "Reviewed", pLightBrown);
            AddRow(ref poList, "APR_Result2", "Appraisal", "Result2", pLightBrown);

            pLightBrown = Color.FromArgb(215, 110, 171);
            AddRow(ref poList, "TAB(TOP)_Discipline", "Discipline", "Discipline", pLightBrown);
            AddRow(ref poList, "Discipline", "Discipline", "Discipline", pLightBrown);
            AddRow(ref poList, "DIS_Date", "Discipline", "Date", pLightBrown);
            AddRow(ref poList, "DIS_Code", "Discipline", "Type", pLightBrown);
            AddRow(ref poList, "DIS_Reason", "Discipline", "Reason", pLightBrown);
            AddRow(ref poList, "DIS_Result", "Discipline", "Result", pLightBrown);
            AddRow(ref poList, "DIS_Review", "Discipline", "Review", pLightBrown);
            AddRow(ref poList, "DIS_Reviewed", "Discipline", "Reviewed", pLightBrown);
            AddRow(ref poList, "DIS_Result2", "Discipline", "Result2", pLightBrown);
            AddRow(ref poList, "DIS_Given_By", "Discipline", "Given By", pLightBrown);

            // In the Medical group, Disability, Allergies, Conditions and Risk Assessments all use
            // a date range with Code, Type and Detail. Safety Equipment uses Reviewed in place of
            // Code and adds two further detail rows.
            pLightBrown = Color.FromArgb(0, 0, 0);
            AddRow(ref poList, "TAB_Medical", "Medical", "Medical", pLightBrown);

            pLightBrown = Color.FromArgb(115, 110, 191);
            AddRow(ref poList, "TAB(TOP)_Disability", "Disability", "Disability", pLightBrown);
            AddRow(ref poList, "Disability", "Disability", "Disability", pLightBrown);
            AddRow(ref poList, "DIB_Date_From", "Disability", "Date From", pLightBrown);
            AddRow(ref poList, "DIB_Date_To", "Disability", "Date To", pLightBrown);
            AddRow(ref poList, "DIB_Code", "Disability", "Code", pLightBrown);
            AddRow(ref poList, "DIB_Type", "Disability", "Type", pLightBrown);
            AddRow(ref poList, "DIB_Detail", "Disability", "Detail", pLightBrown);

            pLightBrown = Color.FromArgb(215, 110, 21);
            AddRow(ref poList, "TAB(TOP)_Allergies", "Allergies", "Allergies", pLightBrown);
            AddRow(ref poList, "Allergies", "Allergies", "Allergies", pLightBrown);
            AddRow(ref poList, "ALL_Date_From", "Allergies", "Date From", pLightBrown);
            AddRow(ref poList, "ALL_Date_To", "Allergies", "Date To", pLightBrown);
            AddRow(ref poList, "ALL_Code", "Allergies", "Code", pLightBrown);
            AddRow(ref poList, "ALL_Type", "Allergies", "Type", pLightBrown);
            AddRow(ref poList, "ALL_Detail", "Allergies", "Detail", pLightBrown);

            pLightBrown = Color.FromArgb(105, 150, 171);
            AddRow(ref poList, "TAB(TOP)_Conditions", "Conditions", "Conditions", pLightBrown);
            AddRow(ref poList, "Conditions", "Conditions", "Conditions", pLightBrown);
            AddRow(ref poList, "CON_Date_From", "Conditions", "Date From", pLightBrown);
            AddRow(ref poList, "CON_Date_To", "Conditions", "Date To", pLightBrown);
            AddRow(ref poList, "CON_Code", "Conditions", "Code", pLightBrown);
            AddRow(ref poList, "CON_Type", "Conditions", "Type", pLightBrown);
            AddRow(ref poList, "CON_Detail", "Conditions", "Detail", pLightBrown);

            pLightBrown = Color.FromArgb(105, 150, 200);
            AddRow(ref poList, "TAB(TOP)_Risk Assessments", "Risk Assessments", "Risk Assessments", pLightBrown);
            AddRow(ref poList, "Risk Assessments", "Risk Assessments", "Risk Assessments", pLightBrown);
            AddRow(ref poList, "RIS_Date_From", "Risk Assessments", "Date From", pLightBrown);
            AddRow(ref poList, "RIS_Date_To", "Risk Assessments", "Date To", pLightBrown);
            AddRow(ref poList, "RIS_Code", "Risk Assessments", "Code", pLightBrown);
            AddRow(ref poList, "RIS_Type", "Risk Assessments", "Type", pLightBrown);
            AddRow(ref poList, "RIS_Detail", "Risk Assessments", "Detail", pLightBrown);

            pLightBrown = Color.FromArgb(175, 100, 200);
            AddRow(ref poList, "TAB(TOP)_Safety Equipment", "Safety Equipment", "Safety Equipment", pLightBrown);
            AddRow(ref poList, "Safety Equipment", "Safety Equipment", "Safety Equipment", pLightBrown);
            AddRow(ref poList, "SAF_Date_From", "Safety Equipment", "Date From", pLightBrown);
            AddRow(ref poList, "SAF_Date_To", "Safety Equipment", "Date To", pLightBrown);
            AddRow(ref poList, "SAF_Reviewed", "Safety Equipment", "Reviewed", pLightBrown);
            AddRow(ref poList, "SAF_Type", "Safety Equipment", "Type", pLightBrown);
            AddRow(ref poList, "SAF_Detail", "Safety Equipment", "Detail", pLightBrown);
            AddRow(ref poList, "SAF_Detail2", "Safety Equipment", "Detail2", pLightBrown);
            AddRow(ref poList, "SAF_Detail3", "Safety Equipment", "Detail3", pLightBrown);

            // The History group is the last one added and holds the Job History, Correspondence
            // and Leaving sections.
            pLightBrown = Color.FromArgb(0, 0, 0);
            AddRow(ref poList, "TAB_History", "History", "History", pLightBrown);

            pLightBrown = Color.FromArgb(175, 100, 250);
            AddRow(ref poList, "TAB(TOP)_Job History", "Job History", "Job History", pLightBrown);
            AddRow(ref poList, "Job History", "Job History", "Job History", pLightBrown);
            AddRow(ref poList, "JBH_Date_From", "Job History", "Date From", pLightBrown);
            AddRow(ref poList, "JBH_Date_To", "Job History", "Date To", pLightBrown);
            AddRow(ref poList, "JBH_Detail", "Job History", "Position", pLightBrown);
            AddRow(ref poList, "JBH_Detail2", "Job History", "Salary", pLightBrown);
            AddRow(ref poList, "JBH_Detail3", "Job History", "Hourly Rate", pLightBrown); 
            // These three EMP_ keys are added inside the Job History block, so they carry tab Job
            // History and its colour even though their prefix matches the employee fields.
            AddRow(ref poList, "EMP_Current_Job", "Job History", "Current Job", pLightBrown);
            AddRow(ref poList, "EMP_Job_Type", "Job History", "Job Type", pLightBrown);
            AddRow(ref poList, "EMP_Status_Code", "Job History", "Status", pLightBrown);

            pLightBrown = Color.FromArgb(175, 200, 200);
            AddRow(ref poList, "TAB(TOP)_Correspondence", "Correspondence", "Correspondence", pLightBrown);
            // Recruitment source is followed by seven option rows. Option1 and the later
            // EMP_Agency row both use the label Agency within the same tab, so label text is not
            // unique inside a tab.
            AddRow(ref poList, "EMP_Recruitment", "Correspondence", "Recruitment Source", pLightBrown);
            AddRow(ref poList, "EMP_Recruitment_Option1", "Correspondence", "Agency", pLightBrown);
            AddRow(ref poList, "EMP_Recruitment_Option2", "Correspondence", "Advertisment", pLightBrown);
            AddRow(ref poList, "EMP_Recruitment_Option3", "Correspondence", "Radio", pLightBrown);
            AddRow(ref poList, "EMP_Recruitment_Option4", "Correspondence", "Friend", pLightBrown);
            AddRow(ref poList, "EMP_Recruitment_Option5", "Correspondence", "Other", pLightBrown);
            AddRow(ref poList, "EMP_Recruitment_Option6", "Correspondence", "Transfer", pLightBrown);
            AddRow(ref poList, "EMP_Recruitment_Option7", "Correspondence", "Walk In", pLightBrown);
            AddRow(ref poList, "EMP_Agency", "Correspondence", "Agency", pLightBrown);
            AddRow(ref poList, "EMP_Advert", "Correspondence", "Advert", pLightBrown);
            AddRow(ref poList, "EMP_Offer", "Correspondence", "Offer", pLightBrown);
            AddRow(ref poList, "EMP_Contract", "Correspondence", "Contract", pLightBrown);
            AddRow(ref poList, "EMP_CareerDoc1", "Correspondence", "Career Document1", pLightBrown);
            AddRow(ref poList, "EMP_CareerDoc2", "Correspondence", "Career Document2", pLightBrown);
            AddRow(ref poList, "EMP_CareerDoc3", "Correspondence", "Career Document3", pLightBrown);
            AddRow(ref poList, "EMP_CareerDoc4", "Correspondence", "Career Document4", pLightBrown);
            AddRow(ref poList, "EMP_CareerDoc5", "Correspondence", "Career Document5", pLightBrown);

            // Leaving is the final section. Its EMP_CustomDoc keys are separate from the
            // EMP_Custom and EMP_CustomFile keys used under Specific.
            pLightBrown = Color.FromArgb(75, 100, 200);
            AddRow(ref poList, "TAB(TOP)_Leaving", "Leaving", "Leaving", pLightBrown);
            AddRow(ref poList, "EMP_ExitInterview", "Leaving", "Exit Interview", pLightBrown);
            AddRow(ref poList, "EMP_CustomDoc1", "Leaving", "Custom 1", pLightBrown);
            AddRow(ref poList, "EMP_CustomDoc2", "Leaving", "Custom 2", pLightBrown);
            AddRow(ref poList, "EMP_CustomDoc3", "Leaving", "Custom 3", pLightBrown);
            AddRow(ref poList, "EMP_CustomDoc4", "Leaving", "Custom 4", pLightBrown);
            AddRow(ref poList, "EMP_CustomDoc5", "Leaving", "Custom 5", pLightBrown);

            // The returned list holds every row added above, in insertion order. Nothing is kept
            // on the repository, so each call repeats every AddRow call and calls
            // LanguageHelper.Get again for every label.
            return poList;
        }

        /// <summary>
        /// Helper function to populate list with data
        /// </summary>
        private void AddRow(ref List<TemplateLabelsGrid> list, string fieldName, string tabName, string labelName, Color backcolor)
        {
            // Builds one row and appends it to the caller's list in place; the ref parameter is
            // never reassigned. The new row's data member is written to straight away, so this
            // relies on the TemplateLabelsGrid constructor leaving data non-null. Otherwise the
            // next line throws a NullReferenceException.
            TemplateLabelsGrid poRow = new TemplateLabelsGrid();
            // Field and tab are stored exactly as passed, without going through
            // LanguageHelper.Get, so they keep the same text whatever the label becomes.
            poRow.data.field = fieldName;
            poRow.data.tab = tabName;
            // Only the label goes through LanguageHelper.Get. The English text passed in is its
            // input, and the returned string is what the row holds.
            poRow.data.label = LanguageHelper.Get(labelName);
            // Contrast rule: a background equal to FromArgb(0, 0, 0) gets white text, and any
            // other background gets black text. For example, TAB_General passes (0, 0, 0) and gets
            // (255, 255, 255), while EMP_Telephone passes (123, 234, 12) and gets (0, 0, 0). Dark
            // but non-black backgrounds such as (75, 100, 200) also get black. Color equality also
            // compares known-colour and name state, so Color.Black would not match and would get
            // black text.
            poRow.data.forecolor = backcolor == Color.FromArgb(0, 0, 0) ? Color.FromArgb(255, 255, 255) : Color.FromArgb(0, 0, 0);
            // The background is stored as passed, so every row in a block holds the same Color
            // value the variable in GetListBlankLabels had at the time of the call.
            poRow.data.backcolor = backcolor;
            // Appends at the end, so the row order in the list matches the order of the AddRow
            // calls.
            list.Add(poRow);
        }
    }
}
