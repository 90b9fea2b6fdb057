/*
 * Holds one attachment-type row and builds the SQL text that reads such rows through a shared data
 * stored procedure. Every EXEC string starts with the procedure name from SysDataSP, the @SP table
 * key, and the session user and session id, each read with "1" as the fallback. The paging and
 * navigation builders then append their own parameters. ToString, ToStringJson and ToStringUrl are
 * all rewrites of the single string from ToStringUrlParameters.
 * VisitorFeedbackAttachmentType_Search builds a filtered EXEC from whichever of its filter
 * properties are set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	[Table("tbVisitorFeedbackAttachmentType", Schema = "dbo")]
	public partial class VisitorFeedbackAttachmentType {
		public VisitorFeedbackAttachmentType() { }

		public string _ModelName { get { return "VisitorFeedbackAttachmentType"; } }
		public string _TableName { get { return "tbVisitorFeedbackAttachmentType"; } }
		/// <summary>
		/// Ends in a space so a caller can append a WHERE or ORDER BY clause directly.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbVisitorFeedbackAttachmentType "; } }

		#region [ OverRidies ]

		public override string ToString() {
			// Removing '?' and ';' leaves the pairs run together, e.g.
			// "?EntryID=5;IsRequired=True;" becomes "EntryID=5IsRequired=True".
			return this.ToStringUrlParameters(false).Replace("&", "<br>").Replace("?", "").Replace(";", "")  ;
			}
		public string ToStringJson(Boolean withParents = true) {
			// '=' becomes '" : "' and ';' becomes '","', so "EntryID=5;" turns into 'EntryID" :
			// "5","'; no braces or leading quote are added here. This builder has no parent
			// sections, so withParents does not change the result.
			return this.ToStringUrlParameters(withParents).Replace("&", "<br>").Replace("?", "").Replace("=", "\" : \"").Replace(";", "\",\"").Replace("$2104", "\"");
			}
		public string ToStringUrlParameters(Boolean withParents = false) {
			
			// Each pair ends in ';'. An EntryID below 1, an empty name and unset nullable values
			// are left out, while IsRequired, IsDeleted and SysRowVersion are always written.
			return
				"?" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ";") +
				(String.IsNullOrEmpty(VehicleAttachmentTypeName) ? "" : "VehicleAttachmentTypeName=" + VehicleAttachmentTypeName + ";") +
				 "IsRequired=" + IsRequired.ToString() + ";" +
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ";") +
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ";") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ";") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ";") +
				"IsDeleted=" + IsDeleted.ToString() + ";" +
				"SysRowVersion=" + SysRowVersion.ToString() + ";" +
				"";
			}

		public string ToStringUrl() {
			return this.ToStringUrlParameters(false).Replace("?", "").Replace(";", "");
			}
			#endregion
		#region [ Objects / Children ]
		/// <summary>
		/// Inverse of the VisitorFeedbackAttachment.AttachmentType foreign key: the backing field,
		/// that column name, this row's EntryID and sqlFilter all go to DataHelper.ObjectListAsync.
		/// </summary>
		public virtual async Task<ICollection<VisitorFeedbackAttachment>> VisitorFeedbackAttachmentAttachmentTypes(String sqlFilter = "") {
			return await DataHelper.ObjectListAsync<VisitorFeedbackAttachment>(this.mVisitorFeedbackAttachmentAttachmentTypes, "AttachmentType", this.EntryID, sqlFilter);
			}
			#endregion
		#region [ Setter & Getters ]
		/// <summary>
		/// Static, so one value serves every instance. Setting it changes the procedure named by
		/// all later ALL and Row* calls, and only this class can read it.
		/// </summary>
		private static string _SysDataSP = "ErpDataService";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
			}

		public static string ALL(string search = "", Int32 pageNo = 1, Int32 pageSize = 25) {
			return 
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachmentType'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @PageNumber    = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				", @RowspPage     = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}

		public static string RowFirst(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachmentType'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'FirstOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

			}
		public static string RowLast(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachmentType'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'LastOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

			}
		public static string RowPrevious(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachmentType'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'PreviousOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		public static string RowNext(Int32 id, string search = "") {
			return
				"EXEC " + SysDataSP +
				" @SP = 'VisitorFeedbackAttachmentType'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				", @Search        = " + Utils.valNull(search) +
				", @Action        = 'NextOfPage'" +
				", @Rowid         = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		#endregion
			// Columns used by the class and its callers (DTO readers, searches) that no file declared.
			public int? CreatedBy { get; set; }
			public DateTime? CreatedOn { get; set; }
			/// <summary>
			/// Values below 1 count as unset in ToStringUrlParameters.
			/// </summary>
			public int EntryID { get; set; }
			public bool IsDeleted { get; set; }
			public bool IsRequired { get; set; }
			public long SysRowVersion { get; set; }
			public int? UpdatedBy { get; set; }
			public DateTime? UpdatedOn { get; set; }
			public string VehicleAttachmentTypeName { get; set; }
			/// <summary>
			/// Backing field passed to DataHelper.ObjectListAsync by the child collection method.
			/// </summary>
			private ICollection<VisitorFeedbackAttachment> mVisitorFeedbackAttachmentAttachmentTypes;
		}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VisitorFeedbackAttachmentType_Search {
		public VisitorFeedbackAttachmentType_Search() { }
		#region [ Setter & Getters ]
		/// <summary>
		/// Per instance, unlike the static one on the model. The class-level Bind attribute keeps
		/// MVC model binding from filling it from posted data.
		/// </summary>
		private String _SysDataSP = "ErpDataService";
		public String SysDataSP {
			private get { return this._SysDataSP; }
			set { this._SysDataSP = value; }
			}

		public String Search() {
			return
				"EXEC " + this.SysDataSP +
				" @SP = 'VisitorFeedbackAttachmentType'" +
				", @UserEntryID   = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @SessionID     = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
				(!this.EntryID_1.HasValue ? "" : ", @EntryID_1          = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
				(!this.EntryID_2.HasValue ? "" : ", @EntryID_2          = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
				(!Utils.Equals(this.VehicleAttachmentTypeName_1, null) ? ", @VehicleAttachmentTypeName_1 = " + Utils.valNull(this.VehicleAttachmentTypeName_1, false) : "") +
				(!this.IsRequired_1.HasValue ? "" : ", @IsRequired_1               = " + Utils.valNull(this.IsRequired_1.ToString(), true)) +
				"";
			}
		#endregion
			// Columns used by the class and its callers (DTO readers, searches) that no file declared.
			public int? EntryID_1 { get; set; }
			public int? EntryID_2 { get; set; }
			public bool? IsRequired_1 { get; set; }
			public string VehicleAttachmentTypeName_1 { get; set; }
		}
	}
