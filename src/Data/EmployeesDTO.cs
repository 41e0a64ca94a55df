/*
 * Represents one row of the Employees table as a flat object: each property carries a DataMapping
 * attribute naming its column, and EMP_ClockNumber is also marked as the table's unique key. The
 * class-level attributes name the table and point at the business-layer Employees type, and the
 * base class BaseObject<EmployeesDTO> and the IEmployeesDTO interface link it to the shared data
 * layer. The constructor seeds defaults for the non-nullable flags and a few other fields,
 * FullName joins the two name fields, and an explicit conversion builds a partial record from the
 * smaller self-service absence view. Calls need no particular order: a record is filled through
 * its setters and read back the same way.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Attributes are only metadata and do nothing by themselves; whatever reads them through
    /// reflection needs this table name, and each column string below, to match the database
    /// exactly as written, so renaming a property does not rename its column.
    /// </summary>
    [TableMapping("Employees")]
    [Entity(typeof(Employees))]
    public class EmployeesDTO : BaseObject<EmployeesDTO>, IEmployeesDTO
    {
        /// <summary>
        /// This is the only property marked as the unique key, and the only one whose DataMapping
        /// has a single argument. As a non-nullable int that the constructor does not set, a fresh
        /// instance holds 0 here until a caller or the conversion operator assigns it.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("EMP_ClockNumber")]
        public int EMP_ClockNumber { get; set; }
        /// <summary>
        /// Two badge slots sit side by side as text. Only EMP_Badge_Id is carried over by the
        /// absence-view conversion; EMP_Badge_Id2 stays null on a converted record.
        /// </summary>
        [DataMapping("EMP_Badge_Id", true)]
        public string EMP_Badge_Id { get; set; }
        [DataMapping("EMP_Badge_Id2", true)]
        public string EMP_Badge_Id2 { get; set; }
        /// <summary>
        /// Held as text and kept apart from the integer key EMP_ClockNumber; nothing in this class
        /// ties the two values together.
        /// </summary>
        [DataMapping("EMP_Number", true)]
        public string EMP_Number { get; set; }
        [DataMapping("EMP_Title", true)]
        public string EMP_Title { get; set; }
        /// <summary>
        /// Of the name fields, only EMP_Forename and EMP_Surname feed FullName; EMP_Title,
        /// EMP_KnownAs and EMP_Forename2 are stored but not used by any member here.
        /// </summary>
        [DataMapping("EMP_KnownAs", true)]
        public string EMP_KnownAs { get; set; }
        [DataMapping("EMP_Forename", true)]
        public string EMP_Forename { get; set; }
        [DataMapping("EMP_Forename2", true)]
        public string EMP_Forename2 { get; set; }
        [DataMapping("EMP_Surname", true)]
        public string EMP_Surname { get; set; }
        /// <summary>
        /// Single-character codes such as this one are typed char?, so an unset value reads as
        /// null, unlike the non-nullable char flags that the constructor seeds.
        /// </summary>
        [DataMapping("EMP_Gender", true)]
        public char? EMP_Gender { get; set; }
        /// <summary>
        /// Four free-text address lines; the matching postcode is the separate EMP_Postcode
        /// property further down, not a fifth line here.
        /// </summary>
        [DataMapping("EMP_Address1", true)]
        public string EMP_Address1 { get; set; }
        [DataMapping("EMP_Address2", true)]
        public string EMP_Address2 { get; set; }
        [DataMapping("EMP_Address3", true)]
        public string EMP_Address3 { get; set; }
        [DataMapping("EMP_Address4", true)]
        public string EMP_Address4 { get; set; }
        [DataMapping("EMP_Telephone", true)]
        public string EMP_Telephone { get; set; }
        /// <summary>
        /// Organisation codes are held as strings, not numeric ids. EMP_CC_Code, EMP_DEP_Code,
        /// EMP_SUB_DEP_Code and EMP_ROT_Code are among the fields the absence-view conversion
        /// copies; the numbered variants such as EMP_CC_Code1 are not.
        /// </summary>
        [DataMapping("EMP_CC_Code", true)]
        public string EMP_CC_Code { get; set; }
        [DataMapping("EMP_CC_Code1", true)]
        public string EMP_CC_Code1 { get; set; }
        [DataMapping("EMP_DEP_Code", true)]
        public string EMP_DEP_Code { get; set; }
        [DataMapping("EMP_SUB_DEP_Code", true)]
        public string EMP_SUB_DEP_Code { get; set; }
        [DataMapping("EMP_ROT_Code", true)]
        public string EMP_ROT_Code { get; set; }
        [DataMapping("EMP_ACT_Code", true)]
        public string EMP_ACT_Code { get; set; }
        [DataMapping("EMP_ACT_Code1", true)]
        public string EMP_ACT_Code1 { get; set; }
        /// <summary>
        /// Nullable single-character state flags; a record that was never written holds null here
        /// rather than any letter.
        /// </summary>
        [DataMapping("EMP_Clocked_In", true)]
        public char? EMP_Clocked_In { get; set; }
        [DataMapping("EMP_Break", true)]
        public char? EMP_Break { get; set; }
        /// <summary>
        /// Copied by the absence-view conversion, so it keeps its value on a converted record while
        /// most other flags stay null.
        /// </summary>
        [DataMapping("EMP_Pay_Select", true)]
        public char? EMP_Pay_Select { get; set; }
        /// <summary>
        /// Date and time are split into two DateTime? properties, and the class has no member that
        /// merges them, so code needing one moment must combine the pair itself. The same split
        /// recurs for the ZON, AutoClock, AutoSet and Flexitime pairs below.
        /// </summary>
        [DataMapping("EMP_Shift_Date", true)]
        public DateTime? EMP_Shift_Date { get; set; }
        [DataMapping("EMP_WKD_Code", true)]
        public string EMP_WKD_Code { get; set; }
        [DataMapping("EMP_Auto_Date", true)]
        public DateTime? EMP_Auto_Date { get; set; }
        [DataMapping("EMP_Auto_Time", true)]
        public DateTime? EMP_Auto_Time { get; set; }
        [DataMapping("EMP_KIN_Name", true)]
        public string EMP_KIN_Name { get; set; }
        [DataMapping("EMP_KIN_Telephone", true)]
        public string EMP_KIN_Telephone { get; set; }
        [DataMapping("EMP_DOC_Name", true)]
        public string EMP_DOC_Name { get; set; }
        [DataMapping("EMP_DOC_Telephone", true)]
        public string EMP_DOC_Telephone { get; set; }
        [DataMapping("EMP_Nat_Ins_No", true)]
        public string EMP_Nat_Ins_No { get; set; }
        [DataMapping("EMP_Card_Issue_No", true)]
        public int? EMP_Card_Issue_No { get; set; }
        [DataMapping("EMP_Payroll_No", true)]
        public string EMP_Payroll_No { get; set; }
        [DataMapping("EMP_Join_Date", true)]
        public DateTime? EMP_Join_Date { get; set; }
        [DataMapping("EMP_Join_Date2", true)]
        public DateTime? EMP_Join_Date2 { get; set; }
        [DataMapping("EMP_Left_Date", true)]
        public DateTime? EMP_Left_Date { get; set; }
        [DataMapping("EMP_DOB", true)]
        public DateTime? EMP_DOB { get; set; }
        /// <summary>
        /// Rates are decimal?, which avoids the binary rounding of the float? type used by the
        /// entitlement fields. Only EMP_Hourly_Rate is copied by the absence-view conversion.
        /// </summary>
        [DataMapping("EMP_Hourly_Rate", true)]
        public decimal? EMP_Hourly_Rate { get; set; }
        [DataMapping("EMP_Premium_Rate", true)]
        public decimal? EMP_Premium_Rate { get; set; }
        [DataMapping("EMP_Pay_Rate", true)]
        public decimal? EMP_Pay_Rate { get; set; }
        [DataMapping("EMP_ACR_Record", true)]
        public int? EMP_ACR_Record { get; set; }
        [DataMapping("EMP_ACR_Id", true)]
        public int? EMP_ACR_Id { get; set; }
        [DataMapping("EMP_TEG_Code", true)]
        public string EMP_TEG_Code { get; set; }
        [DataMapping("EMP_Process", true)]
        public char? EMP_Process { get; set; }
        /// <summary>
        /// Holiday entitlement and carried amounts come in numbered float? pairs. Numbers 1 to 5
        /// sit here, while 6 to 10 sit in a separate block further down, so code that walks all ten
        /// must cover both places.
        /// </summary>
        [DataMapping("EMP_HOL_Entitled1", true)]
        public float? EMP_HOL_Entitled1 { get; set; }
        [DataMapping("EMP_HOL_Carried1", true)]
        public float? EMP_HOL_Carried1 { get; set; }
        [DataMapping("EMP_HOL_Entitled2", true)]
        public float? EMP_HOL_Entitled2 { get; set; }
        [DataMapping("EMP_HOL_Carried2", true)]
        public float? EMP_HOL_Carried2 { get; set; }
        [DataMapping("EMP_HOL_Entitled3", true)]
        public float? EMP_HOL_Entitled3 { get; set; }
        [DataMapping("EMP_HOL_Carried3", true)]
        public float? EMP_HOL_Carried3 { get; set; }
        [DataMapping("EMP_HOL_Entitled4", true)]
        public float? EMP_HOL_Entitled4 { get; set; }
        [DataMapping("EMP_HOL_Carried4", true)]
        public float? EMP_HOL_Carried4 { get; set; }
        [DataMapping("EMP_HOL_Entitled5", true)]
        public float? EMP_HOL_Entitled5 { get; set; }
        [DataMapping("EMP_HOL_Carried5", true)]
        public float? EMP_HOL_Carried5 { get; set; }
        /// <summary>
        /// Unnumbered entitlement fields; their carried counterparts EMP_SKP_Carried and
        /// EMP_ABP_Carried appear much later, and numbered sets 1 to 10 of the same prefixes follow
        /// after those.
        /// </summary>
        [DataMapping("EMP_SKP_Entitled", true)]
        public float? EMP_SKP_Entitled { get; set; }
        [DataMapping("EMP_ABP_Entitled", true)]
        public float? EMP_ABP_Entitled { get; set; }
        [DataMapping("EMP_Reason_Leave1", true)]
        public string EMP_Reason_Leave1 { get; set; }
        [DataMapping("EMP_Reason_Leave2", true)]
        public string EMP_Reason_Leave2 { get; set; }
        /// <summary>
        /// Free-text custom slots 1 to 10; slots 11 to 20 are a second block near the end of the
        /// class.
        /// </summary>
        [DataMapping("EMP_Custom1", true)]
        public string EMP_Custom1 { get; set; }
        [DataMapping("EMP_Custom2", true)]
        public string EMP_Custom2 { get; set; }
        [DataMapping("EMP_Custom3", true)]
        public string EMP_Custom3 { get; set; }
        [DataMapping("EMP_Custom4", true)]
        public string EMP_Custom4 { get; set; }
        [DataMapping("EMP_Custom5", true)]
        public string EMP_Custom5 { get; set; }
        [DataMapping("EMP_Custom6", true)]
        public string EMP_Custom6 { get; set; }
        [DataMapping("EMP_Custom7", true)]
        public string EMP_Custom7 { get; set; }
        [DataMapping("EMP_Custom8", true)]
        public string EMP_Custom8 { get; set; }
        [DataMapping("EMP_Custom9", true)]
        public string EMP_Custom9 { get; set; }
        [DataMapping("EMP_Custom10", true)]
        public string EMP_Custom10 { get; set; }
        [DataMapping("EMP_Notes", true)]
        public string EMP_Notes { get; set; }
        [DataMapping("EMP_ZON_Code", true)]
        public string EMP_ZON_Code { get; set; }
        [DataMapping("EMP_TER_Code", true)]
        public string EMP_TER_Code { get; set; }
        /// <summary>
        /// Nullable single-character value alongside the string terminal code above it; each
        /// property maps its own column.
        /// </summary>
        [DataMapping("EMP_TER_Reader", true)]
        public char? EMP_TER_Reader { get; set; }
        [DataMapping("EMP_Biometric_Finger", true)]
        public string EMP_Biometric_Finger { get; set; }
        [DataMapping("EMP_ZON_Date", true)]
        public DateTime? EMP_ZON_Date { get; set; }
        [DataMapping("EMP_ZON_Time", true)]
        public DateTime? EMP_ZON_Time { get; set; }
        /// <summary>
        /// Nullable int, so a record with no level set reads as null rather than 0.
        /// </summary>
        [DataMapping("EMP_Supervisor_Level", true)]
        public int? EMP_Supervisor_Level { get; set; }
        [DataMapping("EMP_Date", true)]
        public DateTime? EMP_Date { get; set; }
        [DataMapping("EMP_Date2", true)]
        public DateTime? EMP_Date2 { get; set; }
        [DataMapping("EMP_Job_Type_Code", true)]
        public int? EMP_Job_Type_Code { get; set; }
        [DataMapping("EMP_Status_Code", true)]
        public int? EMP_Status_Code { get; set; }
        [DataMapping("EMP_AutoClock_Date", true)]
        public DateTime? EMP_AutoClock_Date { get; set; }
        [DataMapping("EMP_AutoClock_Time", true)]
        public DateTime? EMP_AutoClock_Time { get; set; }
        [DataMapping("EMP_AutoSet_Date", true)]
        public DateTime? EMP_AutoSet_Date { get; set; }
        [DataMapping("EMP_AutoSet_Time", true)]
        public DateTime? EMP_AutoSet_Time { get; set; }
        [DataMapping("EMP_AutoClockWD", true)]
        public string EMP_AutoClockWD { get; set; }
        /// <summary>
        /// Three parallel decimal? triples (Scheduled, Adjustment and Current, each numbered 1 to
        /// 3). Nothing here keeps them in step, so any relationship between the triples lives in
        /// the code that fills them.
        /// </summary>
        [DataMapping("EMP_Scheduled1", true)]
        public decimal? EMP_Scheduled1 { get; set; }
        [DataMapping("EMP_Scheduled2", true)]
        public decimal? EMP_Scheduled2 { get; set; }
        [DataMapping("EMP_Scheduled3", true)]
        public decimal? EMP_Scheduled3 { get; set; }
        [DataMapping("EMP_Adjustment1", true)]
        public decimal? EMP_Adjustment1 { get; set; }
        [DataMapping("EMP_Adjustment2", true)]
        public decimal? EMP_Adjustment2 { get; set; }
        [DataMapping("EMP_Adjustment3", true)]
        public decimal? EMP_Adjustment3 { get; set; }
        [DataMapping("EMP_Current1", true)]
        public decimal? EMP_Current1 { get; set; }
        [DataMapping("EMP_Current2", true)]
        public decimal? EMP_Current2 { get; set; }
        [DataMapping("EMP_Current3", true)]
        public decimal? EMP_Current3 { get; set; }
        [DataMapping("EMP_Job_Id", true)]
        public int? EMP_Job_Id { get; set; }
        /// <summary>
        /// Balances held as decimal?, unlike the float? entitlement fields, so mixing the two in
        /// arithmetic needs an explicit conversion.
        /// </summary>
        [DataMapping("EMP_Flexitime", true)]
        public decimal? EMP_Flexitime { get; set; }
        [DataMapping("EMP_Holiday", true)]
        public decimal? EMP_Holiday { get; set; }
        [DataMapping("EMP_Flexitime_Date", true)]
        public DateTime? EMP_Flexitime_Date { get; set; }
        [DataMapping("EMP_Flexitime_Time", true)]
        public DateTime? EMP_Flexitime_Time { get; set; }
        /// <summary>
        /// Postcode for the main address lines EMP_Address1 to EMP_Address4 declared near the top.
        /// </summary>
        [DataMapping("EMP_Postcode", true)]
        public string EMP_Postcode { get; set; }
        [DataMapping("EMP_Mobile", true)]
        public string EMP_Mobile { get; set; }
        /// <summary>
        /// A third custom set, distinct in column and property names from EMP_Custom, EMP_PCustom
        /// and EMP_HCustom.
        /// </summary>
        [DataMapping("EMP_GCustom1", true)]
        public string EMP_GCustom1 { get; set; }
        [DataMapping("EMP_GCustom2", true)]
        public string EMP_GCustom2 { get; set; }
        [DataMapping("EMP_GCustom3", true)]
        public string EMP_GCustom3 { get; set; }
        [DataMapping("EMP_GCustom4", true)]
        public string EMP_GCustom4 { get; set; }
        [DataMapping("EMP_GCustom5", true)]
        public string EMP_GCustom5 { get; set; }
        [DataMapping("EMP_GCustom6", true)]
        public string EMP_GCustom6 { get; set; }
        /// <summary>
        /// Both email properties are copied by the absence-view conversion.
        /// </summary>
        [DataMapping("EMP_Email", true)]
        public string EMP_Email { get; set; }
        [DataMapping("EMP_Email2", true)]
        public string EMP_Email2 { get; set; }
        /// <summary>
        /// A second address block with the same four-lines-plus-postcode layout as the main
        /// address, using a K prefix.
        /// </summary>
        [DataMapping("EMP_KAddress1", true)]
        public string EMP_KAddress1 { get; set; }
        [DataMapping("EMP_KAddress2", true)]
        public string EMP_KAddress2 { get; set; }
        [DataMapping("EMP_KAddress3", true)]
        public string EMP_KAddress3 { get; set; }
        [DataMapping("EMP_KAddress4", true)]
        public string EMP_KAddress4 { get; set; }
        [DataMapping("EMP_KPostcode", true)]
        public string EMP_KPostcode { get; set; }
        /// <summary>
        /// A third address block with a D prefix. Its postcode column is spelled EMP_DPostCode with
        /// a capital C while the K block uses EMP_KPostcode; each string must stay exactly as the
        /// column is named.
        /// </summary>
        [DataMapping("EMP_DAddress1", true)]
        public string EMP_DAddress1 { get; set; }
        [DataMapping("EMP_DAddress2", true)]
        public string EMP_DAddress2 { get; set; }
        [DataMapping("EMP_DAddress3", true)]
        public string EMP_DAddress3 { get; set; }
        [DataMapping("EMP_DAddress4", true)]
        public string EMP_DAddress4 { get; set; }
        [DataMapping("EMP_DPostCode", true)]
        public string EMP_DPostCode { get; set; }
        [DataMapping("EMP_KMobile", true)]
        public string EMP_KMobile { get; set; }
        [DataMapping("EMP_KRelationship", true)]
        public string EMP_KRelationship { get; set; }
        [DataMapping("EMP_DMobile", true)]
        public string EMP_DMobile { get; set; }
        [DataMapping("EMP_DSurgery", true)]
        public string EMP_DSurgery { get; set; }
        /// <summary>
        /// Each value is paired with its own nullable date property; setting one does not touch the
        /// other.
        /// </summary>
        [DataMapping("EMP_WTDOut", true)]
        public string EMP_WTDOut { get; set; }
        [DataMapping("EMP_WTDOutDate", true)]
        public DateTime? EMP_WTDOutDate { get; set; }
        [DataMapping("EMP_WTDIn", true)]
        public string EMP_WTDIn { get; set; }
        [DataMapping("EMP_WTDInDate", true)]
        public DateTime? EMP_WTDInDate { get; set; }
        /// <summary>
        /// Nullable integer references; null means no value rather than id 0.
        /// </summary>
        [DataMapping("EMP_REL_Id", true)]
        public int? EMP_REL_Id { get; set; }
        [DataMapping("EMP_ETH_Id", true)]
        public int? EMP_ETH_Id { get; set; }
        /// <summary>
        /// Three more custom text slots with their own column names.
        /// </summary>
        [DataMapping("EMP_PCustom1", true)]
        public string EMP_PCustom1 { get; set; }
        [DataMapping("EMP_PCustom2", true)]
        public string EMP_PCustom2 { get; set; }
        [DataMapping("EMP_PCustom3", true)]
        public string EMP_PCustom3 { get; set; }
        [DataMapping("EMP_WPStatus", true)]
        public string EMP_WPStatus { get; set; }
        [DataMapping("EMP_RClocking", true)]
        public string EMP_RClocking { get; set; }
        [DataMapping("EMP_Username", true)]
        public string EMP_Username { get; set; }
        [DataMapping("EMP_Password", true)]
        public string EMP_Password { get; set; }
        [DataMapping("EMP_Permit_No", true)]
        public string EMP_Permit_No { get; set; }
        [DataMapping("EMP_Proposal_Date", true)]
        public DateTime? EMP_Proposal_Date { get; set; }
        /// <summary>
        /// Custom file slots 1 to 5; slots 6 to 10 are declared near the end of the class.
        /// </summary>
        [DataMapping("EMP_CustomFile1", true)]
        public string EMP_CustomFile1 { get; set; }
        [DataMapping("EMP_CustomFile2", true)]
        public string EMP_CustomFile2 { get; set; }
        [DataMapping("EMP_CustomFile3", true)]
        public string EMP_CustomFile3 { get; set; }
        [DataMapping("EMP_CustomFile4", true)]
        public string EMP_CustomFile4 { get; set; }
        [DataMapping("EMP_CustomFile5", true)]
        public string EMP_CustomFile5 { get; set; }
        [DataMapping("EMP_Payroll", true)]
        public string EMP_Payroll { get; set; }
        /// <summary>
        /// Carried counterparts of the unnumbered EMP_SKP_Entitled and EMP_ABP_Entitled declared
        /// earlier.
        /// </summary>
        [DataMapping("EMP_SKP_Carried", true)]
        public float? EMP_SKP_Carried { get; set; }
        [DataMapping("EMP_ABP_Carried", true)]
        public float? EMP_ABP_Carried { get; set; }
        /// <summary>
        /// Unnumbered entitlement and carried pairs for two further prefixes; numbered sets 1 to 10
        /// of both appear later.
        /// </summary>
        [DataMapping("EMP_SKT_Entitled", true)]
        public float? EMP_SKT_Entitled { get; set; }
        [DataMapping("EMP_SKT_Carried", true)]
        public float? EMP_SKT_Carried { get; set; }
        [DataMapping("EMP_ABT_Entitled", true)]
        public float? EMP_ABT_Entitled { get; set; }
        [DataMapping("EMP_ABT_Carried", true)]
        public float? EMP_ABT_Carried { get; set; }
        [DataMapping("EMP_CurrentJob", true)]
        public string EMP_CurrentJob { get; set; }
        /// <summary>
        /// EMP_ExitInterview here and EMP_Exit_Interview further down are two different columns
        /// whose names differ only by an underscore; take care to bind the intended one.
        /// </summary>
        [DataMapping("EMP_ExitInterview", true)]
        public string EMP_ExitInterview { get; set; }
        /// <summary>
        /// Document slots numbered 1 to 5; a parallel EMP_CareerDoc set follows below.
        /// </summary>
        [DataMapping("EMP_CustomDoc1", true)]
        public string EMP_CustomDoc1 { get; set; }
        [DataMapping("EMP_CustomDoc2", true)]
        public string EMP_CustomDoc2 { get; set; }
        [DataMapping("EMP_CustomDoc3", true)]
        public string EMP_CustomDoc3 { get; set; }
        [DataMapping("EMP_CustomDoc4", true)]
        public string EMP_CustomDoc4 { get; set; }
        [DataMapping("EMP_CustomDoc5", true)]
        public string EMP_CustomDoc5 { get; set; }
        [DataMapping("EMP_Recruitment", true)]
        public int? EMP_Recruitment { get; set; }
        [DataMapping("EMP_Agency", true)]
        public string EMP_Agency { get; set; }
        [DataMapping("EMP_Advert", true)]
        public string EMP_Advert { get; set; }
        [DataMapping("EMP_Offer", true)]
        public string EMP_Offer { get; set; }
        /// <summary>
        /// EMP_Contract is a separate column from EMP_Contract_Code declared near the end.
        /// </summary>
        [DataMapping("EMP_Contract", true)]
        public string EMP_Contract { get; set; }
        [DataMapping("EMP_CareerDoc1", true)]
        public string EMP_CareerDoc1 { get; set; }
        [DataMapping("EMP_CareerDoc2", true)]
        public string EMP_CareerDoc2 { get; set; }
        [DataMapping("EMP_CareerDoc3", true)]
        public string EMP_CareerDoc3 { get; set; }
        [DataMapping("EMP_CareerDoc4", true)]
        public string EMP_CareerDoc4 { get; set; }
        [DataMapping("EMP_CareerDoc5", true)]
        public string EMP_CareerDoc5 { get; set; }
        /// <summary>
        /// The constructor sets this to 235, so a new record reads 235, not null. The column name
        /// is spelled as shown and must match the database that way.
        /// </summary>
        [DataMapping("EMP_Threshhold", true)]
        public int? EMP_Threshhold { get; set; }
        /// <summary>
        /// Kept as a string, so the constructor default "0000" keeps its leading zeros; as an int
        /// it would become 0 and print as "0".
        /// </summary>
        [DataMapping("EMP_PinNum", true)]
        public string EMP_PinNum { get; set; }
        [DataMapping("EMP_TA_TER_Code", true)]
        public string EMP_TA_TER_Code { get; set; }
        [DataMapping("EMP_TEM_Id", true)]
        public int? EMP_TEM_Id { get; set; }
        [DataMapping("EMP_LAN_Id", true)]
        public int? EMP_LAN_Id { get; set; }
        /// <summary>
        /// Two independent non-nullable bools, defaulted to true and false by the constructor.
        /// Nothing here stops both from being true or both false.
        /// </summary>
        [DataMapping("EMP_DayWorker", true)]
        public bool EMP_DayWorker { get; set; }
        [DataMapping("EMP_NightWorker", true)]
        public bool EMP_NightWorker { get; set; }
        [DataMapping("EMP_WOP_Code", true)]
        public string EMP_WOP_Code { get; set; }
        /// <summary>
        /// Nullable reference id paired with a nullable single-character flag; neither is derived
        /// from the other.
        /// </summary>
        [DataMapping("EMP_SUP_Id", true)]
        public int? EMP_SUP_Id { get; set; }
        [DataMapping("EMP_Is_Sup", true)]
        public char? EMP_Is_Sup { get; set; }
        [DataMapping("EMP_TCU_Verification_Expiry_Date", true)]
        public DateTime? EMP_TCU_Verification_Expiry_Date { get; set; }
        /// <summary>
        /// Nullable single-character flag beside the date above; the class does not link the two.
        /// </summary>
        [DataMapping("EMP_Verification", true)]
        public char? EMP_Verification { get; set; }
        [DataMapping("EMP_CMP_Code", true)]
        public string EMP_CMP_Code { get; set; }
        [DataMapping("EMP_Exit_Interview", true)]
        public string EMP_Exit_Interview { get; set; }
        [DataMapping("EMP_ANOMALY_DATE", true)]
        public DateTime? EMP_ANOMALY_DATE { get; set; }
        [DataMapping("EMP_Due_On_Shift", true)]
        public char? EMP_Due_On_Shift { get; set; }
        /// <summary>
        /// Two nullable ids with their own columns.
        /// </summary>
        [DataMapping("EMP_SEQ_Id", true)]
        public int? EMP_SEQ_Id { get; set; }
        [DataMapping("EMP_SEQ_Id1", true)]
        public int? EMP_SEQ_Id1 { get; set; }
        /// <summary>
        /// Numbered entitlement values 1 to 10, then carried values 1 to 10. The same
        /// twenty-property layout repeats for the SKT, ABP and ABT prefixes below, each beside an
        /// unnumbered Entitled and Carried pair of the same prefix.
        /// </summary>
        [DataMapping("EMP_SKP_Entitled1", true)]
        public float? EMP_SKP_Entitled1 { get; set; }
        [DataMapping("EMP_SKP_Entitled2", true)]
        public float? EMP_SKP_Entitled2 { get; set; }
        [DataMapping("EMP_SKP_Entitled3", true)]
        public float? EMP_SKP_Entitled3 { get; set; }
        [DataMapping("EMP_SKP_Entitled4", true)]
        public float? EMP_SKP_Entitled4 { get; set; }
        [DataMapping("EMP_SKP_Entitled5", true)]
        public float? EMP_SKP_Entitled5 { get; set; }
        [DataMapping("EMP_SKP_Entitled6", true)]
        public float? EMP_SKP_Entitled6 { get; set; }
        [DataMapping("EMP_SKP_Entitled7", true)]
        public float? EMP_SKP_Entitled7 { get; set; }
        [DataMapping("EMP_SKP_Entitled8", true)]
        public float? EMP_SKP_Entitled8 { get; set; }
        [DataMapping("EMP_SKP_Entitled9", true)]
        public float? EMP_SKP_Entitled9 { get; set; }
        [DataMapping("EMP_SKP_Entitled10", true)]
        public float? EMP_SKP_Entitled10 { get; set; }
        [DataMapping("EMP_SKP_Carried1", true)]
        public float? EMP_SKP_Carried1 { get; set; }
        [DataMapping("EMP_SKP_Carried2", true)]
        public float? EMP_SKP_Carried2 { get; set; }
        [DataMapping("EMP_SKP_Carried3", true)]
        public float? EMP_SKP_Carried3 { get; set; }
        [DataMapping("EMP_SKP_Carried4", true)]
        public float? EMP_SKP_Carried4 { get; set; }
        [DataMapping("EMP_SKP_Carried5", true)]
        public float? EMP_SKP_Carried5 { get; set; }
        [DataMapping("EMP_SKP_Carried6", true)]
        public float? EMP_SKP_Carried6 { get; set; }
        [DataMapping("EMP_SKP_Carried7", true)]
        public float? EMP_SKP_Carried7 { get; set; }
        [DataMapping("EMP_SKP_Carried8", true)]
        public float? EMP_SKP_Carried8 { get; set; }
        [DataMapping("EMP_SKP_Carried9", true)]
        public float? EMP_SKP_Carried9 { get; set; }
        [DataMapping("EMP_SKP_Carried10", true)]
        public float? EMP_SKP_Carried10 { get; set; }
        /// <summary>
        /// Same numbered entitlement and carried layout as the SKP block above.
        /// </summary>
        [DataMapping("EMP_SKT_Entitled1", true)]
        public float? EMP_SKT_Entitled1 { get; set; }
        [DataMapping("EMP_SKT_Entitled2", true)]
        public float? EMP_SKT_Entitled2 { get; set; }
        [DataMapping("EMP_SKT_Entitled3", true)]
        public float? EMP_SKT_Entitled3 { get; set; }
        [DataMapping("EMP_SKT_Entitled4", true)]
        public float? EMP_SKT_Entitled4 { get; set; }
        [DataMapping("EMP_SKT_Entitled5", true)]
        public float? EMP_SKT_Entitled5 { get; set; }
        [DataMapping("EMP_SKT_Entitled6", true)]
        public float? EMP_SKT_Entitled6 { get; set; }
        [DataMapping("EMP_SKT_Entitled7", true)]
        public float? EMP_SKT_Entitled7 { get; set; }
        [DataMapping("EMP_SKT_Entitled8", true)]
        public float? EMP_SKT_Entitled8 { get; set; }
        [DataMapping("EMP_SKT_Entitled9", true)]
        public float? EMP_SKT_Entitled9 { get; set; }
        [DataMapping("EMP_SKT_Entitled10", true)]
        public float? EMP_SKT_Entitled10 { get; set; }
        [DataMapping("EMP_SKT_Carried1", true)]
        public float? EMP_SKT_Carried1 { get; set; }
        [DataMapping("EMP_SKT_Carried2", true)]
        public float? EMP_SKT_Carried2 { get; set; }
        [DataMapping("EMP_SKT_Carried3", true)]
        public float? EMP_SKT_Carried3 { get; set; }
        [DataMapping("EMP_SKT_Carried4", true)]
        public float? EMP_SKT_Carried4 { get; set; }
        [DataMapping("EMP_SKT_Carried5", true)]
        public float? EMP_SKT_Carried5 { get; set; }
        [DataMapping("EMP_SKT_Carried6", true)]
        public float? EMP_SKT_Carried6 { get; set; }
        [DataMapping("EMP_SKT_Carried7", true)]
        public float? EMP_SKT_Carried7 { get; set; }
        [DataMapping("EMP_SKT_Carried8", true)]
        public float? EMP_SKT_Carried8 { get; set; }
        [DataMapping("EMP_SKT_Carried9", true)]
        public float? EMP_SKT_Carried9 { get; set; }
        [DataMapping("EMP_SKT_Carried10", true)]
        public float? EMP_SKT_Carried10 { get; set; }
        /// <summary>
        /// Same numbered entitlement and carried layout as the SKP block above.
        /// </summary>
        [DataMapping("EMP_ABP_Entitled1", true)]
        public float? EMP_ABP_Entitled1 { get; set; }
        [DataMapping("EMP_ABP_Entitled2", true)]
        public float? EMP_ABP_Entitled2 { get; set; }
        [DataMapping("EMP_ABP_Entitled3", true)]
        public float? EMP_ABP_Entitled3 { get; set; }
        [DataMapping("EMP_ABP_Entitled4", true)]
        public float? EMP_ABP_Entitled4 { get; set; }
        [DataMapping("EMP_ABP_Entitled5", true)]
        public float? EMP_ABP_Entitled5 { get; set; }
        [DataMapping("EMP_ABP_Entitled6", true)]
        public float? EMP_ABP_Entitled6 { get; set; }
        [DataMapping("EMP_ABP_Entitled7", true)]
        public float? EMP_ABP_Entitled7 { get; set; }
        [DataMapping("EMP_ABP_Entitled8", true)]
        public float? EMP_ABP_Entitled8 { get; set; }
        [DataMapping("EMP_ABP_Entitled9", true)]
        public float? EMP_ABP_Entitled9 { get; set; }
        [DataMapping("EMP_ABP_Entitled10", true)]
        public float? EMP_ABP_Entitled10 { get; set; }
        [DataMapping("EMP_ABP_Carried1", true)]
        public float? EMP_ABP_Carried1 { get; set; }
        [DataMapping("EMP_ABP_Carried2", true)]
        public float? EMP_ABP_Carried2 { get; set; }
        [DataMapping("EMP_ABP_Carried3", true)]
        public float? EMP_ABP_Carried3 { get; set; }
        [DataMapping("EMP_ABP_Carried4", true)]
        public float? EMP_ABP_Carried4 { get; set; }
        [DataMapping("EMP_ABP_Carried5", true)]
        public float? EMP_ABP_Carried5 { get; set; }
        [DataMapping("EMP_ABP_Carried6", true)]
        public float? EMP_ABP_Carried6 { get; set; }
        [DataMapping("EMP_ABP_Carried7", true)]
        public float? EMP_ABP_Carried7 { get; set; }
        [DataMapping("EMP_ABP_Carried8", true)]
        public float? EMP_ABP_Carried8 { get; set; }
        [DataMapping("EMP_ABP_Carried9", true)]
        public float? EMP_ABP_Carried9 { get; set; }
        [DataMapping("EMP_ABP_Carried10", true)]
        public float? EMP_ABP_Carried10 { get; set; }
        /// <summary>
        /// Same numbered entitlement and carried layout as the SKP block above.
        /// </summary>
        [DataMapping("EMP_ABT_Entitled1", true)]
        public float? EMP_ABT_Entitled1 { get; set; }
        [DataMapping("EMP_ABT_Entitled2", true)]
        public float? EMP_ABT_Entitled2 { get; set; }
        [DataMapping("EMP_ABT_Entitled3", true)]
        public float? EMP_ABT_Entitled3 { get; set; }
        [DataMapping("EMP_ABT_Entitled4", true)]
        public float? EMP_ABT_Entitled4 { get; set; }
        [DataMapping("EMP_ABT_Entitled5", true)]
        public float? EMP_ABT_Entitled5 { get; set; }
        [DataMapping("EMP_ABT_Entitled6", true)]
        public float? EMP_ABT_Entitled6 { get; set; }
        [DataMapping("EMP_ABT_Entitled7", true)]
        public float? EMP_ABT_Entitled7 { get; set; }
        [DataMapping("EMP_ABT_Entitled8", true)]
        public float? EMP_ABT_Entitled8 { get; set; }
        [DataMapping("EMP_ABT_Entitled9", true)]
        public float? EMP_ABT_Entitled9 { get; set; }
        [DataMapping("EMP_ABT_Entitled10", true)]
        public float? EMP_ABT_Entitled10 { get; set; }
        [DataMapping("EMP_ABT_Carried1", true)]
        public float? EMP_ABT_Carried1 { get; set; }
        [DataMapping("EMP_ABT_Carried2", true)]
        public float? EMP_ABT_Carried2 { get; set; }
        [DataMapping("EMP_ABT_Carried3", true)]
        public float? EMP_ABT_Carried3 { get; set; }
        [DataMapping("EMP_ABT_Carried4", true)]
        public float? EMP_ABT_Carried4 { get; set; }
        [DataMapping("EMP_ABT_Carried5", true)]
        public float? EMP_ABT_Carried5 { get; set; }
        [DataMapping("EMP_ABT_Carried6", true)]
        public float? EMP_ABT_Carried6 { get; set; }
        [DataMapping("EMP_ABT_Carried7", true)]
        public float? EMP_ABT_Carried7 { get; set; }
        [DataMapping("EMP_ABT_Carried8", true)]
        public float? EMP_ABT_Carried8 { get; set; }
        [DataMapping("EMP_ABT_Carried9", true)]
        public float? EMP_ABT_Carried9 { get; set; }
        [DataMapping("EMP_ABT_Carried10", true)]
        public float? EMP_ABT_Carried10 { get; set; }
        /// <summary>
        /// Nullable single-character flag; the related EMP_ABS_Flag and EMP_SCK_Flag appear a few
        /// properties later.
        /// </summary>
        [DataMapping("EMP_HOL_Flag", true)]
        public char? EMP_HOL_Flag { get; set; }
        /// <summary>
        /// This prefix has only the unnumbered pair, with no numbered 1 to 10 set.
        /// </summary>
        [DataMapping("EMP_SKH_Entitled", true)]
        public float? EMP_SKH_Entitled { get; set; }
        [DataMapping("EMP_SKH_Carried", true)]
        public float? EMP_SKH_Carried { get; set; }
        /// <summary>
        /// Continues the holiday entitlement numbering from EMP_HOL_Entitled5; the carried values 6
        /// to 10 follow directly after.
        /// </summary>
        [DataMapping("EMP_HOL_Entitled6", true)]
        public float? EMP_HOL_Entitled6 { get; set; }
        [DataMapping("EMP_HOL_Entitled7", true)]
        public float? EMP_HOL_Entitled7 { get; set; }
        [DataMapping("EMP_HOL_Entitled8", true)]
        public float? EMP_HOL_Entitled8 { get; set; }
        [DataMapping("EMP_HOL_Entitled9", true)]
        public float? EMP_HOL_Entitled9 { get; set; }
        [DataMapping("EMP_HOL_Entitled10", true)]
        public float? EMP_HOL_Entitled10 { get; set; }
        [DataMapping("EMP_HOL_Carried6", true)]
        public float? EMP_HOL_Carried6 { get; set; }
        [DataMapping("EMP_HOL_Carried7", true)]
        public float? EMP_HOL_Carried7 { get; set; }
        [DataMapping("EMP_HOL_Carried8", true)]
        public float? EMP_HOL_Carried8 { get; set; }
        [DataMapping("EMP_HOL_Carried9", true)]
        public float? EMP_HOL_Carried9 { get; set; }
        [DataMapping("EMP_HOL_Carried10", true)]
        public float? EMP_HOL_Carried10 { get; set; }
        [DataMapping("EMP_ABS_Flag", true)]
        public char? EMP_ABS_Flag { get; set; }
        [DataMapping("EMP_SCK_Flag", true)]
        public char? EMP_SCK_Flag { get; set; }
        /// <summary>
        /// Nullable, but the constructor sets false, so a new instance reads false and null appears
        /// only when a caller assigns it.
        /// </summary>
        [DataMapping("EMP_Enable_Job_Restart", true)]
        public bool? EMP_Enable_Job_Restart { get; set; }
        /// <summary>
        /// These three hold DateTime? values rather than a number or TimeSpan, so any arithmetic
        /// goes through DateTime members. All three are copied by the absence-view conversion.
        /// </summary>
        [DataMapping("EMP_HolidayHours_Total", true)]
        public DateTime? EMP_HolidayHours_Total { get; set; }
        [DataMapping("EMP_HolidayHours_AM", true)]
        public DateTime? EMP_HolidayHours_AM { get; set; }
        [DataMapping("EMP_HolidayHours_PM", true)]
        public DateTime? EMP_HolidayHours_PM { get; set; }
        /// <summary>
        /// Both values are strings; the constructor seeds EMP_RawBadgeInUse with the one-letter
        /// string "N", so comparisons here use "N", not the char 'N' used by the char flags.
        /// </summary>
        [DataMapping("EMP_RawBadgeID", true)]
        public string EMP_RawBadgeID { get; set; }
        [DataMapping("EMP_RawBadgeInUse", true)]
        public string EMP_RawBadgeInUse { get; set; }
        /// <summary>
        /// Non-nullable chars seeded with 'N' by the constructor, so they can never read as null.
        /// </summary>
        [DataMapping("EMP_Trainer", true)]
        public char EMP_Trainer { get; set; }
        [DataMapping("EMP_ITS_Leaver", true)]
        public char EMP_ITS_Leaver { get; set; }
        /// <summary>
        /// Fifteen further custom text slots with an H prefix.
        /// </summary>
        [DataMapping("EMP_HCustom1", true)]
        public string EMP_HCustom1 { get; set; }
        [DataMapping("EMP_HCustom2", true)]
        public string EMP_HCustom2 { get; set; }
        [DataMapping("EMP_HCustom3", true)]
        public string EMP_HCustom3 { get; set; }
        [DataMapping("EMP_HCustom4", true)]
        public string EMP_HCustom4 { get; set; }
        [DataMapping("EMP_HCustom5", true)]
        public string EMP_HCustom5 { get; set; }
        [DataMapping("EMP_HCustom6", true)]
        public string EMP_HCustom6 { get; set; }
        [DataMapping("EMP_HCustom7", true)]
        public string EMP_HCustom7 { get; set; }
        [DataMapping("EMP_HCustom8", true)]
        public string EMP_HCustom8 { get; set; }
        [DataMapping("EMP_HCustom9", true)]
        public string EMP_HCustom9 { get; set; }
        [DataMapping("EMP_HCustom10", true)]
        public string EMP_HCustom10 { get; set; }
        [DataMapping("EMP_HCustom11", true)]
        public string EMP_HCustom11 { get; set; }
        [DataMapping("EMP_HCustom12", true)]
        public string EMP_HCustom12 { get; set; }
        [DataMapping("EMP_HCustom13", true)]
        public string EMP_HCustom13 { get; set; }
        [DataMapping("EMP_HCustom14", true)]
        public string EMP_HCustom14 { get; set; }
        [DataMapping("EMP_HCustom15", true)]
        public string EMP_HCustom15 { get; set; }
        [DataMapping("EMP_Contract_Code", true)]
        public string EMP_Contract_Code { get; set; }
        /// <summary>
        /// Continues the custom slots from EMP_Custom10 declared earlier.
        /// </summary>
        [DataMapping("EMP_Custom11", true)]
        public string EMP_Custom11 { get; set; }
        [DataMapping("EMP_Custom12", true)]
        public string EMP_Custom12 { get; set; }
        [DataMapping("EMP_Custom13", true)]
        public string EMP_Custom13 { get; set; }
        [DataMapping("EMP_Custom14", true)]
        public string EMP_Custom14 { get; set; }
        [DataMapping("EMP_Custom15", true)]
        public string EMP_Custom15 { get; set; }
        [DataMapping("EMP_Custom16", true)]
        public string EMP_Custom16 { get; set; }
        [DataMapping("EMP_Custom17", true)]
        public string EMP_Custom17 { get; set; }
        [DataMapping("EMP_Custom18", true)]
        public string EMP_Custom18 { get; set; }
        [DataMapping("EMP_Custom19", true)]
        public string EMP_Custom19 { get; set; }
        [DataMapping("EMP_Custom20", true)]
        public string EMP_Custom20 { get; set; }
        /// <summary>
        /// Five nullable date slots; null when unset.
        /// </summary>
        [DataMapping("EMP_CustomDate1", true)]
        public DateTime? EMP_CustomDate1 { get; set; }
        [DataMapping("EMP_CustomDate2", true)]
        public DateTime? EMP_CustomDate2 { get; set; }
        [DataMapping("EMP_CustomDate3", true)]
        public DateTime? EMP_CustomDate3 { get; set; }
        [DataMapping("EMP_CustomDate4", true)]
        public DateTime? EMP_CustomDate4 { get; set; }
        [DataMapping("EMP_CustomDate5", true)]
        public DateTime? EMP_CustomDate5 { get; set; }
        /// <summary>
        /// Continues the custom file slots from EMP_CustomFile5 declared earlier.
        /// </summary>
        [DataMapping("EMP_CustomFile6", true)]
        public string EMP_CustomFile6 { get; set; }
        [DataMapping("EMP_CustomFile7", true)]
        public string EMP_CustomFile7 { get; set; }
        [DataMapping("EMP_CustomFile8", true)]
        public string EMP_CustomFile8 { get; set; }
        [DataMapping("EMP_CustomFile9", true)]
        public string EMP_CustomFile9 { get; set; }
        [DataMapping("EMP_CustomFile10", true)]
        public string EMP_CustomFile10 { get; set; }
        /// <summary>
        /// The self-service flags EMP_SS_Employee, EMP_SS_Synced, EMP_SS_PasswordReset,
        /// EMP_SS_EmailChange, EMP_SS_LoggedIn and EMP_SS_SetPassword are non-nullable chars, each
        /// seeded by the constructor. All start as 'N' except EMP_SS_Synced, which starts as 'Y'.
        /// </summary>
        [DataMapping("EMP_SS_Employee", true)]
        public char EMP_SS_Employee { get; set; }
        [DataMapping("EMP_SS_DirectoryIdentifier", true)]
        public string EMP_SS_DirectoryIdentifier { get; set; }
        [DataMapping("EMP_SS_Synced", true)]
        public char EMP_SS_Synced { get; set; }
        /// <summary>
        /// A string, not a bool or char, so the class places no limit on its content.
        /// </summary>
        [DataMapping("EMP_IgnoreRounding", true)]
        public string EMP_IgnoreRounding { get; set; }
        /// <summary>
        /// Nullable int copied by the absence-view conversion.
        /// </summary>
        [DataMapping("EMP_SS_RuleSet", true)]
        public int? EMP_SS_RuleSet { get; set; }
        [DataMapping("EMP_SS_PasswordReset", true)]
        public char EMP_SS_PasswordReset { get; set; }
        [DataMapping("EMP_SS_EmailChange", true)]
        public char EMP_SS_EmailChange { get; set; }
        [DataMapping("EMP_SS_LoggedIn", true)]
        public char EMP_SS_LoggedIn { get; set; }
        [DataMapping("EMP_SS_SetPassword", true)]
        public char EMP_SS_SetPassword { get; set; }
        [DataMapping("EMP_EMT_Id", true)]
        public int? EMP_EMT_Id { get; set; }
        /// <summary>
        /// Nullable date; null when no value has been set.
        /// </summary>
        [DataMapping("EMP_TempBadgeEx_Date", true)]
        public DateTime? EMP_TempBadgeEx_Date { get; set; }
        /// <summary>
        /// Read-only and with no DataMapping, so it maps to no column and is rebuilt on every read
        /// from EMP_Forename and EMP_Surname.
        /// </summary>
        public string FullName
        {
            get
            {
                // Joins the two names with one space: Forename "First" and Surname "Last" give
                // "First Last". C# treats a null string as empty when concatenating, so a null
                // forename gives " Last" with a leading space, and both null give " ".
                return EMP_Forename + " " + EMP_Surname;
            }
        }
        /// <summary>
        /// Mapped like the others even though it follows FullName; the position of a property in
        /// the class does not affect its column.
        /// </summary>
        [DataMapping("EMP_SS_PermissionSet", true)]
        public int? EMP_SS_PermissionSet { get; set; }
        [DataMapping("EMP_ACP_Code", true)]
        public string EMP_ACP_Code { get; set; }
        /// <summary>
        /// Three nullable ints, each with its own column; null when unset.
        /// </summary>
        [DataMapping("EMP_CardSet", true)]
        public int? EMP_CardSet { get; set; }
        [DataMapping("EMP_CardSet2", true)]
        public int? EMP_CardSet2 { get; set; }
        [DataMapping("EMP_CardSetRawBadge", true)]
        public int? EMP_CardSetRawBadge { get; set; }
        /// <summary>
        /// Every non-nullable property except EMP_ClockNumber gets an explicit value here, so a new
        /// record has no accidental '\0' chars. Nullable and string properties not listed stay
        /// null, and EMP_ClockNumber stays 0.
        /// </summary>
        public EmployeesDTO()
        {
            // The day and night flags start opposite: true for day, false for night.
            EMP_DayWorker = true;
            // Set so that a new record reads false here instead of null.
            EMP_Enable_Job_Restart = false;
            EMP_ITS_Leaver = 'N';
            EMP_NightWorker = false;
            // The four-character string keeps its leading zeros.
            EMP_PinNum = "0000";
            // A string flag, so the default is "N", not the char 'N'.
            EMP_RawBadgeInUse = "N";
            EMP_SS_EmailChange = 'N';
            EMP_SS_Employee = 'N';
            EMP_SS_LoggedIn = 'N';
            EMP_SS_PasswordReset = 'N';
            EMP_SS_SetPassword = 'N';
            // The only self-service flag that starts as 'Y', so a freshly built record reads as
            // already synced.
            EMP_SS_Synced = 'Y';
            // Replaces the null that this int? would otherwise hold.
            EMP_Threshhold = 235;
            // Last of the non-nullable chars; with it, all eight such chars in the class start
            // with a letter.
            EMP_Trainer = 'N';
        }
        /// <summary>
        /// Builds a partial record from the slimmer absence view. Only the identity, contact,
        /// organisation-code, name, holiday-hours, rate, join-date, rotation, shift-date,
        /// rule-set, pay-basis and badge fields are copied. Every other property keeps its
        /// constructor default or stays null/zero. If v is null, reading its first member throws a
        /// NullReferenceException.
        /// </summary>
        public static explicit operator EmployeesDTO(SelfService.Employee.EmployeeForAbsenceDTO v)
        {
            // The object initializer runs after the constructor, but none of the nineteen copied
            // members is one the constructor seeds, so no default is overwritten: for example
            // EMP_PinNum stays "0000" and EMP_SS_Synced stays 'Y' on the converted record. Each
            // cast makes a new instance.
            return new EmployeesDTO
            {
                EMP_ClockNumber = v.EMP_ClockNumber,
                EMP_Email = v.EMP_Email,
                EMP_Email2 = v.EMP_Email2,
                EMP_CC_Code = v.EMP_CC_Code,
                EMP_CMP_Code = v.EMP_CMP_Code,
                EMP_DEP_Code = v.EMP_DEP_Code,
                EMP_SUB_DEP_Code = v.EMP_SUB_DEP_Code,
                EMP_Forename = v.EMP_Forename,
                EMP_HolidayHours_Total = v.EMP_HolidayHours_Total,
                EMP_HolidayHours_AM = v.EMP_HolidayHours_AM,
                EMP_HolidayHours_PM = v.EMP_HolidayHours_PM,
                EMP_Hourly_Rate = v.EMP_Hourly_Rate,
                EMP_Join_Date = v.EMP_Join_Date,
                EMP_ROT_Code = v.EMP_ROT_Code,
                EMP_Shift_Date = v.EMP_Shift_Date,
                EMP_Surname = v.EMP_Surname,
                EMP_SS_RuleSet = v.EMP_SS_RuleSet,
                EMP_Pay_Select = v.EMP_Pay_Select,
                EMP_Badge_Id = v.EMP_Badge_Id
            };
        }
    }
}
