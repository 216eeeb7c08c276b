/*
 * Stand-in for System.Data's OleDbParameter, whose constructor Mono does not implement (it throws
 * NotImplementedException): it holds a query parameter's name and value, which DBHelper passes on
 * to the database. The program then does not reference System.Data.
 */
namespace System.Data.OleDb
{
    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; private set; }
        public object Value { get; private set; }
    }
}
