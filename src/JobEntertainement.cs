/*
 * Maps one row of table tbJobEntertainement and turns it into text and SQL query strings.
 * Serialization starts in ToStringUrlParameters, and ToString, ToStringJson and ToStringUrl
 * reshape its output. Each parent property (Job, Noncorporate, Currency, the cost-allocation Job)
 * loads its row on first read through a DTO query and keeps it in a private field. The static
 * methods only build SQL text for calls into the SysDataSP schema. Each call passes the user and
 * session IDs read from the session.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models {
    [Table("tbJobEntertainement", Schema = "dbo")]
    public class JobEntertainement {
        public JobEntertainement() {
        }
        public string _ModelName {
            get {
                return "JobEntertainement";
            }
        }
        public string _TableName {
            get {
                return "tbJobEntertainement";
            }
        }
        public string _SelectSQL {
            get {
                return "Select * from tbJobEntertainement";
            }
        }
        /// <summary>
        /// Turns each "&amp;" into ", " and drops the tab markers, so EntryID=5, JobFK=3 gives ",
        /// EntryID=5, JobFK=3, Amount=...". The result keeps a leading ", ".
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("&", ", ").Replace("\n", " ").Replace("\t", "");
        }
        /// <summary>
        /// Parents are included by default here, so reading this can query the database for each
        /// linked row. Quotes become HTML entities only after "&amp;" has been replaced; done the
        /// other way round, the entities' own "&amp;" would turn into ", ".
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("\n", " ").Replace("\r", "").Replace("\"", "&#34;").Replace("'", "&#39;");
        }
        /// <summary>
        /// Each field is written as "&amp;Name=value" with a tab after each non-empty value, and
        /// the callers use the tab as a marker to remove or replace. With withParents set, a key
        /// field's value is the parent's own parameter string, built recursively, which can load
        /// that parent from the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            string htp = "";
            // An EntryID below 1 is written as "&EntryID=" with no value, so a new, unsaved row
            // still lists the key.
            htp += "&EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "\t" : "");
            // A JobFK below 1 drops the whole segment, name included, unlike the Amount or
            // Reference fields, which keep their name with an empty value.
            htp += (JobFK < 1 ? "" : withParents ? "&JobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "\t" : "&JobFK=" + JobFK.ToString() + "\t");
            htp += (NoncorporateFK < 1 ? "" : withParents ? "&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "\t" : "&NoncorporateFK=" + NoncorporateFK.ToString() + "\t");
            // An Amount of exactly 0 prints as an empty value, so zero and a missing value look
            // the same.
            htp += "&Amount=" + (Amount == 0 ? "" : Amount.ToString() + "\t");
            htp += ((CurrencyFK == null) ? "" : withParents ? "&CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "\t" : "&CurrencyFK=" + CurrencyFK.ToString() + "\t");
            // TransDate is not nullable, so it is always written, using the current culture's date
            // format.
            htp += "&TransDate=";
            htp += TransDate.ToString();
            htp += "\t";
            htp += "&Reference=" + (string.IsNullOrEmpty(Reference) ? "" : Reference + "\t");
            htp += "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "\t");
            htp += "&CreatedBy=" + ((CreatedBy == null) ? "" : CreatedBy.ToString() + "\t");
            htp += "&CreatedOn=" + ((CreatedOn == null) ? "" : CreatedOn.ToString() + "\t");
            htp += "&UpdatedBy=" + ((UpdatedBy == null) ? "" : UpdatedBy.ToString() + "\t");
            htp += "&UpdatedOn=" + ((UpdatedOn == null) ? "" : UpdatedOn.ToString() + "\t");
            // IsDeleted prints as True or False with no tab after it.
            htp += "&IsDeleted=";
            htp += IsDeleted;
            htp += "&SysRowVersion=";
            htp += SysRowVersion.ToString();
            htp += "\t";
            htp += "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "\t");
            htp += ((CostAllocation == null) ? "" : withParents ? "&CostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "\t" : "&CostAllocation=" + CostAllocation.ToString() + "\t");
            htp += "&ItemCount=" + ((ItemCount == null) ? "" : ItemCount.ToString() + "\t");
            // The string always ends with an empty "&PlantFK=" segment, because this class has no
            // such field.
            htp += "&PlantFK=";
            return htp;
        }
        /// <summary>
        /// Strips every "&amp;" and tab, so the name=value pairs run together with no separator.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("&", "").Replace("&PlantFK=", "").Replace("\t", "");
        }
        /// <summary>
        /// The key is an identity column that the database fills on insert.
        /// </summary>
        [Column("EntryID")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID {
            get;
            set;
        }
        [Column("JobFK", TypeName="int")]
        public int JobFK {
            get;
            set;
        }
        [ForeignKey("JobFK")]
        [InverseProperty("JobEntertainementJobFKs")]
        public virtual Job JobJobFK {
            get {
                // Loads the parent only for a key of 1 or more, then caches it. If the query finds
                // no row, the field stays null and every read queries again. Once loaded, the
                // cached Job is returned even if JobFK is changed later.
                if (JobFK >= 1) {
                    return _JobJobFK != null ? _JobJobFK : _JobJobFK = DTO.Job_X("Select * From tbJob Where EntryID=" + JobFK.ToString()).FirstOrDefault();
                }
                return null;
            }
        }
        [Column("NoncorporateFK", TypeName="int")]
        public int NoncorporateFK {
            get;
            set;
        }
        [ForeignKey("NoncorporateFK")]
        [InverseProperty("JobEntertainementNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK {
            get {
                if (NoncorporateFK >= 1) {
                    return _NoncorporateNoncorporateFK != null ? _NoncorporateNoncorporateFK : _NoncorporateNoncorporateFK = DTO.Noncorporate_X("Select * From tbreNoncorporate Where EntryID=" + NoncorporateFK.ToString()).FirstOrDefault();
                }
                return null;
            }
        }
        [Column("Amount", TypeName="decimal")]
        public decimal Amount {
            get;
            set;
        }
        [Column("CurrencyFK", TypeName="int")]
        public int? CurrencyFK {
            get;
            set;
        }
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobEntertainementCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK {
            get {
                // The same lazy cache as JobJobFK, guarded by a null check instead of a range
                // check, because CurrencyFK is nullable.
                if (CurrencyFK != null) {
                    return _CurrencyCurrencyFK != null ? _CurrencyCurrencyFK : _CurrencyCurrencyFK = DTO.Currency_X("Select * From tbCurrency Where EntryID=" + CurrencyFK.ToString()).FirstOrDefault();
                }
                return null;
            }
        }
        [Column("TransDate", TypeName="datetime")]
        public System.DateTime TransDate {
            get;
            set;
        }
        [Column("Reference", TypeName="nvarchar(20)")]
        public string Reference {
            get;
            set;
        }
        [Column("Notes", TypeName="nvarchar(200)")]
        public string Notes {
            get;
            set;
        }
        [Column("CreatedBy", TypeName="int")]
        public int? CreatedBy {
            get;
            set;
        }
        [Column("CreatedOn", TypeName="datetime")]
        public System.DateTime? CreatedOn {
            get;
            set;
        }
        [Column("UpdatedBy", TypeName="int")]
        public int? UpdatedBy {
            get;
            set;
        }
        [Column("UpdatedOn", TypeName="datetime")]
        public System.DateTime? UpdatedOn {
            get;
            set;
        }
        [Column("IsDeleted", TypeName="bit")]
        public bool IsDeleted {
            get;
            set;
        }
        [Column("SysRowVersion", TypeName="bigint")]
        [Timestamp]
        public long SysRowVersion {
            get;
            set;
        }
        [Column("SysRef", TypeName="nvarchar(50)")]
        public string SysRef {
            get;
            set;
        }
        [Column("CostAllocation", TypeName="int")]
        public int? CostAllocation {
            get;
            set;
        }
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobEntertainementCostAllocations")]
        public virtual Job JobCostAllocation {
            get {
                if (CostAllocation != null) {
                    // CostAllocation points to a second Job row and has its own cache, separate
                    // from _JobJobFK, even when both keys are the same.
                    return _JobCostAllocation != null ? _JobCostAllocation : _JobCostAllocation = DTO.Job_X("Select * From tbJob Where EntryID=" + CostAllocation.ToString()).FirstOrDefault();
                }
                return null;
            }
        }
        [Column("ItemCount", TypeName="int")]
        public int? ItemCount {
            get;
            set;
        }
        /// <summary>
        /// These backing fields are written only by the navigation getters. Nothing here resets
        /// them.
        /// </summary>
        private Job _JobJobFK;
        private Noncorporate _NoncorporateNoncorporateFK;
        private Currency _CurrencyCurrencyFK;
        private Job _JobCostAllocation;
        /// <summary>
        /// The value is static, so setting SysDataSP changes the schema prefix for every later ALL
        /// and Row* call in the process. The getter is private, so other code can set it but not
        /// read it.
        /// </summary>
        private static string _SysDataSP = "ErpDb.SysData";
        public static string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            string ex = "";
            ex = "Select * From " + SysDataSP + ".GetAllRows(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "', @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return ex;
        }
        public static string RowFirst(int id, string search = "") {
            string ex = "";
            ex = "Select * From " + SysDataSP + ".GetFirstID(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "', @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return ex;
        }
        public static string RowLast(int id, string search = "") {
            string ex = "";
            ex = "Select * From " + SysDataSP + ".GetLastID(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "', @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return ex;
        }
        public static string RowPrevious(int id, string search = "") {
            string ex = "";
            ex = "Select * From " + SysDataSP + ".GetPreviousID(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "', @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return ex;
        }
        public static string RowNext(int id, string search = "") {
            string ex = "";
            ex = "Select * From " + SysDataSP + ".GetNextID(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', '" + "', @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
            return ex;
        }
    }
}
