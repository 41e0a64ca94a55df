-- Returns the daily notes of employee @EmpClockNumber on shift date @ShiftDate (yyyyMMdd) with their site and note type descriptions, oldest first.
SELECT dno.DNO_Id, dno.DNO_WKD_Code, dno.DNO_Origin, dno.DNO_Origin_Type, dno.DNO_Username, dno.DNO_Created, dno.DNO_Detail,
       sit.SIT_Description, nty.NTY_Description
  FROM Daily_Notes dno
  LEFT JOIN Sites sit ON sit.SIT_Code = dno.DNO_SIT_Code
  LEFT JOIN Note_Type nty ON nty.NTY_Id = dno.DNO_NTY_Id
 WHERE dno.DNO_Clock_No = @EmpClockNumber
   AND TODATE(dno.DNO_Shift_Date) = substr(@ShiftDate, 1, 4) || '-' || substr(@ShiftDate, 5, 2) || '-' || substr(@ShiftDate, 7, 2) || ' 00:00:00'
 ORDER BY dno.DNO_Created, dno.DNO_Id;
