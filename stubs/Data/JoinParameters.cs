// Stand-in for the maker's data framework: one JOIN of a query, table to table on two columns.
namespace welrobex.Common.Data
{
    public class JoinParameters
    {
        public enum JoinType { DEFAULT, InnerJoin, LeftJoin, RightJoin, FULL_OUTER_JOIN }

        public string LeftTable { get; set; }
        public string LeftField { get; set; }
        public string RightTable { get; set; }
        public string RightField { get; set; }
        public JoinType Type { get; set; }

        public JoinParameters(string leftTable, string leftField, string rightTable, string rightField, JoinType joinType = JoinType.DEFAULT)
        {
            LeftTable = leftTable;
            LeftField = leftField;
            RightTable = rightTable;
            RightField = rightField;
            Type = joinType;
        }
    }
}
