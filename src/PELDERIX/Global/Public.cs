using System;
using System.Data;
using System.Globalization;
using Npgsql;

namespace PELDERIX.Global
{
    public class Public
    {
        public static NpgsqlConnection cn;

        public static string Get_String(object value)
        {
            return Convert.ToString(value);
        }

        public static string Convert_to_en_US(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("MM/dd/yyyy", CultureInfo.GetCultureInfo("en-US")) : "";
        }
    }

    public class Sql
    {
        // Fills table tableName of ds; values are the parameters @p0, @p1... of sql.
        public static void SQLRetrieve(NpgsqlConnection conn, string sql, string tableName, ref DataSet ds, params object[] values)
        {
            using (NpgsqlCommand command = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                new NpgsqlDataAdapter(command).Fill(ds, tableName);
            }
        }
    }

    public class reportlib
    {
        // Reads the distinct values of pivotColumn in source into headerTable, then fills table
        // with one row per groupBy group: the group columns, otherColumns, and for each pivot
        // value v and value column c the column "<pivotColumn>___<v>___<c>", aggregated with
        // max() when aggregate is 1, else sum().
        public static DataSet PivotTable(string table, string source, string groupBy, string orderBy, string pivotColumn,
                                         string valueColumns, string otherColumns, int aggregate, string headerTable)
        {
            DataSet ds = new DataSet();
            Sql.SQLRetrieve(Public.cn, "SELECT DISTINCT " + pivotColumn + " FROM " + source + " ORDER BY 1", headerTable, ref ds);
            DataRowCollection pivots = ds.Tables[headerTable].Rows;
            object[] values = new object[pivots.Count];
            string sql = "SELECT " + groupBy + ", " + otherColumns;
            for (int i = 0; i < pivots.Count; i++)
            {
                values[i] = pivots[i][0];
                foreach (string column in valueColumns.Split(','))
                    sql += string.Format(", {0}(CASE WHEN {1} = @p{2} THEN {3} END) AS \"{1}___{4}___{3}\"",
                                         aggregate == 1 ? "max" : "sum", pivotColumn, i, column.Trim(), values[i]);
            }
            sql += " FROM " + source + " GROUP BY " + groupBy + " ORDER BY " + orderBy;
            Sql.SQLRetrieve(Public.cn, sql, table, ref ds, values);
            return ds;
        }
    }
}
