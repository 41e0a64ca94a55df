/*
 * Tags a personal-detail property with a display label, a group, a required flag and a data
 * format. The values are fixed when the attribute is applied and are exposed only through virtual
 * getters, which a subclass may override.
 */
using System;

namespace iTimeBusinessLayer.Data.SelfService.Personal
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PersonalDetailDisplayAttribute : Attribute
    {
        private string _fieldLabel;
        private string _fieldGroup;
        private bool _required;
        private PersonalDetailDataFormat _dataFormat;

        /// <summary>
        /// Required defaults to false and DataFormat to Text, so [PersonalDetailDisplay("Surname",
        /// "Name")] marks an optional text field.
        /// </summary>
        public PersonalDetailDisplayAttribute(string FieldLabel, string FieldGroup, bool Required = false, PersonalDetailDataFormat DataFormat = PersonalDetailDataFormat.Text)
        {
            _fieldLabel = FieldLabel;
            _fieldGroup = FieldGroup;
            _required = Required;
            _dataFormat = DataFormat;
        }

        public virtual string FieldLabel
        {
            get { return _fieldLabel; }
        }

        public virtual string FieldGroup
        {
            get { return _fieldGroup; }
        }

        public virtual bool Required
        {
            get { return _required; }
        }

        public virtual PersonalDetailDataFormat DataFormat
        {
            get { return _dataFormat; }
        }
    }
}
