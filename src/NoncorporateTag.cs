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
    [Table("tbNoncorporateTag", Schema = "dbo")]
    public partial class NoncorporateTag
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
        private int _NoncorporateTypeFK;

		/// <summary>
		/// Date Achieved
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateAchieved;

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
		public string _ModelName { get { return "NoncorporateTag"; } }
		public string _TableName { get { return "tbNoncorporateTag"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbNoncorporateTag"; } }
		public override string ToString() { return ToStringUrlParameters(false).Replace("&&", "&").Replace("?&", "?").Replace("<NULL>", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&&", "&").Replace("?&", "?").Replace("<NULL>", "").Replace("\"", "\\\"").Replace("\t", " ").Replace("\r\n", "\\n"); }
        public string ToStringUrlParameters(bool withParents = false) {
            return ""
                + "" //Avoid 0 length
                + "&EntryID=" + (EntryID < 1 ? "<NULL>" : (EntryID.ToString() + ""))
                + (NoncorporateFK < 1 ? "" : withParents ? ("&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "") : ("&NoncorporateFK=" + NoncorporateFK.ToString() + ""))
                + (NoncorporateTypeFK < 1 ? "" : withParents ? ("&NoncorporateTypeFK=" + NoncorporateTypeNoncorporateTypeFK.ToStringUrlParameters(withParents) + "") : ("&NoncorporateTypeFK=" + NoncorporateTypeFK.ToString() + ""))
                + "&DateAchieved=" + (DateAchieved == null ? "<NULL>" : (DateAchieved.ToString() + ""))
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
		[InverseProperty("NoncorporateTagNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK
        {
			get 
			{
                return (NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault()));
			}
		}
		#endregion  //NoncorporateNoncorporateFK


		#region NoncorporateTypeNoncorporateTypeFK

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		private NoncorporateType _NoncorporateTypeNoncorporateTypeFK;

		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[ForeignKey("NoncorporateTypeFK")]
		[InverseProperty("NoncorporateTagNoncorporateTypeFKs")]
		public virtual NoncorporateType NoncorporateTypeNoncorporateTypeFK
        {
			get 
			{
                return (NoncorporateTypeFK < 1 ? null : _NoncorporateTypeNoncorporateTypeFK ?? (_NoncorporateTypeNoncorporateTypeFK = DTO.NoncorporateType_X("SELECT * FROM tbNoncorporateType WHERE EntryID=" + NoncorporateTypeFK).FirstOrDefault()));
			}
		}
		#endregion  //NoncorporateTypeNoncorporateTypeFK
		#endregion  //links

		#region statics

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "SELECT * FROM " + SysDataSP + "NoncorporateTag_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + pageNo.ToString(CultureInfo.InvariantCulture) + ",\r\n" + pageSize.ToString(CultureInfo.InvariantCulture) + ")"); }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTag_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture) + ")"); }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowLast(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTag_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture) + ")"); }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowPrevious(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTag_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture) + ")"); }

		/// <summary>
		/// Create a string for an SQL table value function (TVF) call
		/// </summary>
		public static string RowNext(int id, string search = "") { return "SELECT * FROM " + SysDataSP + "NoncorporateTag_ALL(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ",\r\n" + (Utils.valNull(search) + ",\r\n" + id.ToString(CultureInfo.InvariantCulture) + ")"); }
		#endregion  //statics
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime? DateAchieved { get { return _DateAchieved; } set { _DateAchieved = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
		public int NoncorporateTypeFK { get { return _NoncorporateTypeFK; } set { _NoncorporateTypeFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NoncorporateTag_Search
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
		/// Date Achieved
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateAchieved_1; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateFK_2; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateTypeFK_1; 
		/// <summary>
		/// FK (ForeignKey) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NoncorporateTypeFK_2; 
		/// <summary>
		/// Date Achieved
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateAchieved_2; 
		private string _ = ""; 
		public NoncorporateTag_Search() { }
		public string Search()
		{
			return "SELECT * FROM " + SysDataSP + "NoncorporateTag_X(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",\r\n" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
				",\r\n" + Utils.valNull(EntryID_1 == null ? "" : EntryID_1.ToString(), true) +
				",\r\n" + Utils.valNull(EntryID_2 == null ? "" : EntryID_2.ToString(), true) +
				",\r\n" + Utils.valNull(NoncorporateFK_1 == null ? "" : NoncorporateFK_1.ToString(), true) +
				",\r\n" + Utils.valNull(NoncorporateFK_2 == null ? "" : NoncorporateFK_2.ToString(), true) +
				",\r\n" + Utils.valNull(NoncorporateTypeFK_1 == null ? "" : NoncorporateTypeFK_1.ToString(), true) +
				",\r\n" + Utils.valNull(NoncorporateTypeFK_2 == null ? "" : NoncorporateTypeFK_2.ToString(), true) +
				",\r\n" + Utils.valNull(Utils.ToDateString(DateAchieved_1)) +
				",\r\n" + Utils.valNull(Utils.ToDateString(DateAchieved_2)) + ")";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime? DateAchieved_1 { get { return _DateAchieved_1; } set { _DateAchieved_1 = value; } }
		public DateTime? DateAchieved_2 { get { return _DateAchieved_2; } set { _DateAchieved_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public int? NoncorporateFK_1 { get { return _NoncorporateFK_1; } set { _NoncorporateFK_1 = value; } }
		public int? NoncorporateFK_2 { get { return _NoncorporateFK_2; } set { _NoncorporateFK_2 = value; } }
		public int? NoncorporateTypeFK_1 { get { return _NoncorporateTypeFK_1; } set { _NoncorporateTypeFK_1 = value; } }
		public int? NoncorporateTypeFK_2 { get { return _NoncorporateTypeFK_2; } set { _NoncorporateTypeFK_2 = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
