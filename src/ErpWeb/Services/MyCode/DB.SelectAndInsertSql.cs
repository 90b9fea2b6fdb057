namespace ErpWeb.Services.MyCode
{
    public static partial class DB
    {
        /// <summary>
        /// The select of columns from table where the condition holds (CRUD.PlotOwnerShipChangeAttachmentType.cs: DB.SelectSQL(" * ", table, where)).
        /// </summary>
        public static string SelectSQL(string columns, string table, string where)
        {
            return "SELECT " + columns + " FROM " + table + " WHERE " + where;
        }

        /// <summary>
        /// The insert of values (a list in the table's column order) into table, followed by the select of the new
        /// row's identity (CRUD.PlotOwnerShipChangeAttachmentType.cs runs it with Utils.M and takes the result as the new EntryID).
        /// </summary>
        public static string InsertSQLWithIdentityReturn(string table, string values)
        {
            return " INSERT INTO " + table + " VALUES (" + values + ") SELECT CAST(SCOPE_IDENTITY() AS int) ";
        }
    }
}
