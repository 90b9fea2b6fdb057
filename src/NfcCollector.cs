/*
 * Maps rows of the dbo.tbNfcCollector table to objects, renders them as parameter-style strings
 * and builds command strings for a shared stored procedure. Related NfcCard, CollectionType and
 * Employee rows are fetched lazily through DTO queries and cached per instance. Because of this,
 * ToStringUrlParameters with withParents true can hit the database. ALL and the Row* methods read
 * the static SysDataSP name and the session's user and session IDs, each defaulting to -1.
 * NfcCollector_Search holds optional lower and upper bounds and turns each one that is set into an
 * extra condition.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbNfcCollector", Schema="dbo")]
    public partial class NfcCollector
    {
        /// <summary>
        /// Shared by every instance and by ALL and the Row* builders, so setting SysDataSP changes
        /// the procedure name for all later calls.
        /// </summary>
        private static string _SysDataSP = "CT_Data";

        /// <summary>
        /// Write-only from outside: callers can redirect the procedure but cannot read the name
        /// back.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _ModelName { get { return "NfcCollector"; } }
        public string _TableName { get { return "tbNfcCollector"; } }
        public string _SelectSQL { get { return "SELECT Top 100 * FROM [dbo].[tbNfcCollector]"; } }

    
        public NfcCollector() { }

        public override string ToString()
        {
           // Flat form without parents: double quotes become single quotes and every '&' separator
           // is removed.
           return this.ToStringUrlParameters(false)
                        .Replace("\"","'")
                        .Replace(",{",", {")
                        .Replace("&","");
        }

        /// <summary>
        /// withParents defaults to true here, so parent rows are loaded and nested into the output.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // After quotes become single, 'SysRef' is restored to double quotes. The null pass
            // turns each null into non, then nonn back into null, so a plain null ends as non
            // while nulln ends as null.
            return  this.ToStringUrlParameters(withParents)
                        .Replace("\"","'")
                        .Replace(",{",", {")
                        .Replace("'SysRef'","\"SysRef\"")
                        .Replace("null","non")
                        .Replace("nonn","null");
        }
        
        /// <summary>
        /// Each column is emitted as NfcCollector_Name=value&amp; after a leading '&amp;'. Null
        /// dates become 1900-01-01 and a null CreatedBy or UpdatedBy becomes -1. FKs below 1 and a
        /// null ApprovedBy are left out entirely. CollectorName, UserSignInFK and Notes are never
        /// emitted, and dates use the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, each set FK is replaced by the parent's own parameters,
            // loaded through its navigation property, with withParents passed on. Example: EntryID
            // 7, NfcCardFK 3 and withParents false start the string
            // &NfcCollector_EntryID=7&NfcCollector_NfcCardFK=3&.
            return @"&"+ (this.EntryID < 1 ? "NfcCollector_EntryID=&" : "NfcCollector_EntryID=" + this.EntryID.ToString() + @"&")
                                                 + (this.NfcCardFK < 1 ? "" : (!withParents ? "NfcCollector_NfcCardFK=" + this.NfcCardFK.ToString() + @"&" : this.NfcCardNfcCardFK.ToStringUrlParameters(withParents) + @"&"))
                                                 + (this.CollectionTypeFK < 1 ? "" : (!withParents ? "NfcCollector_CollectionTypeFK=" + this.CollectionTypeFK.ToString() + @"&" : this.CollectionTypeCollectionTypeFK.ToStringUrlParameters(withParents) + @"&"))
                                                 + (this.DateApproved == null ? "NfcCollector_DateApproved=1900-01-01&" : "NfcCollector_DateApproved=" + this.DateApproved.ToString() + @"&")
                                                 + (this.ApprovedBy == null ? "" : (!withParents ? "NfcCollector_ApprovedBy=" + this.ApprovedBy.ToString() + @"&" : this.EmployeeApprovedBy.ToStringUrlParameters(withParents) + @"&"))
                                                 + (this.CreatedBy == null ? "NfcCollector_CreatedBy=-1&" : "NfcCollector_CreatedBy=" + this.CreatedBy.ToString() + @"&")
                                                 + (this.CreatedOn == null ? "NfcCollector_CreatedOn=1900-01-01&" : "NfcCollector_CreatedOn=" + this.CreatedOn.ToString() + @"&")
                                                 + (this.UpdatedBy == null ? "NfcCollector_UpdatedBy=-1&" : "NfcCollector_UpdatedBy=" + this.UpdatedBy.ToString() + @"&")
                                                 + (this.UpdatedOn == null ? "NfcCollector_UpdatedOn=1900-01-01&" : "NfcCollector_UpdatedOn=" + this.UpdatedOn.ToString() + @"&")
                                                 + "NfcCollector_IsDeleted=" + this.IsDeleted.ToString() + @"&"
                                                 + "NfcCollector_SysRowVersion=" + this.SysRowVersion.ToString() + @"&"
                                                 + (String.IsNullOrEmpty(this.SysRef) ? "NfcCollector_SysRef='~' " : "NfcCollector_SysRef='" + this.SysRef + @"&")
                                                 + @"&";
        }

        /// <summary>
        /// Gives the non-parent parameter string with every '&amp;' removed; the first Replace
        /// already drops all occurrences. Unlike ToString, quotes are left unchanged.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                        .Replace("&","")
                        .Replace("&","")
                        .Replace("&","");
        }

        /// <summary>
        /// Returns at most 50 tbNfcCollection rows whose NfcCollectorFK equals this EntryID.
        /// sqlFilter is appended directly after that condition, so it must begin with a connector
        /// such as ' And ' or with an ORDER BY clause.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<NfcCollection>> NfcCollectionNfcCollectorFKs(string sqlFilter = "")
        {
            NfcCollection[] objs = DTO.NfcCollection_X("Select Top 50 * from dbo.tbNfcCollection Where NfcCollectorFK = " + this.EntryID.ToString() + sqlFilter).ToArray();
            return objs;
        }

        /// <summary>
        /// Cache behind NfcCardNfcCardFK; it stays null until a lookup returns a row.
        /// </summary>
        private NfcCard _NfcCard;
        [ForeignKey("NfcCardFK")]
        [InverseProperty("NfcCollectorNfcCardFKs")]
        public virtual NfcCard NfcCardNfcCardFK
        {
          // An NfcCardFK below 1 returns null without a query. Otherwise the first non-null result
          // is cached and reused even if NfcCardFK later changes. A lookup that finds nothing
          // leaves the cache null, so the next access queries again.
          get { return this.NfcCardFK >= 1 ? _NfcCard = _NfcCard ?? DTO.NfcCard_X("Select * from dbo.tbNfcCard Where EntryID = " + this.NfcCardFK.ToString()).FirstOrDefault() : null; }
        }

        private CollectionType _CollectionType;
        [ForeignKey("CollectionTypeFK")]
        [InverseProperty("NfcCollectorCollectionTypeFKs")]
        public virtual CollectionType CollectionTypeCollectionTypeFK
        {
          // Same lazy, cached lookup as NfcCardNfcCardFK, keyed on CollectionTypeFK.
          get { return this.CollectionTypeFK >= 1 ? _CollectionType = _CollectionType ?? DTO.CollectionType_X("Select * from dbo.tbCollectionType Where EntryID = " + this.CollectionTypeFK.ToString()).FirstOrDefault() : null; }
        }

        private Employee _Employee;
        [ForeignKey("ApprovedBy")]
        [InverseProperty("NfcCollectorApprovedBys")]
        public virtual Employee EmployeeApprovedBy
        {
          // Tests ApprovedBy for null rather than for below 1, so an ApprovedBy of 0 still runs
          // the query.
          get { return this.ApprovedBy != null ? _Employee = _Employee ?? DTO.Employee_X("Select * from dbo.tbEmployee Where EntryID = " + this.ApprovedBy.ToString()).FirstOrDefault() : null; }
        }

            public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
            {
                return "'Execute " + NfcCollector.SysDataSP + " @Cmd=''GetAll'', @UserEntryID=''"+ Utils.GetSessionValue(Sessions.UserEntryID,"-1") +"'', @SessionID=''"+ Utils.GetSessionValue(Sessions.SessionID,"-1") +"'', @FilterWhereClause = '''+ Utils.valNull(search) +''', @OrderBy = '''' , @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = "+ pageSize.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowFirst(int id, string search = "")
            {
                return "'Execute " + NfcCollector.SysDataSP + " @Cmd=''GetRowFirst'', @UserEntryID=''"+ Utils.GetSessionValue(Sessions.UserEntryID,"-1") +"'', @SessionID=''"+ Utils.GetSessionValue(Sessions.SessionID,"-1") +"'', @FilterWhereClause = '''+ Utils.valNull(search) +''', @OrderBy = '''' , @PageNo = " + id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowLast(int id, string search = "")
            {
                return "'Execute " + NfcCollector.SysDataSP + " @Cmd=''GetRowLast'', @UserEntryID=''"+ Utils.GetSessionValue(Sessions.UserEntryID,"-1") +"'', @SessionID=''"+ Utils.GetSessionValue(Sessions.SessionID,"-1") +"'', @FilterWhereClause = '''+ Utils.valNull(search) +''', @OrderBy = '''' , @PageNo = " + id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowPrevious(int id, string search = "")
            {
                return "'Execute " + NfcCollector.SysDataSP + " @Cmd=''GetRowPrevious'', @UserEntryID=''"+ Utils.GetSessionValue(Sessions.UserEntryID,"-1") +"'', @SessionID=''"+ Utils.GetSessionValue(Sessions.SessionID,"-1") +"'', @FilterWhereClause = '''+ Utils.valNull(search) +''', @OrderBy = '''' , @PageNo = " + id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowNext(int id, string search = "")
            {
                return "'Execute " + NfcCollector.SysDataSP + " @Cmd=''GetRowNext'', @UserEntryID=''"+ Utils.GetSessionValue(Sessions.UserEntryID,"-1") +"'', @SessionID=''"+ Utils.GetSessionValue(Sessions.SessionID,"-1") +"'', @FilterWhereClause = '''+ Utils.valNull(search) +''', @OrderBy = '''' , @PageNo = " + id.ToString(CultureInfo.InvariantCulture);
            }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ApprovedBy { get; set; }
        /// <summary>
        /// A value below 1 means no collection type: ToStringUrlParameters omits it and
        /// CollectionTypeCollectionTypeFK returns null.
        /// </summary>
        public int CollectionTypeFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateApproved { get; set; }
        /// <summary>
        /// Values below 1 render as an empty NfcCollector_EntryID value.
        /// </summary>
        public int EntryID { get; set; }
        public string CollectorName { get; set; }
        public int? UserSignInFK { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Always emitted, as bool's True or False text.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A value below 1 means no card: ToStringUrlParameters omits it and NfcCardNfcCardFK
        /// returns null.
        /// </summary>
        public int NfcCardFK { get; set; }
        /// <summary>
        /// Null or empty renders as '~' in ToStringUrlParameters.
        /// </summary>
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NfcCollector_Search
    {
    
        /// <summary>
        /// Per-instance procedure name with default CT_Data. The class's Bind attribute excludes
        /// SysDataSP, so MVC model binding never sets it from request data.
        /// </summary>
        private string _SysDataSP = "CT_Data";

        public NfcCollector_Search() { }

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Starts the Search call with the user and session IDs, then appends one ' And t1.[Column]
        /// &gt;=' or '&lt;=' condition for each non-null bound. The _1 fields are inclusive lower
        /// bounds and the _2 fields inclusive upper bounds. Example: EntryID_1 = 10 alone adds '
        /// And t1.[EntryID] &gt;= ' plus valNull of "10". With every bound null, only the header is
        /// returned.
        /// </summary>
        public string Search()
        {
            // Date bounds are first formatted by Utils.ToDateString, while numeric bounds go to
            // valNull with true.
            return "'Execute " + this.SysDataSP + " @Cmd=''Search'', @UserEntryID=''"+ Utils.GetSessionValue(Sessions.UserEntryID,"-1") +"'', @SessionID=''"+ Utils.GetSessionValue(Sessions.SessionID,"-1") + (this.EntryID_1 == null ? "" : @" And t1.[EntryID] >= " + Utils.valNull(this.EntryID_1.ToString(),true)) + (this.EntryID_2 == null ? "" : @" And t1.[EntryID] <= " + Utils.valNull(this.EntryID_2.ToString(),true)) + (this.NfcCardFK_1 == null ? "" : @" And t1.[NfcCardFK] >= " + Utils.valNull(this.NfcCardFK_1.ToString(),true)) + (this.NfcCardFK_2 == null ? "" : @" And t1.[NfcCardFK] <= " + Utils.valNull(this.NfcCardFK_2.ToString(),true)) + (this.CollectionTypeFK_1 == null ? "" : @" And t1.[CollectionTypeFK] >= " + Utils.valNull(this.CollectionTypeFK_1.ToString(),true)) + (this.CollectionTypeFK_2 == null ? "" : @" And t1.[CollectionTypeFK] <= " + Utils.valNull(this.CollectionTypeFK_2.ToString(),true)) + (this.DateApproved_1 == null ? "" : @" And t1.[DateApproved] >= " + Utils.valNull(Utils.ToDateString(this.DateApproved_1))) + (this.DateApproved_2 == null ? "" : @" And t1.[DateApproved] <= " + Utils.valNull(Utils.ToDateString(this.DateApproved_2))) + (this.ApprovedBy_1 == null ? "" : @" And t1.[ApprovedBy] >= " + Utils.valNull(this.ApprovedBy_1.ToString(),true)) + (this.ApprovedBy_2 == null ? "" : @" And t1.[ApprovedBy] <= " + Utils.valNull(this.ApprovedBy_2.ToString(),true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ApprovedBy_1 { get; set; }
        public int? ApprovedBy_2 { get; set; }
        public int? CollectionTypeFK_1 { get; set; }
        public int? CollectionTypeFK_2 { get; set; }
        public DateTime? DateApproved_1 { get; set; }
        public DateTime? DateApproved_2 { get; set; }
        /// <summary>
        /// Lower and upper EntryID bounds; either may be set alone for a one-sided range.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? NfcCardFK_1 { get; set; }
        public int? NfcCardFK_2 { get; set; }
    }
}
