/*
 * Records and queries which documents an employee, identified by clock number, handed in for a
 * shift date. ProcessDocument decides where a returned document goes. When the doctors note
 * setting is enabled, "Doctors Note" goes to the doctors note repository. Any other name is looked
 * up as a document and saved as a Documents Returned row, unless that document, clock number and
 * date are already recorded. All queries and the delete bind only the date part of each date,
 * matching the date-only values that are saved, so times of day never affect a match.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DocumentsReturnedRepository : IDocumentsReturnedRepository
    {
        private static volatile IDocumentsReturnedRepository instance;
        private static object syncRoot = new object();

        private DocumentsReturnedRepository() { }

        public static IDocumentsReturnedRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DocumentsReturnedRepository();
                        }
                    }
                }
                return instance;
            }

            set { instance = value; }
        }

        /// <summary>
        /// Returns every document recorded for one employee on one shift date, whatever its
        /// document code.
        /// </summary>
        public List<DocumentsReturned> GetListAllDocumentsReturnedForClockNumberAndShiftDate(int clockNo, DateTime shiftDate)
        {
            //List
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            // Only the date part is bound, like the delete and range queries, matching the
            // date-only values that ProcessDocument saves.
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));
            string strWhere = "WHERE DOR_Clock_No = @clockNo AND DOR_Shift_Date = @shiftDate";
            return DataLayer.GetDataLayer.GetObjectList<DocumentsReturnedDTO>(null, null, strWhere, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Returns true only when a new record is saved; an existing doctors note, an existing
        /// return, or an unknown document name all give false.
        /// </summary>
        public bool ProcessDocument(int clockNo, DateTime ShiftDate, string DocumentName)
        {
            bool documentReturned = false;
            // Both conditions must hold; with the setting off, "Doctors Note" is treated like any
            // other document name and goes through the lookup below.
            if (Repository.AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.UseDoctorsNote) && DocumentName == "Doctors Note")
            {
                if (!Repository.DoctorsNoteRepository.Instance.CheckDoctorsNoteExists(clockNo, ShiftDate))
                {
                    // Only the clock number and date are filled in before saving.
                    DoctorsNote doctorsNote = new DoctorsNote();
                    doctorsNote.data.DON_Clock_No = clockNo;
                    doctorsNote.data.DON_Shift_Date = ShiftDate.Date;
                    doctorsNote.SaveRecord();
                    documentReturned = true;
                }
            }
            else
            {
                int docCode = 0;
                // Loads every document and matches the name in memory with exact string equality;
                // Find yields null when nothing matches.
                Documents document = Repository.DocumentsRepository.Instance.GetListAllDocuments()
                         .Find(x => x.data.DOC_Name == DocumentName);
                // Zero stands for "not found", so an unknown name records nothing.
                docCode = document != null ? document.data.DOC_Code : 0;

                if (docCode != 0)
                {
                    // The lookup matches on the date part only, as the save below stores only
                    // the date.
                    if (Repository.DocumentsReturnedRepository.Instance.GetListAllDocumentsReturnedForDOR_DOC_CodeClockNumberAndShiftDate(docCode, clockNo, ShiftDate).Count == 0)
                    {
                        DocumentsReturned documentsReturned = new DocumentsReturned();
                        documentsReturned.data.DOR_Clock_No = clockNo;
                        documentsReturned.data.DOR_Shift_Date = ShiftDate.Date;
                        documentsReturned.data.DOR_DOC_Code = docCode;
                        documentsReturned.SaveRecord();
                        documentReturned = true;
                    }
                }
            }
            return documentReturned;
        }

        /// <summary>
        /// Removes every returned-document row for the employee and date in one raw statement;
        /// doctors notes are not touched.
        /// </summary>
        public void DeleteForClockNoAndShiftDate(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));
            string sqlQuery = "DELETE FROM [Documents Returned] WHERE DOR_Clock_No = @clockNo AND DOR_Shift_Date = @shiftDate";
            DataLayer.GetDataLayer.ExecuteRawQuery(sqlQuery, parameters.ToArray());
        }

        public List<DocumentsReturned> GetListAllDocumentsReturnedForClockNoAndShiftDateTo_From(int clockNo, DateTime shiftTo, DateTime shiftfrom)
        {
            //List
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftTo", shiftTo.Date, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftfrom", shiftfrom.Date, DataParameter.ParamDirection.Input));
            // BETWEEN is inclusive and expects @shiftTo to be the earlier date: shiftTo 1 March
            // and shiftfrom 7 March covers seven days, while passing them the other way round
            // matches nothing.
            string strWhere = "WHERE DOR_Clock_No = @clockNo AND DOR_Shift_Date BETWEEN " +
            " @shiftTo AND @shiftfrom";

            return DataLayer.GetDataLayer.GetObjectList<DocumentsReturnedDTO>(null, null, strWhere, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Matches all three keys exactly; ProcessDocument uses an empty result as the sign that
        /// the return is not yet recorded.
        /// </summary>
        public List<DocumentsReturned> GetListAllDocumentsReturnedForDOR_DOC_CodeClockNumberAndShiftDate(int DOR_DOC_Code, int clockNo, DateTime shiftDate)
        {
            //List
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("DOR_DOC_Code", DOR_DOC_Code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));
            string strWhere = "WHERE DOR_DOC_Code = @DOR_DOC_Code AND DOR_Clock_No = @clockNo AND DOR_Shift_Date = @shiftDate";
            return DataLayer.GetDataLayer.GetObjectList<DocumentsReturnedDTO>(null, null, strWhere, null, parameters.ToArray()).Wrap();
        }

    }
}
