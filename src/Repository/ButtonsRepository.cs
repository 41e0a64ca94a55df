/*
 * Checks button records: whether a code already exists, and whether another button already uses a
 * name. It works behind a lazily created IButtonsRepository instance.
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
    public sealed class ButtonsRepository : IButtonsRepository
    {
        static volatile IButtonsRepository instance;
        static object syncRoot = new Object();

        private ButtonsRepository() { }

        public static IButtonsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ButtonsRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        public bool CheckButtonsCodeExists(string code)
        {
            // Existence depends on whether the Buttons object constructed from the code reports
            // data, not on a row count.
            Buttons obj = new Buttons(code);
            return obj.HasData();
        }


        public bool CheckButtonsNameExists(string code, string name)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("code", (object)code, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("name", (object)name, DataParameter.ParamDirection.Input));
            // Rows with the given code are excluded, so a button can keep its own name. Any other
            // button with exactly this name makes the count non-zero and the result true.
            whereStr = "WHERE BTN_Code <> @code AND BTN_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<ButtonsDTO>(null, whereStr, null, paraList.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }
    }
}
