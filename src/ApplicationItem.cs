/*
 * Maps one row of dbo.tbApplicationItem: private fields hold the column values behind plain
 * properties, the parent Objects row is fetched on demand through ObjectsFK, and child
 * ApplicationSubmittedItems and ApplicationTemplate rows are fetched by ApplicationItemFK with an
 * optional checked filter. ToStringUrlParameters builds a field/value string that ToString,
 * ToStringJson and ToStringUrl each rewrite differently. The static ALL and Row* methods only
 * build the text of an EXEC call to the procedure held in SysDataSP, passing the session's user id
 * and session id first; they run nothing. ApplicationItem_Search holds lower and upper search
 * bounds and builds the matching EXEC text the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbApplicationItem", Schema = "dbo")]
    public partial class ApplicationItem
    {
        #region TABLE FIELDS

        /// <summary>
        /// DebuggerBrowsable Never hides each backing field in the debugger, so only the matching
        /// property shows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ApplicationItemName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ObjectsFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ColWhere;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ColSelect;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        #endregion

        #region PARENT FIELDS

        /// <summary>
        /// Cache for ObjectsObjectsFK, filled on the first read that finds a row; nothing in this
        /// class clears it.
        /// </summary>
        Objects _ObjectsObjectsFK;

        #endregion

        /// <summary>
        /// Static, so one value is shared by every instance and by ALL and the Row* builders;
        /// setting SysDataSP changes it for all of them in the process.
        /// </summary>
        static string _SysDataSP = Services.MyCode.Consts.SysDataSP;

        public string _ModelName { get { return "ApplicationItem"; } }
        public string _TableName { get { return "tbApplicationItem"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbApplicationItem]"; } }

        public override string ToString()
        {
            // Uses the parameter string without parents, turns each "&amp;" into "&", and drops
            // every "?" and "=", including any inside values; "Pk_5=" becomes "Pk_5".
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?", "").Replace("&", "\\u0026").Replace("<", "\\u003C").Replace(">", "\\u003E");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds "Name_1=value" only when it is set, but the "&amp;" after it is
            // added either way, so unset fields leave empty separators; values go in as they are.
            // EntryID appears as "Pk_<id>=" only when it is 1 or more. IsDeleted and SysRowVersion
            // are always written, and SysRef brings its own leading separator. With withParents
            // and an ObjectsFK value, the parent's own parameters replace ObjectsFK_1, which reads
            // ObjectsObjectsFK and may query the database. With only IsDeleted false and
            // SysRowVersion 0, the result is "?", nine bare "&amp;", then
            // "IsDeleted_1=False&amp;SysRowVersion_1=0&amp;".
            return "?" +
                   (EntryID < 1 ? "" : "Pk_" + EntryID.ToString() + "=") + "&amp;" +

                   (string.IsNullOrEmpty(ApplicationItemName) ? "" : "ApplicationItemName_1=" + ApplicationItemName) + "&amp;" +

                   (!ObjectsFK.HasValue ? "" : withParents ? ObjectsObjectsFK.ToStringUrlParameters(withParents) + "&amp;" : "ObjectsFK_1=" + ObjectsFK.ToString()) + "&amp;" +

                   (string.IsNullOrEmpty(ColWhere) ? "" : "ColWhere_1=" + ColWhere) + "&amp;" +
                   (string.IsNullOrEmpty(ColSelect) ? "" : "ColSelect_1=" + ColSelect) + "&amp;" +
                   (!CreatedBy.HasValue ? "" : "CreatedBy_1=" + CreatedBy.ToString()) + "&amp;" +
                   (!CreatedOn.HasValue ? "" : "CreatedOn_1=" + CreatedOn.ToString()) + "&amp;" +
                   (!UpdatedBy.HasValue ? "" : "UpdatedBy_1=" + UpdatedBy.ToString()) + "&amp;" +
                   (!UpdatedOn.HasValue ? "" : "UpdatedOn_1=" + UpdatedOn.ToString()) + "&amp;" +
                   "IsDeleted_1=" + IsDeleted.ToString() + "&amp;" +
                   "SysRowVersion_1=" + SysRowVersion.ToString() +
                   (string.IsNullOrEmpty(SysRef) ? "" : "&amp;" + "SysRef_1=" + SysRef) + "&amp;" +
                   "";
        }


        public string ToStringUrl()
        {
            // Removes the "?" and every "&amp;" so fields run together: EntryID 5 and name A give
            // "Pk_5=ApplicationItemName_1=A...".
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "");
        }

        #region PARENTS

        /// <summary>
        /// Get full parent ObjectsFK (with all fields) from database
        /// </summary>
        [ForeignKey("ObjectsFK")]
        [InverseProperty("ApplicationItemObjectsFKs")]
        public virtual Objects ObjectsObjectsFK
        {
            get
            {
                // No key means no query and a null parent.
                if (!ObjectsFK.HasValue) return null;
                // The "??" assignment stores whatever FirstOrDefault returns; when no tbObjects
                // row matches that is null, so the next read queries again.
                return _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + ObjectsFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        #region CHILDREN
        /// <summary>
        /// Get all child ApplicationSubmittedItems list for field ApplicationItemFK (with all fields) from database
        /// </summary>
        public async virtual Task<ICollection<ApplicationSubmittedItems>> ApplicationSubmittedItemsApplicationItemFKs(string sqlFilter = "")
        {
            // The filter is checked before any query, and a rejected one throws here.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var dto = await Task.Run(() =>
                {
                    // The filter is appended after "AND" to the key condition; an empty filter
                    // leaves only ApplicationItemFK=EntryID.
                    List<ApplicationSubmittedItems> list = (List<ApplicationSubmittedItems>)Services.MyCode.SQL.SelectTypeList(typeof(ApplicationSubmittedItems), "SELECT * FROM [dbo].[tbApplicationSubmittedItems] WHERE ApplicationItemFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter), this.GetType());
                    // No rows yields null rather than an empty collection, so callers must check
                    // for null.
                    if (list.Count == 0) return null;
                    return (ICollection<ApplicationSubmittedItems>)list;
                }
            ).ContinueWith(
                task =>
                {
                    // Reading task.Result inside the continuation wraps any query exception in an
                    // AggregateException, which is what the await then throws.
                    return task.Result;
                }
            );

            return dto;
        }

        public async virtual Task<ICollection<ApplicationTemplate>> ApplicationTemplateApplicationItemFKs(string sqlFilter = "")
        {
            // Same steps as the ApplicationSubmittedItems loader, against tbApplicationTemplate.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var dto = await Task.Run(() =>
                {
                    List<ApplicationTemplate> list = (List<ApplicationTemplate>)Services.MyCode.SQL.SelectTypeList(typeof(ApplicationTemplate), "SELECT * FROM [dbo].[tbApplicationTemplate] WHERE ApplicationItemFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter), this.GetType());
                    // Null again stands for no matching rows.
                    if (list.Count == 0) return null;
                    return (ICollection<ApplicationTemplate>)list;
                }
            ).ContinueWith(
                task =>
                {
                    return task.Result;
                }
            );

            return dto;
        }

        #endregion


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id defaults to the text null when the session lacks it, and the session id
            // is quoted unless it is null; page numbers use invariant culture, so pageNo 2 and
            // pageSize 25 end the text with ", 2, 25".
            return Constants.exec + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // The Row* builders share this prefix and differ only in the fourth argument, "row"
            // followed by the Pointer value, with the current id as the fifth.
            return Constants.exec + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + MyCode.Utils.valNull(search) + ", row" + MyCode.SQL.Pointer.First + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return Constants.exec + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + MyCode.Utils.valNull(search) + ", row" + MyCode.SQL.Pointer.Last + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return Constants.exec + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + MyCode.Utils.valNull(search) + ", row" + MyCode.SQL.Pointer.Previous + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Next uses the same pattern as Previous with the Next pointer.
            return Constants.exec + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + MyCode.Utils.valNull(search) + ", row" + MyCode.SQL.Pointer.Next + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The properties below only read and write their backing fields, with no checks.
        /// </summary>
        public string ApplicationItemName { get { return _ApplicationItemName; } set { _ApplicationItemName = value; } }
        public string ColSelect { get { return _ColSelect; } set { _ColSelect = value; } }
        public string ColWhere { get { return _ColWhere; } set { _ColWhere = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? ObjectsFK { get { return _ObjectsFK; } set { _ObjectsFK = value; } }
        /// <summary>
        /// Static setter; see the shared-field note above.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    //Additional properties used for searching
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ApplicationItem_Search
    {
        /// <summary>
        /// The _1 fields are lower bounds or exact text and the _2 fields upper bounds; Search
        /// sends EntryID and ObjectsFK as _1/_2 pairs and each text field only as _1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ApplicationItemName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ObjectsFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ColWhere_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ColSelect_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ApplicationItemName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ObjectsFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ColWhere_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ColSelect_2;

        /// <summary>
        /// Stored procedure used for standard search
        /// </summary>
        string _SysDataSP = Services.MyCode.Consts.SysDataSP;
        /// <summary>
        /// The private getter means only Search reads the procedure name; the class-level Bind
        /// exclusion keeps model binding from setting it from a request.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Arguments go in a fixed order: user id, quoted session id, EntryID_1, EntryID_2,
            // ApplicationItemName_1, ObjectsFK_1, ObjectsFK_2, ColWhere_1, ColSelect_1. An unset
            // int gives null through ?.ToString() before valNull sees it; numbers pass true and
            // text passes false as valNull's second argument.
            return Constants.exec + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true) + "," + MyCode.Utils.valNull(EntryID_2?.ToString(), true) + "," + MyCode.Utils.valNull(ApplicationItemName_1, false) + "," + MyCode.Utils.valNull(ObjectsFK_1?.ToString(), true) + "," + MyCode.Utils.valNull(ObjectsFK_2?.ToString(), true) + "," + MyCode.Utils.valNull(ColWhere_1, false) + "," + MyCode.Utils.valNull(ColSelect_1, false);
        }
        /// <summary>
        /// Plain get/set pairs over the search fields.
        /// </summary>
        public string ApplicationItemName_1 { get { return _ApplicationItemName_1; } set { _ApplicationItemName_1 = value; } }
        public string ColSelect_1 { get { return _ColSelect_1; } set { _ColSelect_1 = value; } }
        public string ColWhere_1 { get { return _ColWhere_1; } set { _ColWhere_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? ObjectsFK_1 { get { return _ObjectsFK_1; } set { _ObjectsFK_1 = value; } }
        public int? ObjectsFK_2 { get { return _ObjectsFK_2; } set { _ObjectsFK_2 = value; } }
    }
}
