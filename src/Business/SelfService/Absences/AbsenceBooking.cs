using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class AbsenceBooking
    {

        public DateTime Date;
        public string Action;

        public AType AbsenceType;
        public DType DayType;

        public string BkValue;
        public int BkCode;
        public string BkSubValue;
        public int BkSubCode;

        public TimeSpan? Start;
        public TimeSpan? Finish;
        public TimeSpan? Time;

        public string Note;
        public string ShiftCode;

        public AVRState State;

        public ABTimeType TimeType;


        public string LongAbsenceType
        {
            get
            {
                switch (this.AbsenceType)
                {
                    case AType.AbsencePaid:
                        return "AbsencePaid";
                    case AType.AbsenceUnpaid:
                        return "AbsenceUnpaid";
                    case AType.Holiday:
                        return "Holiday";
                    case AType.SickPaid:
                        return "SickPaid";
                    case AType.SickUnpaid:
                        return "SickUnpaid";
                    default:
                        return null;
                }
            }
            set
            {
                switch (value)
                {
                    case "AbsencePaid":
                        this.AbsenceType = AType.AbsencePaid;
                        break;
                    case "AbsenceUnpaid":
                        this.AbsenceType = AType.AbsenceUnpaid;
                        break;
                    case "Holiday":
                        this.AbsenceType = AType.Holiday;
                        break;
                    case "SickPaid":
                        this.AbsenceType = AType.SickPaid;
                        break;
                    case "SickUnpaid":
                        this.AbsenceType = AType.SickUnpaid;
                        break;
                    default:
                        break;
                }

            }
        }

        public string ShortAbsenceType
        {
            get
            {
                switch (this.AbsenceType)
                {
                    case AType.AbsencePaid:
                        return "Ap";
                    case AType.AbsenceUnpaid:
                        return "A";
                    case AType.Holiday:
                        return "H";
                    case AType.SickPaid:
                        return "Sp";
                    case AType.SickUnpaid:
                        return "S";
                    default:
                        return null;
                }
            }
            set
            {
                switch (value)
                {
                    case "AP":
                        this.AbsenceType = AType.AbsencePaid;
                        break;
                    case "A":
                        this.AbsenceType = AType.AbsenceUnpaid;
                        break;
                    case "H":
                        this.AbsenceType = AType.Holiday;
                        break;
                    case "SP":
                        this.AbsenceType = AType.SickPaid;
                        break;
                    case "S":
                        this.AbsenceType = AType.SickUnpaid;
                        break;
                    default:
                        break;
                }


            }

        }

        public string SemiShortAbsenceType
        {
            get
            {
                switch (this.AbsenceType)
                {
                    case AType.AbsencePaid:
                        return "AbsP";
                    case AType.AbsenceUnpaid:
                        return "AbsU";
                    case AType.Holiday:
                        return "Hol";
                    case AType.SickPaid:
                        return "SckP";
                    case AType.SickUnpaid:
                        return "SckU";
                    default:
                        return null;
                }
            }
            set
            {
                switch (value)
                {
                    case "AbsP":
                        this.AbsenceType = AType.AbsencePaid;
                        break;
                    case "AbsU":
                        this.AbsenceType = AType.AbsenceUnpaid;
                        break;
                    case "Hol":
                        this.AbsenceType = AType.Holiday;
                        break;
                    case "SckP":
                        this.AbsenceType = AType.SickPaid;
                        break;
                    case "SckU":
                        this.AbsenceType = AType.SickUnpaid;
                        break;
                    default:
                        break;
                }

            }

        }

        public string ShortDayType
        {
            get
            {
                switch (this.DayType)
                {
                    case DType.Afternoon:
                        return "A";
                    case DType.CustomFull:
                        return "CF";
                    case DType.CustomHalf:
                        return "CM";
                    case DType.FullDay:
                        return "D";
                    case DType.Morning:
                        return "M";
                    case DType.Multi:
                        return "X";
                    default:
                        return null;
                }
            }
            set
            {
                switch (value)
                {
                    case "A":
                        this.DayType = DType.Afternoon;
                        break;
                    case "CF":
                        this.DayType = DType.CustomFull;
                        break;
                    case "CM":
                        this.DayType = DType.CustomHalf;
                        break;
                    case "D":
                        this.DayType = DType.FullDay;
                        break;
                    case "M":
                        this.DayType = DType.Morning;
                        break;
                    case "X":
                        this.DayType = DType.Multi;
                        break;
                    default:
                        break;
                }

            }

        }

        public string GetStateString
        {
            get
            {
                return Enum.GetName(typeof(AVRState), this.State);
            }
            set
            {
                this.State = (AVRState)Enum.Parse(typeof(AVRState), value);
            }
        }

        private List<string> ReferralReasons = new List<string>();
        private List<string> DenialReasons = new List<string>();

        public List<string> Reasons
        {
            get
            {
                if (State == AVRState.Denied)
                {
                    return DenialReasons;
                }
                else if (State == AVRState.Referred)
                {
                    return ReferralReasons;
                }
                return new List<string>();
            }
        }

        #region public enum AType

        public enum AType
        {
            Holiday = 0,
            SickPaid = 1,
            SickUnpaid = 2,
            AbsencePaid = 3,
            AbsenceUnpaid = 4,
        }
        #endregion

        #region public enum DType
        public enum DType
        {
            FullDay = 0,
            Morning = 1,
            Afternoon = 2,
            CustomHalf = 3,
            CustomFull = 4,
            Multi = 5,
        }
        #endregion

        public enum AVRState
        {
            //Values are fixed, do not edit
            Undecided = -1,
            Approved = 0,
            Referred = 1,
            Denied = 2,
        }

        public enum ABTimeType
        {
            Days = 0,
            HoursMinutes = 1,
        }

        public AbsenceBooking()
        {
        }

        public AbsenceBooking(AType absenceType, DateTime date, DType dayType, int bkCode)
        {
            AbsenceType = absenceType;
            Date = date;
            DayType = dayType;
            BkCode = bkCode;
        }

        public void RecordDecision(AVRState decision, string reason = null)
        {
            if (State == AVRState.Denied)
            {
                //Append reason as additonal
                if (reason != null)
                {
                    DenialReasons.Add(reason);
                }
            }
            else if (State == AVRState.Referred && decision == AVRState.Approved)
            {
                //Do nothing. Referreal stands
            }
            else
            {
                State = decision;
                if (reason != null)
                {
                    switch (State)
                    {
                        case AVRState.Referred:
                            ReferralReasons.Add(reason);
                            break;
                        case AVRState.Denied:
                            DenialReasons.Add(reason);
                            break;
                    }
                }
            }
        }

        public void MakeDecision(AVRState decision, string reason = null)
        {
            if (State == AVRState.Denied)
            {
                if (reason != null)
                {
                    switch (State)
                    {
                        case AVRState.Referred:
                            ReferralReasons = new List<string>();
                            ReferralReasons.Add(reason);
                            break;
                        case AVRState.Denied:
                            DenialReasons = new List<string>();
                            DenialReasons.Add(reason);
                            break;
                    }
                }
            }
            else if (State == AVRState.Referred && decision == AVRState.Approved)
            {
                //Do nothing. Referreal stands
            }
            else
            {
                State = decision;
                if (reason != null)
                {
                    switch (State)
                    {
                        case AVRState.Referred:
                            ReferralReasons = new List<string>();
                            ReferralReasons.Add(reason);
                            break;
                        case AVRState.Denied:
                            DenialReasons = new List<string>();
                            DenialReasons.Add(reason);
                            break;
                    }
                }
            }
        }

    }

}
