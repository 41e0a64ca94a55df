/*
 * Returns an employee's bank-detail rows, newest first, from the shared DataLayer through a lazily
 * created IBankDetailsRepository instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Logging;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class BankDetailsRepository : IBankDetailsRepository
    {
        static volatile IBankDetailsRepository instance;
        static object syncRoot = new Object();

        private BankDetailsRepository() { }

        public static IBankDetailsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new BankDetailsRepository();
                    }
                }
                return instance;
            }
            // Assigning Instance replaces the instance without locking, and every later call goes
            // to the assigned object.
            set { instance = value; }
        }


        /// <summary>
        /// Employee Bank Details
        /// </summary>
        /// <param name="clockno"></param>
        public List<BankDetails> FromClockNumber(int clockno)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("clockNo", (object)clockno, DataParameter.ParamDirection.Input));
            // Rows are filtered by clock number and sorted by BNK_DateFrom in descending order.
            // When any rows match, the first element is the entry with the latest BNK_DateFrom.
            whereStr = "WHERE BNK_Clock_No = @clockno ORDER BY BNK_DateFrom Desc";
            // Wrap turns the BankDetailsDTO rows into the BankDetails list that the method
            // returns.
            return DataLayer.GetDataLayer.GetObjectList<BankDetailsDTO>(null, null, whereStr, null, paraList.ToArray()).Wrap();
        }
    }
}
