/*
 * Maps rows of tbNewsMenu to NewsMenu objects, renders a row as text in several forms, and builds
 * SQL text for related queries. Plain SELECTs against the table serve List, the lazily cached
 * parent menu and the child News and NewsMenu lists. Child lookups add AND conditions to List's
 * WHERE clause. The static ALL and Row* methods, and NewsMenu_Search.Search, only return EXEC
 * statements for the stored procedure named by SysDataSP, each with its own SysAction value and
 * the session's UserEntryID and SessionID; the caller runs them.
 */
using System.Linq;
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	///<summary>
	/// <para>The entity class <see cref="ErpWeb.Services.Models.NewsMenu"/> representing the View/Table for NewsMenus</para>
	/// </summary> 
	[System.ComponentModel.DataAnnotations.Schema.Table("tbNewsMenu", Schema = "dbo")]
	public partial class NewsMenu
	{
        //Foreign keys
        private NewsMenu _NewsMenuParentFK;
        

        #region constructor
        /// <summary>
        /// Leaves every field at its default, so a new object has EntryID 0, which
        /// ToStringUrlParameters writes as null because it is below 1.
        /// </summary>
        public NewsMenu() { }
        #endregion constructor
        #region SQL
        /// <summary>
        /// Static, so one procedure name is shared by every NewsMenu; assigning SysDataSP changes
        /// the statement that ALL and every Row* method build from then on, in the whole process.
        /// </summary>
        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        public string _ModelName { get { return "NewsMenu"; } }
        public string _TableName { get { return "tbNewsMenu"; } }
        /// <summary>
        /// Reads from the view vw_SysNewsMenu, while List and the parent lookup query the table
        /// tbNewsMenu directly.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM vw_SysNewsMenu"; } }
        /// <summary>The rows of tbNewsMenu (named NewsMenu_1) that meet sqlFilter (conditions after WHERE 1=1, e.g. " AND NewsMenu_1.ParentFK = 5").</summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<NewsMenu>> List(string sqlFilter)
        {
            // The text after "WHERE 1=1 " is the caller's filter, so it must be empty or start
            // with AND and use the alias NewsMenu_1; a null filter joins as empty text and selects
            // every row. Example: " AND NewsMenu_1.ParentFK = 5" gives "SELECT NewsMenu_1.* FROM
            // tbNewsMenu NewsMenu_1 WHERE 1=1  AND NewsMenu_1.ParentFK = 5". The rows that come
            // back are passed to DTO.NewsMenu to build the collection.
            return DTO.NewsMenu(await ErpWeb.Services.MyCode.Utils.V("SELECT NewsMenu_1.* FROM " + _TableName + " NewsMenu_1 WHERE 1=1 " + sqlFilter));
        }
        #endregion SQL
        #region overrides

        public override string ToString()
        {
            // Uses the form without parents, turns each '+' (including the '+' written for an
            // empty SysRef) into %2b, lowercases any "Null" text, even inside MenuName, and
            // removes every '&', so fields follow one another with no separator.
            return ToStringUrlParameters().Replace("+", "%2b").Replace("Null", "null").Replace("&", ""); 
        }
        public string ToStringJson(bool withParents = true)
        {
            // Nests parents by default, quotes Infinity, and replaces every ':' with '":"' and
            // every '=' with '","'; colons inside CreatedOn and UpdatedOn time text are replaced
            // too, and the '&' separators stay.
            return ToStringUrlParameters(withParents).Replace("+", "%2b").Replace("Null", "null").Replace("Infinity", @"""Infinity""")
            .Replace(":", @""":""").Replace("=", @""",""");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes each field as name=value followed by '&' inside braces. ParentFK is left out
            // when null; otherwise withParents picks between the bare id and the parent's own
            // string, built recursively through NewsMenuParentFK, one query per level. Example:
            // EntryID 3, MenuName "Top", no parent, IsDeleted false, SysRowVersion 7, everything
            // else null gives
            // "{EntryID=3&MenuName=Top&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=7&SysRef=+&}".
            // Dates use the current culture's ToString.
            return "{"
            +"EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&"
            +"MenuName=" + (string.IsNullOrEmpty(MenuName) ? "" : MenuName) + "&"
            +(!ParentFK.HasValue ? "" : (!withParents ? "ParentFK=" + ParentFK.ToString() + "&" : "ParentFK=" + NewsMenuParentFK.ToStringUrlParameters(withParents) + "&"))
            +"CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&"
            +"CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&"
            +"UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&"
            +"UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&"
            +"IsDeleted=" + IsDeleted + "&"
            +"SysRowVersion=" + SysRowVersion + "&"
            +"SysRef=" + (string.IsNullOrEmpty(SysRef) ? @"+" : SysRef) + "&"
            +"}";
        }
        public string ToStringUrl() {
            // Strips the braces and every '&' from the parent-less form, so the example above
            // becomes "EntryID=3MenuName=TopCreatedBy=...SysRef=+"; '+' is not escaped here.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", ""); 
        }
        #endregion overrides
        #region Mapped Fields
        /// <summary>
        /// The backing fields are hidden from the debugger so only the properties show; each setter
        /// below writes only when the value differs and has no other effect.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MenuName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ParentFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int64 _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>EntryID INT IDENTITY NOT NULL  </para>
        /// </summary>
        public int EntryID { get { return _EntryID; } set { if (value != _EntryID) { _EntryID = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>MenuName NVARCHAR </para>
        /// </summary>
        public string MenuName { get { return _MenuName; } set { if (value != _MenuName) { _MenuName = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>ParentFK INT  </para>
        /// </summary>
        public int? ParentFK { get { return _ParentFK; } set { if (value != _ParentFK) { _ParentFK = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>CreatedBy INT  </para>
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { if (value != _CreatedBy) { _CreatedBy = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>CreatedOn DATETIME  </para>
        /// </summary>
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { if (value != _CreatedOn) { _CreatedOn = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>UpdatedBy INT  </para>
        /// </summary>
        public int? UpdatedBy { get { return _UpdatedBy; } set { if (value != _UpdatedBy) { _UpdatedBy = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>UpdatedOn DATETIME  </para>
        /// </summary>
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { if (value != _UpdatedOn) { _UpdatedOn = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>IsDeleted BIT  </para>
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { if (value != _IsDeleted) { _IsDeleted = value; } } }
        ///<summary>
        /// <para> field mapping to the table column: </para>
        ///<para>SysRowVersion BIGINT NOT NULL  </para>
        /// </summary>
        public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { if (value != _SysRowVersion) { _SysRowVersion = value; } } }
        ///<summary>
        /// <para>SysRef is a string lookup field. THis will speed up lookup in controls.</para>
        /// </summary>
        public string SysRef { get { return _SysRef; } set { if (value != _SysRef) { _SysRef = value; } } }
        #endregion Mapped Fields

        #region Parent Tables

        /// <summary>
        /// The attributes tie this navigation to ParentFK and pair it with NewsMenuParentFKs as its
        /// inverse; there is no setter, so the value comes only from the getter's query.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NewsMenuParentFKs")]
        public virtual NewsMenu NewsMenuParentFK
        {
            get
            {
                // With no ParentFK the result is null and nothing is queried. Otherwise the first
                // read runs a SELECT by EntryID through DTO.NewsMenu_X and caches the first row in
                // _NewsMenuParentFK. If no row matches, null is cached, so the ?? runs the query
                // again on the next read. _NewsMenuParentFK is written only here, so the cached
                // parent stays in place if ParentFK is changed later.
                return ParentFK.HasValue ? _NewsMenuParentFK ?? (_NewsMenuParentFK = DTO.NewsMenu_X("SELECT * FROM tbNewsMenu WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// Anyone can set the shared procedure name, but only this class can read it.
        /// </summary>
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        /// <param name="pageSize"> Number of records to return </param>
        public static string ALL(string search = "",int pageNo = 1, int pageSize = 25)
        {
            // Takes the user and session ids from the session when called, not when executed.
            // pageNo and pageSize use the invariant culture, so defaults end the statement with
            // "@pageNo=1, @pageSize=25". The search text goes through valNull after an N prefix.
            return @"EXEC " + SysDataSP + @" @SysAction = 'NewsMenu__ALL'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row* methods build the same statement and differ only in SysAction; id is the
        /// record to move from, written in the invariant culture.
        /// </summary>
        public static string RowFirst(int id,string search = "")
        {
            return @"EXEC " + SysDataSP + @" @SysAction = 'NewsMenu__RowFirst'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same as RowFirst with SysAction 'NewsMenu__RowLast'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @SysAction = 'NewsMenu__RowLast'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Same as RowFirst with SysAction 'NewsMenu__RowPrevious'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @SysAction = 'NewsMenu__RowPrevious'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same as RowFirst with SysAction 'NewsMenu__RowNext'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @SysAction = 'NewsMenu__RowNext'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + @"'" + @", @search= N" + Services.MyCode.Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Parent Tables
        #region Child Tables

        /// <summary>
        /// <para>Generates an SQL statememt to query Child table</para>
        /// <para>News_1 on News.NewsMenuFK</para>
        /// <para>View or Table: "News"</para>
        /// </summary>
        /// <param name="sqlFilter">Optional SQL Filter</param>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<News>> NewsNewsMenuFKs(string sqlFilter = "")
        {
            // The caller's filter comes first and must also begin with AND and use the alias
            // News_1; the key condition is appended after it. Example: EntryID 4 with no filter
            // passes " AND News_1.NewsMenuFK = 4" to a fresh News object's List.
            return await new News().List(sqlFilter + " AND News_1.NewsMenuFK = " + EntryID.ToString());
        }

        /// <summary>
        /// <para>Generates an SQL statememt to query Child table</para>
        /// <para>NewsMenu_1 on NewsMenu.ParentFK</para>
        /// <para>View or Table: "NewsMenu"</para>
        /// </summary>
        /// <param name="sqlFilter">Optional SQL Filter</param>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<NewsMenu>> NewsMenuParentFKs(string sqlFilter = "")
        {
            // Returns the submenus whose ParentFK is this row's EntryID, the inverse of
            // NewsMenuParentFK. Example: EntryID 4 and filter " AND NewsMenu_1.IsDeleted = 0" give
            // " AND NewsMenu_1.IsDeleted = 0 AND NewsMenu_1.ParentFK = 4".
            return await new NewsMenu().List(sqlFilter + " AND NewsMenu_1.ParentFK = " + EntryID.ToString());
        }

        #endregion Child Tables
    }

    /// <summary>
    /// Stops the MVC model binder from filling SysDataSP from request data, so the procedure name
    /// changes only when code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NewsMenu_Search
    {
	#region Properties
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        /// <summary>
        /// The _1 and _2 properties hold the two bounds of a range, and Search sends each one that
        /// has a value as its own parameter.
        /// </summary>
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MenuName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MenuName_2;
        public string MenuName_1 { get { return _MenuName_1; } set { _MenuName_1 = value; } }
        public string MenuName_2 { get { return _MenuName_2; } set { _MenuName_2 = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ParentFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ParentFK_2;
        /// <summary>
        /// Like the EntryID pair, each bound is passed only when set.
        /// </summary>
        public int? ParentFK_1 { get { return _ParentFK_1; } set { _ParentFK_1 = value; } }
        public int? ParentFK_2 { get { return _ParentFK_2; } set { _ParentFK_2 = value; } }


        #endregion Columns

        /// <summary>
        /// An instance field, unlike NewsMenu's static one, so a new value affects only this search
        /// object.
        /// </summary>
        private string _SysDataSP = MyCode.Consts.SysDataSP;
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        public string Search()
        {
            // The SysAction, user id and session id are always written. After them, each bound is
            // appended only when it is set (for MenuName_1, when not null), so unset bounds are
            // left out of the call. Example: with only EntryID_1 = 10, the only optional parameter
            // added is @EntryID_1, with the value valNull returns for "10".
            return @"EXEC " + SysDataSP + @" @SysAction = 'NewsMenu__Search'" + @", @UserEntryID='" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + @"'" + @", @SessionID=N'" + Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
            + (!EntryID_1.HasValue ? "" : (@", @EntryID_1=" + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)))
            + (!EntryID_2.HasValue ? "" : (@", @EntryID_2=" + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))
            + (MenuName_1 == null ? "" : @", @MenuName=N" + Services.MyCode.Utils.valNull(MenuName_1, false))
            + (!ParentFK_1.HasValue ? "" : (@", @ParentFK_1=" + Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)))
            + (!ParentFK_2.HasValue ? "" : (@", @ParentFK_2=" + Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)))
            ;
        }
    }

}
#pragma warning restore 1591
