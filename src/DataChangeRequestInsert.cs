using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// DataChangeRequestInsert
    /// </summary>
    [Table("tbDataChangeRequestInsert", Schema = "dbo")]
    public partial class DataChangeRequestInsert
    {
        
        public DataChangeRequestInsert() { }
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID = default(int);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int objectsFK = default(int);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int eid = default(int);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? reviewedBy = default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? reviewedOn = default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? approvedBy = default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? approvedOn = default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy = default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn = default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy = default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn = default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted = default(bool);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion = default(long);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String sysRef = default(String);

        public string _ModelName { get { return "DataChangeRequestInsert"; } }
        public string _TableName { get { return "tbDataChangeRequestInsert"; } }
        public string _SelectSQL { get { return "select * from tbDataChangeRequestInsert"; } }
        private static String sysDataSP = "sysDataSP";
        
        public static String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        /// <summary>
        /// Object to SQL Execute Parameters (ModelName=X&TableName=X&...)
        /// </summary>        
        public override String ToString()
        {
            return ToStringUrlParameters()
                .Replace("?", "&")
                .Replace("=True", "=1")
                .Replace("'", "")
            ;
        }

        /// <summary>
        /// Object to Json Execute Parameters (ModelName=X&TableName=X&...)
        /// </summary>        
        public String ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "&")
                .Replace("=True", "=1")
                .Replace("=False", "=0")
                .Replace(":=", ":")
                .Replace("&Parameters[0]", "")
            ;
        }

        /// <summary>
        /// Object to Url Parameters (?ModelName=X&TableName=X&...)
        /// </summary>        
        public String ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + "ModelName=DataChangeRequestInsert"
                + "&TableName=tbDataChangeRequestInsert"
                + ("&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : ""))
                + (ObjectsFK < 1 ? "" : (!withParents ? "&ObjectsFK=" + ObjectsFK.ToString() + "" : "&ObjectsFK=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "&X=X"))
                + ("&Eid=" + (Eid < 1 ? "0" : Eid.ToString() + ""))
                + (!ReviewedBy.HasValue ? "" : (!withParents ? "&ReviewedBy=" + ReviewedBy.ToString() + "" : "&ReviewedBy=" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "&X=X"))
                + ("&ReviewedOn=" + (!ReviewedOn.HasValue ? "null" : ("'" + ReviewedOn.ToString() + "'")))
                + (!ApprovedBy.HasValue ? "" : (!withParents ? "&ApprovedBy=" + ApprovedBy.ToString() + "" : "&ApprovedBy=" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "&X=X"))
                + ("&ApprovedOn=" + (!ApprovedOn.HasValue ? "null" : ("'" + ApprovedOn.ToString() + "'")))
                + ("&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()))
                + ("&CreatedOn=" + (!CreatedOn.HasValue ? "null" : ("'" + CreatedOn.ToString() + "'")))
                + ("&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()))
                + ("&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : ("'" + UpdatedOn.ToString() + "'")))
                + ("&IsDeleted=" + IsDeleted)
                + ("&SysRowVersion=" + SysRowVersion)
                + ("&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "''" : ("'" + SysRef + "'")))
                + "&Parameters[0]="
            ;
        }

        /// <summary>
        /// Object to Url Parameters (ModelName=X&TableName=X&...)
        /// </summary>        
        public String ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&Parameters[0]=", "")
                .Replace("'", "")
            ;
        }
        
        
        [InverseProperty("DataChangeRequestInsertObjectsFKs")]
        [ForeignKey(nameof(ObjectsFK))]
        public virtual Objects ObjectsObjectsFK
        {
            get
            {
                return (ObjectsFK >= 1 ? objectsObjectsFK ?? (objectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault()) : null);
            }
        }
        private Objects objectsObjectsFK;
        
        /// <summary>
        /// ReviewedBy is Noncorporate
        /// </summary>        
        [InverseProperty("DataChangeRequestInsertReviewedBys")]
        [ForeignKey(nameof(ReviewedBy))]
        public virtual Noncorporate NoncorporateReviewedBy
        {
            get
            {
                return (ReviewedBy.HasValue ? noncorporateReviewedBy ?? (noncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReviewedBy.ToString()).FirstOrDefault()) : null);
            }
        }
        private Noncorporate noncorporateReviewedBy;
        
        /// <summary>
        /// ApprovedBy is Noncorporate
        /// </summary>        
        [InverseProperty("DataChangeRequestInsertApprovedBys")]
        [ForeignKey(nameof(ApprovedBy))]
        public virtual Noncorporate NoncorporateApprovedBy
        {
            get
            {
                return (ApprovedBy.HasValue ? noncorporateApprovedBy ?? (noncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ApprovedBy.ToString()).FirstOrDefault()) : null);
            }
        }
        private Noncorporate noncorporateApprovedBy;

        private static String SearchLiteral(String search)
        {
            String value = search;
            return value == null ? value : value.Replace("'", "''");
        }

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "select * from " + SysDataSP
                + "  null"
                + ", " +
                Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SearchLiteral(search) + "'"
                + ", " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", " + pageSize.ToString(CultureInfo.InvariantCulture)
				+ "";
        }

        public static String RowFirst(int id, String search = "")
        {
            return "select * from " + SysDataSP
                + "  null"
                + ", " +
                Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SearchLiteral(search) + "'"
                + ", 1, " + id.ToString(CultureInfo.InvariantCulture)
				+ "";
        }
        
        public static String RowLast(int id, String search = "")
        {
            return "select * from " + SysDataSP
                + "  null"
                + ", " +
                Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SearchLiteral(search) + "'"
                + ", 1, 0, " + id.ToString(CultureInfo.InvariantCulture)
				+ "";
        }
        
        public static String RowPrevious(int id, String search = "")
        {
            return "select * from " + SysDataSP
                + "  null"
                + ", " +
                Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SearchLiteral(search) + "'"
                + ", 1, 0, 0, " + id.ToString(CultureInfo.InvariantCulture)
				+ "";
        }
        
        public static String RowNext(int id, String search = "")
        {
            return "select * from " + SysDataSP
                + "  null"
                + ", " +
                Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", '" + SearchLiteral(search) + "'"
                + ", 1, 0, 0, 0, " + id.ToString(CultureInfo.InvariantCulture)
				+ "";
        }
        public int? ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Eid { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Message { get; set; }
        public int ObjectsFK { get; set; }
        public int? ReviewedBy { get; set; }
        public DateTime? ReviewedOn { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DataChangeRequestInsert_Search
    {
        
        #if REPEAT // built in DataChangeRequestInsert_Search.cs
        public DataChangeRequestInsert_Search() { }
        #endif
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_1= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_2= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? objectsFK_1= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? objectsFK_2= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? eid_1= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? eid_2= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? reviewedBy_1= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? reviewedBy_2= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? reviewedOn_1= default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? reviewedOn_2= default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? approvedBy_1= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? approvedBy_2= default(int?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? approvedOn_1= default(DateTime?);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? approvedOn_2= default(DateTime?);
        private String sysDataSP = "sysDataSP";
        
        public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        
        /// <summary>
        /// Object to Search SQL Parameters
        /// </summary>        
        #if REPEAT // built in DataChangeRequestInsert_Search.cs
        public String Search()
        {
            return "select * from " + SysDataSP
                + "  null"
                + ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (!EntryID_1.HasValue ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true))
                + (!ObjectsFK_1.HasValue ? "" : ", " + Utils.valNull(ObjectsFK_1.ToString(), true))
                + (!ObjectsFK_2.HasValue ? "" : ", " + Utils.valNull(ObjectsFK_2.ToString(), true))
                + (!Eid_1.HasValue ? "" : ", " + Utils.valNull(Eid_1.ToString(), true))
                + (!Eid_2.HasValue ? "" : ", " + Utils.valNull(Eid_2.ToString(), true))
                + (!ReviewedBy_1.HasValue ? "" : ", " + Utils.valNull(ReviewedBy_1.ToString(), true))
                + (!ReviewedBy_2.HasValue ? "" : ", " + Utils.valNull(ReviewedBy_2.ToString(), true))
                + (!ReviewedOn_1.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(ReviewedOn_1)))
                + (!ReviewedOn_2.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(ReviewedOn_2)))
                + (!ApprovedBy_1.HasValue ? "" : ", " + Utils.valNull(ApprovedBy_1.ToString(), true))
                + (!ApprovedBy_2.HasValue ? "" : ", " + Utils.valNull(ApprovedBy_2.ToString(), true))
                + (!ApprovedOn_1.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(ApprovedOn_1)))
                + (!ApprovedOn_2.HasValue ? "" : ", " + Utils.valNull(Utils.ToDateString(ApprovedOn_2)))
            ;
        }
        #endif
    }
}
