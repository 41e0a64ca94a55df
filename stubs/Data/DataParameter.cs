// Stand-in for the maker's data framework: a named value bound to an SQL statement or procedure.
namespace welrobex.Common.Data
{
    public class DataParameter
    {
        public enum ParamDirection { Input, Output, InputOutput, Static }

        public string Name { get; set; }
        public object Value { get; set; }
        public ParamDirection Direction { get; set; }

        public DataParameter(string name, object value, ParamDirection direction = ParamDirection.Input)
        {
            Name = name;
            Value = value;
            Direction = direction;
        }
    }
}
