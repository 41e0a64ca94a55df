/*
 * Entity wrappers for rota self-service shift data, each implementing IEntity<T> by holding a DTO
 * in its data property, plus plain holder classes for shift details. Every wrapper offers the same
 * three constructors: one creates an empty DTO, one stores the caller's DTO, and one loads the DTO
 * by integer code through DataLayer.GetDataLayer.GetObject<T>. ShiftSets also offers a shallow
 * copy and an explicit conversion that copies the shift fields of a ShiftSetForSwap into a new
 * ShiftSets.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService.Rotas;
using System;

namespace iTimeBusinessLayer.Business.SelfService.Rotas
{
    public class EmployeeShiftRescheduled : IEntity<EmployeeRescheduledShiftDTO>
    {
        /// <summary>
        /// This enum is nested in this class, so it is a separate type from
        /// EmployeeShifts.ProjectionEnum even where the members match, and converting between them
        /// needs a cast.
        /// </summary>
        public enum ProjectionEnum
        {
            Original,
            Addded,
            Removed
        }

        /// <summary>
        /// No constructor sets this, so it starts as Original, the enum's zero value.
        /// </summary>
        public ProjectionEnum projectionStatus;

        public EmployeeRescheduledShiftDTO data { get; set; }

        public EmployeeShiftRescheduled()
        {
            data = new EmployeeRescheduledShiftDTO();
        }

        /// <summary>
        /// The caller's reference is stored without copying, so later edits made through either
        /// reference change the same DTO.
        /// </summary>
        public EmployeeShiftRescheduled(EmployeeRescheduledShiftDTO dto)
        {
            data = dto;
        }

        public EmployeeShiftRescheduled(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<EmployeeRescheduledShiftDTO>(code);
        }
    }

    public class Slot_Record_Status_Latest : IEntity<Slot_Record_Status_LatestDTO>
    {
        public Slot_Record_Status_Latest()
        {
            data = new Slot_Record_Status_LatestDTO();
        }

        public Slot_Record_Status_Latest(Slot_Record_Status_LatestDTO dto)
        {
            data = dto;
        }

        public Slot_Record_Status_Latest(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<Slot_Record_Status_LatestDTO>(code);
        }

        public Slot_Record_Status_LatestDTO data { get ; set ; }
    }

    public class EmployeeShifts : IEntity<EmployeeShiftsDTO>
    {
        public enum ProjectionEnum
        {
            Original,
            Added,
            Removed,
        }

        public ProjectionEnum ProjectionStatus;

        public EmployeeShifts()
        {
            data = new EmployeeShiftsDTO();
        }

        public EmployeeShifts(EmployeeShiftsDTO dto)
        {
            data = dto;
        }

        public EmployeeShifts(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<EmployeeShiftsDTO>(code);
        }

        public EmployeeShiftsDTO data { get; set; }

        public DateTime ShiftTotalTime
        {
            get
            {
                // new DateTime() is midnight on 1 January 0001, so only the time-of-day part
                // carries meaning: Contracted_Minutes of 450 gives 07:30. A value of 1440 or more
                // rolls into later days, so 1500 gives 01:00 on 2 January. A negative value throws
                // ArgumentOutOfRangeException because the result would fall before
                // DateTime.MinValue.
                DateTime totalTime = new DateTime();
                return totalTime.AddMinutes(data.Contracted_Minutes);
            }
            
        }
    }

    public class ShiftSetForSwap : IEntity<ShiftSetForSwapDTO>
    {
        public ShiftSetForSwap()
        {
            data = new ShiftSetForSwapDTO();
        }

        public ShiftSetForSwap(ShiftSetForSwapDTO dto)
        {
            data = dto;
        }

        public ShiftSetForSwap(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<ShiftSetForSwapDTO>(code);
        }

        public ShiftSetForSwapDTO data { get; set; }
    }

    public class TempShiftDetails
    {
        public string _shiftCode { get; set; }
        public int _clockNo { get; set; }
        public string _fullName { get; set; }
        public string _email { get; set; }
    }

    public class WorkingDaysDetailsForSHiftSwap
    {
        public int _clockNo { get; set; }
        public string _fullName { get; set; }
        public string _email { get; set; }
        public DateTime? _WKD_Start { get; set; }
        public DateTime? _WKD_Finish { get; set; }
        public string _WKD_Code { get; set; }
    }

    /// <summary>
    /// The four values are only stored side by side. Nothing here derives Duration from StartTime
    /// and FinishTime or sets Overnight, so callers must keep them consistent.
    /// </summary>
    public class ShiftDuration
    {
        public TimeSpan Duration { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime FinishTime { get; set; }

        public bool Overnight { get; set; }


    }



    public class ShiftSets  : IEntity<ShiftSetsDTO>
    {
        public ShiftSets()
        {
            data = new ShiftSetsDTO();
        }

        public ShiftSets(ShiftSetsDTO dto)
        {
            data = dto;
        }

        public ShiftSets(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<ShiftSetsDTO>(code);
        }

        public ShiftSetsDTO data { get; set; }

        /// <summary>
        /// MemberwiseClone copies the data reference, not the DTO. The copy and the original
        /// therefore share one ShiftSetsDTO, and a field change made through either is visible in
        /// both.
        /// </summary>
        public ShiftSets ShallowCopy()
        { 
            return (ShiftSets) this.MemberwiseClone();
        }

        /// <summary>
        /// The nested data = { ... } initializer sets properties on the DTO that the parameterless
        /// constructor already created; it does not create a new one. That constructor must keep
        /// creating the DTO, or this conversion throws NullReferenceException. Any ShiftSetsDTO
        /// property not listed keeps its new-instance value.
        /// </summary>
        public static explicit operator ShiftSets(ShiftSetForSwap shiftSetForSwap)
        {
            return new ShiftSets
            {
                data =
                {
                    Source = shiftSetForSwap.data.Source,
                    ClockNo =  shiftSetForSwap.data.ClockNo,
                    ShiftDate = shiftSetForSwap.data.ShiftDate,
                    Rota_Code= shiftSetForSwap.data.Rota_Code,
                    Shift_Code= shiftSetForSwap.data.Shift_Code,
                    Shift_Name= shiftSetForSwap.data.Shift_Name,
                    Contracted_Minutes= shiftSetForSwap.data.Contracted_Minutes,
                    Shift_SeqNo= shiftSetForSwap.data.Shift_SeqNo,
                    Shift_StartTime= shiftSetForSwap.data.Shift_StartTime,
                    Shift_FinishTime= shiftSetForSwap.data.Shift_FinishTime,
                    Shift_Minutes= shiftSetForSwap.data.Shift_Minutes,
                    Day_OT_Group_Code= shiftSetForSwap.data.Day_OT_Group_Code,
                    Day_Assignment_Type= shiftSetForSwap.data.Day_Assignment_Type,
                    Predefined_Slot_Id = shiftSetForSwap.data.Predefined_Slot_Id,
                    Schedule_Position_Id= shiftSetForSwap.data.Schedule_Position_Id,
                }
            };
        }


    }
}
