// The menu master entity that CRUD_MenuMaster.cs reads and writes and no file declared: the
// members it uses, typed as it uses them, the queries it runs (ALL, ALLWithCalculatedFields) and its DTO reader.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class MenuMaster
    {
        /// <summary>
        /// Fixed to "MenuMaster", the name the ALL overloads below also spell out, so renaming the
        /// table means changing both places.
        /// </summary>
        public string _TableName { get { return "MenuMaster"; } }

        /// <summary>
        /// The only non-nullable key column: the reader fills it through GetDBInt32 with 0 as
        /// second argument, unlike the Null readers used for the other int columns.
        /// </summary>
        public int EntryID { get; set; }
        public string MenuMasterName { get; set; }
        public int? MenuTypeMstEntryID { get; set; }
        public int? Parent_ID { get; set; }
        public string ModuleName { get; set; }
        public string PageName { get; set; }
        public string Window_ID { get; set; }
        public string EntryID_For_Report { get; set; }
        public bool? MakerCheckerRequired { get; set; }
        public bool? WindowsActionRequired { get; set; }
        public bool? IsActive { get; set; }
        public bool? IsDeleted { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// The reader tests this column for DBNull itself, so GetDBInt64 only ever sees a non-null
        /// value.
        /// </summary>
        public long? SysRowVersion { get; set; }

        /// <summary>
        /// Opens the WHERE clause of every ALL overload, so inactive or deleted menus never appear.
        /// The overloads append " AND ..." to it, which only parses because this text already
        /// starts the WHERE.
        /// </summary>
        private const string Active = "WHERE IsActive = 1 AND IsDeleted = 0";

        /// <summary>Page pageNo of the active menus whose name holds search.</summary>
        public static string ALL(string search, int pageNo, int pageSize)
        {
            // A null or empty search leaves just the active filter. Search "Pay" adds a LIKE on
            // "%Pay%", which matches the text anywhere in the name, before PaginatedSqlQuery cuts
            // out page pageNo.
            return Utils.PaginatedSqlQuery("MenuMaster", Active + (string.IsNullOrEmpty(search) ? "" : " AND MenuMasterName LIKE " + Utils.SingleQuotes("%" + search + "%")), pageNo, pageSize);
        }

        /// <summary>Page pageNo of the active menus whose column holds search.</summary>
        public static string ALL(string column, string search, int pageNo, int pageSize)
        {
            // Every ] in column is doubled, so a]b becomes [a]]b] and stays one identifier. A null
            // or empty search still adds LIKE on "%%", which drops rows where that column is NULL.
            return Utils.PaginatedSqlQuery("MenuMaster", Active + " AND [" + column.Replace("]", "]]") + "] LIKE " + Utils.SingleQuotes("%" + search + "%"), pageNo, pageSize);
        }

        /// <summary>The active menus whose column lies between value and value2.</summary>
        public static string ALL(string column, string value, string value2)
        {
            // Not paged, and ordered by EntryID. BETWEEN includes both quoted bounds, so column
            // EntryID with 5 and 9 returns the active rows 5 to 9.
            return "SELECT * FROM MenuMaster " + Active + " AND [" + column.Replace("]", "]]") + "] BETWEEN " + Utils.SingleQuotes(value) + " AND " + Utils.SingleQuotes(value2) + " ORDER BY EntryID";
        }

        /// <summary>ALL of the name search; the menu has no calculated fields of its own.</summary>
        public static string ALLWithCalculatedFields(string search, int pageNo, int pageSize)
        {
            return ALL(search, pageNo, pageSize);
        }

        /// <summary>
        /// Passes an empty search, so every active menu is paged.
        /// </summary>
        public static string ALLWithCalculatedFields(int pageNo, int pageSize)
        {
            return ALL("", pageNo, pageSize);
        }
    }

    public static partial class DTO
    {
        public static List<MenuMaster> MenuMaster(SqlDataReader rdr)
        {
            // Disposes the reader when the method returns or throws, so the caller must not read
            // it afterwards; a null reader passes through.
            using (rdr)
            {
                // A null reader gives null, not an empty list.
                if (rdr == null) return null;
                var s = new List<MenuMaster>();
                while (rdr.Read())
                {
                    s.Add(new MenuMaster
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        MenuMasterName = Utils.GetDBString(rdr["MenuMasterName"], null),
                        MenuTypeMstEntryID = Utils.GetDBInt32Null(rdr["MenuTypeMstEntryID"]),
                        Parent_ID = Utils.GetDBInt32Null(rdr["Parent_ID"]),
                        ModuleName = Utils.GetDBString(rdr["ModuleName"], null),
                        PageName = Utils.GetDBString(rdr["PageName"], null),
                        Window_ID = Utils.GetDBString(rdr["Window_ID"], null),
                        EntryID_For_Report = Utils.GetDBString(rdr["EntryID_For_Report"], null),
                        MakerCheckerRequired = Utils.GetDBBoolNull(rdr["MakerCheckerRequired"]),
                        WindowsActionRequired = Utils.GetDBBoolNull(rdr["WindowsActionRequired"]),
                        IsActive = Utils.GetDBBoolNull(rdr["IsActive"]),
                        IsDeleted = Utils.GetDBBoolNull(rdr["IsDeleted"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        ModifiedBy = Utils.GetDBInt32Null(rdr["ModifiedBy"]),
                        ModifiedOn = Utils.GetDBDateTimeNull(rdr["ModifiedOn"]),
                        SysRowVersion = rdr["SysRowVersion"] == DBNull.Value ? null : Utils.GetDBInt64(rdr["SysRowVersion"])
                    });
                }
                // Rows keep the query's order, and no rows gives an empty list.
                return s;
            }
        }
    }
}
