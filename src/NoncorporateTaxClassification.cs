using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateTaxClassification", Schema = "dbo")]
    public partial class NoncorporateTaxClassification
    {
        //Columns
		/// <summary>
		/// Row ID
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _NoncorporateFK;

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxClassificationFK;

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxAuthorityFK;

		/// <summary>
		/// Record creation user
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

		/// <summary>
		/// Record creation date and time
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

		/// <summary>
		/// Record last updation user
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

		/// <summary>
		/// Record last updation date and time
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

		/// <summary>
		/// Is deleted
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

		/// <summary>
		/// Record version number
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

		/// <summary>
		/// Sys Ref
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

		//Info
		private static string _ = "";
		public string _ModelName { get { return "NoncorporateTaxClassification"; } }
		public string _TableName { get { return "tbNoncorporateTaxClassification"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbNoncorporateTaxClassification"; } }
		public override string ToString() { return ToStringUrlParameters(false).Replace("&&", "&").Replace("?&", "?").Replace("<NULL>", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&&", "&").Replace("?&", "?").Replace("<NULL>", "").Replace("\"", "\\\"").Replace("\t", " ").Replace("\r\n", "\\n"); }
        public string ToStringUrlParameters(bool withParents = false) {
            return ""
                + "" //Avoid 0 length
                + "&EntryID=" + (EntryID < 1 ? "<NULL>" : (EntryID.ToString() + ""))
                + (NoncorporateFK < 1 ? "" : withParents ? ("&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "") : ("&NoncorporateFK=" + NoncorporateFK.ToString() + ""))
                + (TaxClassificationFK < 1 ? "" : withParents ? ("&TaxClassificationFK=" + TaxClassificationTaxClassificationFK.ToStringUrlParameters(withParents) + "") : ("&TaxClassificationFK=" + TaxClassificationFK.ToString() + ""))
                + (TaxAuthorityFK < 1 ? "" : withParents ? ("&TaxAuthorityFK=" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "") : ("&TaxAuthorityFK=" + TaxAuthorityFK.ToString() + ""))
                + "&CreatedBy=" + (CreatedBy == null ? "<NULL>" : (CreatedBy.ToString() + ""))
                + "&CreatedOn=" + (CreatedOn == null ? "<NULL>" : (CreatedOn.ToString() + ""))
                + "&UpdatedBy=" + (UpdatedBy == null ? "<NULL>" : (UpdatedBy.ToString() + ""))
                + "&UpdatedOn=" + (UpdatedOn == null ? "<NULL>" : (UpdatedOn.ToString() + ""))
                + "&IsDeleted=" + (IsDeleted + "")
                + "&SysRowVersion=" + (SysRowVersion + "")
                + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "<NULL>" : (SysRef + ""))
                + "";
        }
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("&", "").Replace("?", "").Replace("<NULL>", ""); }
		#region links

		#region NoncorporateNoncorporateFK

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		private Noncorporate _NoncorporateNoncorporateFK;

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("NoncorporateTaxClassificationNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK
        {
			get 
			{
                return (NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault()));
			}
		}
		#endregion  //NoncorporateNoncorporateFK


		#region TaxClassificationTaxClassificationFK

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		private TaxClassification _TaxClassificationTaxClassificationFK;

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[ForeignKey("TaxClassificationFK")]
		[InverseProperty("NoncorporateTaxClassificationTaxClassificationFKs")]
		public virtual TaxClassification TaxClassificationTaxClassificationFK
        {
			get 
			{
                return (TaxClassificationFK < 1 ? null : _TaxClassificationTaxClassificationFK ?? (_TaxClassificationTaxClassificationFK = DTO.TaxClassification_X("SELECT * FROM tbTaxClassification WHERE EntryID=" + TaxClassificationFK).FirstOrDefault()));
			}
		}
		#endregion  //TaxClassificationTaxClassificationFK


		#region TaxAuthorityTaxAuthorityFK

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		private TaxAuthority _TaxAuthorityTaxAuthorityFK;

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[ForeignKey("TaxAuthorityFK")]
		[InverseProperty("NoncorporateTaxClassificationTaxAuthorityFKs")]
		public virtual TaxAuthority TaxAuthorityTaxAuthorityFK
        {
			get 
			{
                return (TaxAuthorityFK < 1 ? null : _TaxAuthorityTaxAuthorityFK ?? (_TaxAuthorityTaxAuthorityFK = DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE EntryID=" + TaxAuthorityFK).FirstOrDefault()));
			}
		}
		#endregion  //TaxAuthorityTaxAuthorityFK
		#endregion  //links

		#region statics

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "SELECT * FROM " + SysDataSP + "NoncorporateTaxClassification_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + pageNo.ToString(CultureInfo.InvariantCulture) + ",\r\n" + pageSize.ToString(CultureInfo.InvariantCulture)) + ")"; }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTaxClassification_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture)) + ")"; }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowLast(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTaxClassification_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture)) + ")"; }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowPrevious(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTaxClassification_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture)) + ")"; }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowNext(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTaxClassification_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture)) + ")"; }
		#endregion  //statics
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int TaxAuthorityFK { get { return _TaxAuthorityFK; } set { _TaxAuthorityFK = value; } }
		public int TaxClassificationFK { get { return _TaxClassificationFK; } set { _TaxClassificationFK = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	
	public partial class NoncorporateTaxClassification_Search
	{
        //Parameters
		/// <summary>
		/// Row ID
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1; 
		/// <summary>
		/// Row ID
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK_1; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK_2; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxClassificationFK_1; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxClassificationFK_2; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxAuthorityFK_1; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxAuthorityFK_2; 
		private string _ = ""; 
		public NoncorporateTaxClassification_Search() { }
		#if REPEAT // built in NoncorporateTaxClassification_Search.cs
		public string Search()
		{
			return "SELECT * FROM " + SysDataSP + "NoncorporateTaxClassification_X(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
				(EntryID_1 != null ? ",\r\n" + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2 == null ? "" : ",\r\n" + Utils.valNull(EntryID_2.ToString(), true)) +
				(NoncorporateFK_1 == null ? "" : ",\r\n" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
				(NoncorporateFK_2 == null ? "" : ",\r\n" + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
				(TaxClassificationFK_1 == null ? "" : ",\r\n" + Utils.valNull(TaxClassificationFK_1.ToString(), true)) +
				(TaxClassificationFK_2 == null ? "" : ",\r\n" + Utils.valNull(TaxClassificationFK_2.ToString(), true)) +
				(TaxAuthorityFK_1 == null ? "" : ",\r\n" + Utils.valNull(TaxAuthorityFK_1.ToString(), true)) +
				(TaxAuthorityFK_2 == null ? "" : ",\r\n" + Utils.valNull(TaxAuthorityFK_2.ToString(), true));
		}
		#endif
	}
}
