/*
 * Maps the tbPayEntitlement table to an entity and builds text for it: bracketed key=value strings
 * for display, URLs and a JSON-like form, plus EXEC statements for the stored procedure named in
 * SysDataSP. The list, row-navigation and search builders all read the user and session IDs from
 * session state, so they only give useful text inside a request whose session holds them.
 * SysDataSP must be assigned before any builder is called.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[Table("tbPayEntitlement", Schema="dbo")]
	public partial class PayEntitlement
	{
		/// <summary>
		/// ToStringUrlParameters treats values below 1 as unset and leaves this column out
		/// entirely.
		/// </summary>
		public int EntryID { get; set; }
		public string PayEntitlementName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		private static string _quotename = "[PayEntitlement]";
		public string _ModelName { get { return "PayEntitlement"; } }
		public string _TableName { get { return "[dbo].[tbPayEntitlement]"; } }
public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbPayEntitlement]"; }}

		public override string ToString()
		{
			// Collapses the "{[{" and "}]}" markers and drops "}]," from the bracketed form.
			// Parents are never included.
			return this.ToStringUrlParameters(withParents: false).Replace("{[{", "{").Replace("}]}", "}").Replace("}],", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// "=True" and "=False" are replaced before the bare "=". If the order were reversed,
			// "=True" would first become ":True" and never be lowercased.
			return this.ToStringUrlParameters(withParents: withParents)
					.Replace("{[{", "{")
					.Replace("}]}", "}")
					.Replace("=True", ":true")
					.Replace("=False", ":false")
					.Replace("=", ":");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			 // Each column becomes a "[{Name=value}]" segment, with "null" written for a null or
			 // empty value. For EntryID=5 and PayEntitlementName "A", the output starts
			 // "{[{EntryID=5}],[{PayEntitlementName=A}],[{CreatedBy=null}],". SysRowVersion closes
			 // the list without a trailing comma.
			 return "{"
					+ (this.EntryID < 1 ? "" : "[{EntryID=" + this.EntryID.ToString() + "}],") 
					+ (string.IsNullOrEmpty(this.PayEntitlementName) ? "[{PayEntitlementName=null}]," : "[{PayEntitlementName=" + this.PayEntitlementName + "}],")
					+ (!this.CreatedBy.HasValue ? "[{CreatedBy=null}]," : "[{CreatedBy=" + this.CreatedBy.ToString() + "}],")
					+ (!this.CreatedOn.HasValue ? "[{CreatedOn=null}]," : "[{CreatedOn=" + this.CreatedOn.ToString() + "}],")
					+ (!this.UpdatedBy.HasValue ? "[{UpdatedBy=null}]," : "[{UpdatedBy=" + this.UpdatedBy.ToString() + "}],")
					+ (!this.UpdatedOn.HasValue ? "[{UpdatedOn=null}]," : "[{UpdatedOn=" + this.UpdatedOn.ToString() + "}],")
					+ "[{IsDeleted=" + this.IsDeleted.ToString() + "}],"
					+ "[{SysRowVersion=" + this.SysRowVersion.ToString() + "}]"
					+ "}";
		}

		public string ToStringUrl()
		{
			// Removing every brace turns the example above into
			// "[EntryID=5],[PayEntitlementName=A],[CreatedBy=null],", ending with
			// "[SysRowVersion=0]".
			return this.ToStringUrlParameters(withParents: false).Replace("{", "").Replace("}", "").Replace("}],", "");
		}

		public virtual async System.Threading.Tasks.Task<ICollection<PayGradeEntitlement>> PayGradeEntitlementPayEntitlementFKs(string sqlFilter = "")
		{
			// Loads the tbPayGradeEntitlement rows whose PayEntitlementFK equals this row's
			// EntryID.
			return await DTO.PayGradeEntitlement("SELECT * FROM [dbo].[tbPayGradeEntitlement] WHERE PayEntitlementFK=" + this.EntryID) ;
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The session ID is quoted unless it is null, and search goes through valNull. The
			// paging numbers use the invariant culture, so pageNo 2 and pageSize 25 always produce
			// "@pageNo=2, @pageSize=25".
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Takes the same session and search parameters as ALL, but replaces the paging values
			// with @id, also formatted in the invariant culture.
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PayEntitlement_Search
	{
		/// <summary>
		/// Search sends only EntryID_1, EntryID_2 and PayEntitlementName_1.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string PayEntitlementName_1 { get; set; }
		public string PayEntitlementName_2 { get; set; }

		private string _quotename = "PayEntitlement_Search";

		public string Search()
		{
			// Each filter is appended only when it is set, so a search with no values yields just
			// the procedure name and the two session parameters. A null SysDataSP concatenates as
			// an empty string, leaving "EXEC " followed directly by the parameters.
			return 			"EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+	(!this.EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
				+	(!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
				+	(this.PayEntitlementName_1 == null ? "" : ", @PayEntitlementName_1=" + MyCode.Utils.valNull(this.PayEntitlementName_1));
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
