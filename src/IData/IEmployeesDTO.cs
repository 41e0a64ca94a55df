/*
 * Describes one employee record as a flat set of read-write properties. It covers identity and
 * contact details, badges and clock state, numbered entitlement and carried balances, pay figures,
 * custom text, dates, documents and self-service flags. Most members are nullable, so null stands
 * for an unset field, while a few int, bool and char members can never be null. The interface has
 * no methods and no logic. Defaults and validation can only come from the types that implement it
 * or the code that reads it.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// An implementing class must supply both a getter and a setter for every member below, because
    /// each one is declared get; set; and leaving either out is a compile error.
    /// </summary>
    public interface IEmployeesDTO
    {
        #region Fields 

        /// <summary>
        /// Each of the ABP, ABT, SKP and SKT groups has an unsuffixed Carried and Entitled member
        /// plus numbered slots 1 to 10. The slots are declared in text order (1, 10, 2 … 9), not
        /// numeric order, so slot 10 sits directly after slot 1. These balances are float?, not
        /// decimal, so adding them to the decimal pay fields needs an explicit cast. Float sums
        /// such as 0.1f + 0.2f need not compare equal to 0.3f.
        /// </summary>
        float? EMP_ABP_Carried { get; set; }

        float? EMP_ABP_Carried1 { get; set; }

        float? EMP_ABP_Carried10 { get; set; }

        float? EMP_ABP_Carried2 { get; set; }

        float? EMP_ABP_Carried3 { get; set; }

        float? EMP_ABP_Carried4 { get; set; }

        float? EMP_ABP_Carried5 { get; set; }

        float? EMP_ABP_Carried6 { get; set; }

        float? EMP_ABP_Carried7 { get; set; }

        float? EMP_ABP_Carried8 { get; set; }

        float? EMP_ABP_Carried9 { get; set; }

        /// <summary>
        /// Entitled members mirror the Carried ones slot for slot. Nothing in the interface ties
        /// EMP_ABP_Entitled3 to EMP_ABP_Carried3, so any pairing of a slot's entitlement with its
        /// carried value is left to the caller.
        /// </summary>
        float? EMP_ABP_Entitled { get; set; }

        float? EMP_ABP_Entitled1 { get; set; }

        float? EMP_ABP_Entitled10 { get; set; }

        float? EMP_ABP_Entitled2 { get; set; }

        float? EMP_ABP_Entitled3 { get; set; }

        float? EMP_ABP_Entitled4 { get; set; }

        float? EMP_ABP_Entitled5 { get; set; }

        float? EMP_ABP_Entitled6 { get; set; }

        float? EMP_ABP_Entitled7 { get; set; }

        float? EMP_ABP_Entitled8 { get; set; }

        float? EMP_ABP_Entitled9 { get; set; }
		
		/// <summary>
		/// Flags such as this are char?, so a reader sees either null or a single character. The
		/// interface does not restrict which characters may be stored.
		/// </summary>
		char? EMP_ABS_Flag { get; set; }
		
		float? EMP_ABT_Carried { get; set; }
		
		float? EMP_ABT_Carried1 { get; set; }
		
		float? EMP_ABT_Carried10 { get; set; }
		
		float? EMP_ABT_Carried2 { get; set; }
		
		float? EMP_ABT_Carried3 { get; set; }
		
		float? EMP_ABT_Carried4 { get; set; }
		
		float? EMP_ABT_Carried5 { get; set; }
		
		float? EMP_ABT_Carried6 { get; set; }
		
		float? EMP_ABT_Carried7 { get; set; }
		
		float? EMP_ABT_Carried8 { get; set; }
		
		float? EMP_ABT_Carried9 { get; set; }
		
		float? EMP_ABT_Entitled { get; set; }
		
		float? EMP_ABT_Entitled1 { get; set; }
		
		float? EMP_ABT_Entitled10 { get; set; }
		
		float? EMP_ABT_Entitled2 { get; set; }
		
		float? EMP_ABT_Entitled3 { get; set; }
		
		float? EMP_ABT_Entitled4 { get; set; }
		
		float? EMP_ABT_Entitled5 { get; set; }
		
		float? EMP_ABT_Entitled6 { get; set; }
		
		float? EMP_ABT_Entitled7 { get; set; }
		
		float? EMP_ABT_Entitled8 { get; set; }
		
		float? EMP_ABT_Entitled9 { get; set; }
		
		int? EMP_ACR_Id { get; set; }
		
		int? EMP_ACR_Record { get; set; }
		
		string EMP_ACT_Code { get; set; }
		
		string EMP_ACT_Code1 { get; set; }
		
		string EMP_Address1 { get; set; }
		
		string EMP_Address2 { get; set; }
		
		string EMP_Address3 { get; set; }
		
		string EMP_Address4 { get; set; }
		
		/// <summary>
		/// Adjustment, Current and Scheduled each come in three numbered decimal? slots. Unlike the
		/// float? balances, these hold base-ten values exactly.
		/// </summary>
		decimal? EMP_Adjustment1 { get; set; }
		
		decimal? EMP_Adjustment2 { get; set; }
		
		decimal? EMP_Adjustment3 { get; set; }
		
		string EMP_Advert { get; set; }
		
		string EMP_Agency { get; set; }
		
		DateTime? EMP_ANOMALY_DATE { get; set; }
		
		string EMP_AutoClockWD { get; set; }
		
		/// <summary>
		/// Date and time are held as two separate DateTime? members, and the same split recurs for
		/// AutoSet, Auto, Flexitime and ZON. Either half can be null while the other is set, and
		/// code that needs one instant has to combine them itself.
		/// </summary>
		DateTime? EMP_AutoClock_Date { get; set; }
		
		DateTime? EMP_AutoClock_Time { get; set; }
		
		DateTime? EMP_AutoSet_Date { get; set; }
		
		DateTime? EMP_AutoSet_Time { get; set; }
		
		DateTime? EMP_Auto_Date { get; set; }
		
		DateTime? EMP_Auto_Time { get; set; }

        /// <summary>
        /// Two badge identifiers, both strings. Neither is tied by the interface to the other or to
        /// EMP_RawBadgeID further down.
        /// </summary>
        string EMP_Badge_Id { get; set; }

        string EMP_Badge_Id2 { get; set; }
		
		string EMP_Biometric_Finger { get; set; }
		
		/// <summary>
		/// EMP_Break, EMP_Clocked_In and EMP_Due_On_Shift are char? like the other flags, so each
		/// read must handle null as well as a character.
		/// </summary>
		char? EMP_Break { get; set; }
		
		int? EMP_Card_Issue_No { get; set; }
		
		string EMP_CareerDoc1 { get; set; }
		
		string EMP_CareerDoc2 { get; set; }
		
		string EMP_CareerDoc3 { get; set; }
		
		string EMP_CareerDoc4 { get; set; }
		
		string EMP_CareerDoc5 { get; set; }
		
		string EMP_CC_Code { get; set; }
		
		string EMP_CC_Code1 { get; set; }
		
		char? EMP_Clocked_In { get; set; }
		
		/// <summary>
		/// The clock number is a plain int, so it is the one numeric member that can never be null.
		/// A zero here cannot be told apart from an unset value by the type alone.
		/// </summary>
		int EMP_ClockNumber { get; set; }
		
		string EMP_CMP_Code { get; set; }
		
		string EMP_Contract { get; set; }
		
		string EMP_Contract_Code { get; set; }
		
		decimal? EMP_Current1 { get; set; }
		
		decimal? EMP_Current2 { get; set; }
		
		decimal? EMP_Current3 { get; set; }
		
		string EMP_CurrentJob { get; set; }
		
		/// <summary>
		/// Twenty custom strings are declared in text order (1, 10 … 19, 2, 20, 3 … 9). The ten
		/// CustomFile strings and the five CustomDoc, CustomDate and CareerDoc members are
		/// separate, independently nullable series.
		/// </summary>
		string EMP_Custom1 { get; set; }
		
		string EMP_Custom10 { get; set; }
		
		string EMP_Custom11 { get; set; }
		
		string EMP_Custom12 { get; set; }
		
		string EMP_Custom13 { get; set; }
		
		string EMP_Custom14 { get; set; }
		
		string EMP_Custom15 { get; set; }
		
		string EMP_Custom16 { get; set; }
		
		string EMP_Custom17 { get; set; }
		
		string EMP_Custom18 { get; set; }
		
		string EMP_Custom19 { get; set; }
		
		string EMP_Custom2 { get; set; }
		
		string EMP_Custom20 { get; set; }
		
		string EMP_Custom3 { get; set; }
		
		string EMP_Custom4 { get; set; }
		
		string EMP_Custom5 { get; set; }
		
		string EMP_Custom6 { get; set; }
		
		string EMP_Custom7 { get; set; }
		
		string EMP_Custom8 { get; set; }
		
		string EMP_Custom9 { get; set; }
		
		DateTime? EMP_CustomDate1 { get; set; }
		
		DateTime? EMP_CustomDate2 { get; set; }
		
		DateTime? EMP_CustomDate3 { get; set; }
		
		DateTime? EMP_CustomDate4 { get; set; }
		
		DateTime? EMP_CustomDate5 { get; set; }
		
		string EMP_CustomDoc1 { get; set; }
		
		string EMP_CustomDoc2 { get; set; }
		
		string EMP_CustomDoc3 { get; set; }
		
		string EMP_CustomDoc4 { get; set; }
		
		string EMP_CustomDoc5 { get; set; }
		
		string EMP_CustomFile1 { get; set; }
		
		string EMP_CustomFile10 { get; set; }
		
		string EMP_CustomFile2 { get; set; }
		
		string EMP_CustomFile3 { get; set; }
		
		string EMP_CustomFile4 { get; set; }
		
		string EMP_CustomFile5 { get; set; }
		
		string EMP_CustomFile6 { get; set; }
		
		string EMP_CustomFile7 { get; set; }
		
		string EMP_CustomFile8 { get; set; }
		
		string EMP_CustomFile9 { get; set; }
		
		string EMP_DAddress1 { get; set; }
		
		string EMP_DAddress2 { get; set; }
		
		string EMP_DAddress3 { get; set; }
		
		string EMP_DAddress4 { get; set; }
		
		DateTime? EMP_Date { get; set; }
		
		DateTime? EMP_Date2 { get; set; }
		
		/// <summary>
		/// EMP_DayWorker and EMP_NightWorker are plain bool, so each is always true or false. As
		/// far as the type goes, both may be true at once.
		/// </summary>
		bool EMP_DayWorker { get; set; }
		
		string EMP_DEP_Code { get; set; }
		
		string EMP_DMobile { get; set; }
		
		DateTime? EMP_DOB { get; set; }
		
		string EMP_DOC_Name { get; set; }
		
		string EMP_DOC_Telephone { get; set; }
		
		string EMP_DPostCode { get; set; }
		
		string EMP_DSurgery { get; set; }
		
		char? EMP_Due_On_Shift { get; set; }
		
		string EMP_Email { get; set; }
		
		string EMP_Email2 { get; set; }
		
		int? EMP_EMT_Id { get; set; }
		
		/// <summary>
		/// Unlike the two worker flags, this bool is nullable, so a reader must treat null as a
		/// third case.
		/// </summary>
		bool? EMP_Enable_Job_Restart { get; set; }
		
		int? EMP_ETH_Id { get; set; }
		
		/// <summary>
		/// EMP_ExitInterview and EMP_Exit_Interview are two distinct members. The interface does
		/// not link them, so writing one leaves the other unchanged.
		/// </summary>
		string EMP_ExitInterview { get; set; }
		
		string EMP_Exit_Interview { get; set; }
		
		/// <summary>
		/// The flexitime balance is decimal?, while its date and time sit in separate DateTime?
		/// members.
		/// </summary>
		decimal? EMP_Flexitime { get; set; }
		
		DateTime? EMP_Flexitime_Date { get; set; }
		
		DateTime? EMP_Flexitime_Time { get; set; }
		
		string EMP_Forename { get; set; }
		
		string EMP_Forename2 { get; set; }
		
		string EMP_GCustom1 { get; set; }
		
		string EMP_GCustom2 { get; set; }
		
		string EMP_GCustom3 { get; set; }
		
		string EMP_GCustom4 { get; set; }
		
		string EMP_GCustom5 { get; set; }
		
		string EMP_GCustom6 { get; set; }
		
		char? EMP_Gender { get; set; }
		
		string EMP_HCustom1 { get; set; }
		
		string EMP_HCustom10 { get; set; }
		
		string EMP_HCustom11 { get; set; }
		
		string EMP_HCustom12 { get; set; }
		
		string EMP_HCustom13 { get; set; }
		
		string EMP_HCustom14 { get; set; }
		
		string EMP_HCustom15 { get; set; }
		
		string EMP_HCustom2 { get; set; }
		
		string EMP_HCustom3 { get; set; }
		
		string EMP_HCustom4 { get; set; }
		
		string EMP_HCustom5 { get; set; }
		
		string EMP_HCustom6 { get; set; }
		
		string EMP_HCustom7 { get; set; }
		
		string EMP_HCustom8 { get; set; }
		
		string EMP_HCustom9 { get; set; }
		
		/// <summary>
		/// EMP_Holiday is decimal?, but the three HolidayHours members below are DateTime?. Code
		/// reading those gets a date-time value, not a number.
		/// </summary>
		decimal? EMP_Holiday { get; set; }
		
		DateTime? EMP_HolidayHours_AM { get; set; }
		
		DateTime? EMP_HolidayHours_PM { get; set; }
		
		DateTime? EMP_HolidayHours_Total { get; set; }
		
		/// <summary>
		/// The HOL series has only numbered slots 1 to 10 for both Carried and Entitled, with no
		/// unsuffixed member. This differs from the ABP, ABT, SKP and SKT series, so code that
		/// walks all series cannot assume the same set of names.
		/// </summary>
		float? EMP_HOL_Carried1 { get; set; }
		
		float? EMP_HOL_Carried10 { get; set; }
		
		float? EMP_HOL_Carried2 { get; set; }
		
		float? EMP_HOL_Carried3 { get; set; }
		
		float? EMP_HOL_Carried4 { get; set; }
		
		float? EMP_HOL_Carried5 { get; set; }
		
		float? EMP_HOL_Carried6 { get; set; }
		
		float? EMP_HOL_Carried7 { get; set; }
		
		float? EMP_HOL_Carried8 { get; set; }
		
		float? EMP_HOL_Carried9 { get; set; }
		
		float? EMP_HOL_Entitled1 { get; set; }
		
		float? EMP_HOL_Entitled10 { get; set; }
		
		float? EMP_HOL_Entitled2 { get; set; }
		
		float? EMP_HOL_Entitled3 { get; set; }
		
		float? EMP_HOL_Entitled4 { get; set; }
		
		float? EMP_HOL_Entitled5 { get; set; }
		
		float? EMP_HOL_Entitled6 { get; set; }
		
		float? EMP_HOL_Entitled7 { get; set; }
		
		float? EMP_HOL_Entitled8 { get; set; }
		
		float? EMP_HOL_Entitled9 { get; set; }
		
		char? EMP_HOL_Flag { get; set; }
		
		decimal? EMP_Hourly_Rate { get; set; }
		
		string EMP_IgnoreRounding { get; set; }
		
		char? EMP_Is_Sup { get; set; }
		
		/// <summary>
		/// EMP_ITS_Leaver is a non-nullable char, so it always returns some character.
		/// EMP_Left_Date is a separate nullable date, and the interface does not keep the two
		/// consistent.
		/// </summary>
		char EMP_ITS_Leaver { get; set; }
		
		int? EMP_Job_Id { get; set; }
		
		int? EMP_Job_Type_Code { get; set; }
		
		DateTime? EMP_Join_Date { get; set; }
		
		DateTime? EMP_Join_Date2 { get; set; }
		
		string EMP_KAddress1 { get; set; }
		
		string EMP_KAddress2 { get; set; }
		
		string EMP_KAddress3 { get; set; }
		
		string EMP_KAddress4 { get; set; }
		
		string EMP_KIN_Name { get; set; }
		
		string EMP_KIN_Telephone { get; set; }
		
		string EMP_KMobile { get; set; }
		
		string EMP_KnownAs { get; set; }
		
		string EMP_KPostcode { get; set; }
		
		string EMP_KRelationship { get; set; }
		
		int? EMP_LAN_Id { get; set; }
		
		DateTime? EMP_Left_Date { get; set; }
		
		string EMP_Mobile { get; set; }
		
		string EMP_Nat_Ins_No { get; set; }
		
		bool EMP_NightWorker { get; set; }
		
		string EMP_Notes { get; set; }
		
		string EMP_Number { get; set; }
		
		string EMP_Offer { get; set; }
		
		string EMP_Password { get; set; }
		
		string EMP_Payroll { get; set; }
		
		string EMP_Payroll_No { get; set; }
		
		decimal? EMP_Pay_Rate { get; set; }
		
		char? EMP_Pay_Select { get; set; }
		
		string EMP_PCustom1 { get; set; }
		
		string EMP_PCustom2 { get; set; }
		
		string EMP_PCustom3 { get; set; }
		
		string EMP_Permit_No { get; set; }
		
		string EMP_PinNum { get; set; }
		
		string EMP_Postcode { get; set; }
		
		decimal? EMP_Premium_Rate { get; set; }
		
		char? EMP_Process { get; set; }
		
		DateTime? EMP_Proposal_Date { get; set; }
		
		/// <summary>
		/// EMP_RawBadgeID and EMP_RawBadgeInUse are both strings, so the in-use member is text
		/// rather than a char or bool flag.
		/// </summary>
		string EMP_RawBadgeID { get; set; }
		
		string EMP_RawBadgeInUse { get; set; }
		
		string EMP_RClocking { get; set; }
		
		string EMP_Reason_Leave1 { get; set; }
		
		string EMP_Reason_Leave2 { get; set; }
		
		int? EMP_Recruitment { get; set; }
		
		int? EMP_REL_Id { get; set; }
		
		string EMP_ROT_Code { get; set; }
		
		decimal? EMP_Scheduled1 { get; set; }
		
		decimal? EMP_Scheduled2 { get; set; }
		
		decimal? EMP_Scheduled3 { get; set; }
		
		char? EMP_SCK_Flag { get; set; }
		
		int? EMP_SEQ_Id { get; set; }
		
		int? EMP_SEQ_Id1 { get; set; }
		
		DateTime? EMP_Shift_Date { get; set; }
		
		/// <summary>
		/// SKH has just one Carried and one Entitled member, with no numbered slots.
		/// </summary>
		float? EMP_SKH_Carried { get; set; }
		
		float? EMP_SKH_Entitled { get; set; }
		
		float? EMP_SKP_Carried { get; set; }
		
		float? EMP_SKP_Carried1 { get; set; }
		
		float? EMP_SKP_Carried10 { get; set; }
		
		float? EMP_SKP_Carried2 { get; set; }
		
		float? EMP_SKP_Carried3 { get; set; }
		
		float? EMP_SKP_Carried4 { get; set; }
		
		float? EMP_SKP_Carried5 { get; set; }
		
		float? EMP_SKP_Carried6 { get; set; }
		
		float? EMP_SKP_Carried7 { get; set; }
		
		float? EMP_SKP_Carried8 { get; set; }
		
		float? EMP_SKP_Carried9 { get; set; }
		
		float? EMP_SKP_Entitled { get; set; }
		
		float? EMP_SKP_Entitled1 { get; set; }
		
		float? EMP_SKP_Entitled10 { get; set; }
		
		float? EMP_SKP_Entitled2 { get; set; }
		
		float? EMP_SKP_Entitled3 { get; set; }
		
		float? EMP_SKP_Entitled4 { get; set; }
		
		float? EMP_SKP_Entitled5 { get; set; }
		
		float? EMP_SKP_Entitled6 { get; set; }
		
		float? EMP_SKP_Entitled7 { get; set; }
		
		float? EMP_SKP_Entitled8 { get; set; }
		
		float? EMP_SKP_Entitled9 { get; set; }
		
		float? EMP_SKT_Carried { get; set; }
		
		float? EMP_SKT_Carried1 { get; set; }
		
		float? EMP_SKT_Carried10 { get; set; }
		
		float? EMP_SKT_Carried2 { get; set; }
		
		float? EMP_SKT_Carried3 { get; set; }
		
		float? EMP_SKT_Carried4 { get; set; }
		
		float? EMP_SKT_Carried5 { get; set; }
		
		float? EMP_SKT_Carried6 { get; set; }
		
		float? EMP_SKT_Carried7 { get; set; }
		
		float? EMP_SKT_Carried8 { get; set; }
		
		float? EMP_SKT_Carried9 { get; set; }
		
		float? EMP_SKT_Entitled { get; set; }
		
		float? EMP_SKT_Entitled1 { get; set; }
		
		float? EMP_SKT_Entitled10 { get; set; }
		
		float? EMP_SKT_Entitled2 { get; set; }
		
		float? EMP_SKT_Entitled3 { get; set; }
		
		float? EMP_SKT_Entitled4 { get; set; }
		
		float? EMP_SKT_Entitled5 { get; set; }
		
		float? EMP_SKT_Entitled6 { get; set; }
		
		float? EMP_SKT_Entitled7 { get; set; }
		
		float? EMP_SKT_Entitled8 { get; set; }
		
		float? EMP_SKT_Entitled9 { get; set; }
		
		/// <summary>
		/// The SS block mixes types. EmailChange, Employee, LoggedIn, PasswordReset, SetPassword
		/// and Synced are non-nullable char and always return a character. RuleSet and
		/// EMP_SS_PermissionSet are int? and may be null.
		/// </summary>
		string EMP_SS_DirectoryIdentifier { get; set; }
		
		char EMP_SS_EmailChange { get; set; }
		
		char EMP_SS_Employee { get; set; }
		
		char EMP_SS_LoggedIn { get; set; }
		
		char EMP_SS_PasswordReset { get; set; }
		
		int? EMP_SS_RuleSet { get; set; }
		
		char EMP_SS_SetPassword { get; set; }
		
		char EMP_SS_Synced { get; set; }
		
		int? EMP_Status_Code { get; set; }
		
		string EMP_SUB_DEP_Code { get; set; }
		
		int? EMP_Supervisor_Level { get; set; }
		
		int? EMP_SUP_Id { get; set; }

        string EMP_Surname { get; set; }
		
		string EMP_TA_TER_Code { get; set; }
		
		DateTime? EMP_TCU_Verification_Expiry_Date { get; set; }
		
		string EMP_TEG_Code { get; set; }
		
		string EMP_Telephone { get; set; }
		
		int? EMP_TEM_Id { get; set; }
		
		string EMP_TER_Code { get; set; }
		
		char? EMP_TER_Reader { get; set; }
		
		int? EMP_Threshhold { get; set; }
		
		string EMP_Title { get; set; }
		
		/// <summary>
		/// EMP_Trainer is a non-nullable char like the SS flags, while EMP_Verification below is
		/// char?, so the two need different null handling.
		/// </summary>
		char EMP_Trainer { get; set; }
		
		string EMP_Username { get; set; }
		
		char? EMP_Verification { get; set; }
		
		string EMP_WKD_Code { get; set; }
		
		string EMP_WOP_Code { get; set; }
		
		string EMP_WPStatus { get; set; }
		
		string EMP_WTDIn { get; set; }
		
		DateTime? EMP_WTDInDate { get; set; }
		
		string EMP_WTDOut { get; set; }
		
		DateTime? EMP_WTDOutDate { get; set; }
		
		string EMP_ZON_Code { get; set; }
		
		DateTime? EMP_ZON_Date { get; set; }
		
		DateTime? EMP_ZON_Time { get; set; }
		
		/// <summary>
		/// EMP_CardSet, EMP_CardSet2 and EMP_CardSetRawBadge are three separate int? values, and
		/// any of them can be null independently of the others.
		/// </summary>
		DateTime? EMP_TempBadgeEx_Date { get; set; }
		
		int? EMP_SS_PermissionSet { get; set; }
		
		string EMP_ACP_Code { get; set; }
		
		int? EMP_CardSet { get; set; }
		
		int? EMP_CardSet2 { get; set; }
		
		int? EMP_CardSetRawBadge { get; set; }

        #endregion

    }
}
