// Stand-in for the maker's data framework: the mapping attributes read by DataLayer.
using System;

namespace welrobex.Common.Data.DataAttributes
{
    /// <summary>The table a DTO reads and writes.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class TableMappingAttribute : Attribute
    {
        public string TableName { get; set; }

        public TableMappingAttribute(string tableName, string schemaName = null, object databaseName = null)
        {
            TableName = tableName;
        }
    }

    /// <summary>A property read from a column; WriteToDatabase says whether Save writes it.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class DataMappingAttribute : Attribute
    {
        public string FieldName { get; set; }
        public bool WriteToDatabase { get; set; } = true;
        public bool ReadOnly { get; set; }
        public string DbTableName { get; set; }
        public string Alias { get; set; }

        public DataMappingAttribute() { }

        public DataMappingAttribute(string fieldName, bool writeToDatabase = true, bool readOnly = false, string dbTableName = null, string alias = null)
        {
            FieldName = fieldName;
            WriteToDatabase = writeToDatabase;
            ReadOnly = readOnly;
            DbTableName = dbTableName;
            Alias = alias;
        }

        public DataMappingAttribute(string fieldName, string dbTableName, bool writeToDatabase = true)
            : this(fieldName, writeToDatabase, false, dbTableName) { }

        public DataMappingAttribute(string fieldName, bool writeToDatabase, string dbTableName, string alias = null)
            : this(fieldName, writeToDatabase, false, dbTableName, alias) { }
    }

    /// <summary>Marks the key property; Save numbers it when its mapping is not written.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class TableUniqueKeyAttribute : Attribute
    {
    }
}
