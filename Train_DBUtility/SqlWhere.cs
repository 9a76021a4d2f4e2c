using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace Train_DBUtility
{
    /// <summary>
    /// How a condition of SqlWhere compares its column: EQ is equality, the others contain the
    /// value anywhere in the text (LIKE '%value%').
    /// </summary>
    public enum OperType
    {
        EQ,
        LK,
        like,
        Like
    }

    /// <summary>
    /// Conditions joined into a WHERE text (without the keyword) whose values go in parameters.
    /// </summary>
    public class SqlWhere
    {
        private readonly StringBuilder where = new StringBuilder();
        private readonly List<SqlParameter> param = new List<SqlParameter>();

        public void Add(string column, object value, OperType type)
        {
            Add(column, value, type, false);
        }

        /// <summary>
        /// isOr joins this condition to the ones before it with OR instead of AND.
        /// </summary>
        public void Add(string column, object value, OperType type, bool isOr)
        {
            string name = "@w" + param.Count + "_" + column;
            if (where.Length > 0)
            {
                where.Append(isOr ? " OR " : " AND ");
            }
            if (type == OperType.EQ)
            {
                where.AppendFormat("{0} = {1}", column, name);
                param.Add(new SqlParameter(name, value ?? System.DBNull.Value));
            }
            else
            {
                where.AppendFormat("{0} LIKE {1}", column, name);
                param.Add(new SqlParameter(name, System.Data.SqlDbType.NVarChar) { Value = "%" + value + "%" });
            }
        }

        public string ToWhere()
        {
            return where.ToString();
        }

        public SqlParameter[] ToParameter()
        {
            return param.ToArray();
        }
    }

    /// <summary>
    /// The columns of an ORDER BY text (without the keyword).
    /// </summary>
    public class SqlOrder
    {
        private readonly List<string> order = new List<string>();

        public void Add(string column, bool desc)
        {
            order.Add(column + (desc ? " DESC" : " ASC"));
        }

        public string ToOrder()
        {
            return string.Join(", ", order.ToArray());
        }
    }

    /// <summary>
    /// The column list of a SELECT, each with an optional alias.
    /// </summary>
    public class SqlColumn
    {
        private readonly List<string> columns = new List<string>();

        public void Add(string column)
        {
            columns.Add(column);
        }

        public void Add(string column, string alias)
        {
            columns.Add(column + " AS " + alias);
        }

        public string ToColumn()
        {
            return columns.Count == 0 ? "*" : string.Join(", ", columns.ToArray());
        }
    }

    /// <summary>
    /// The FROM text of a SELECT.
    /// </summary>
    public class SqlFrom
    {
        private readonly string from;

        public SqlFrom(string table)
        {
            from = table;
        }

        public string ToFrom()
        {
            return from;
        }
    }
}
