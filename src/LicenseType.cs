/*
 * Maps a license-type record to the dbo.tbLicenseType table and renders its fields as an
 * "&name=value&" string, from which the plain-text, JSON-like and URL forms are made by character
 * replacement. It loads the linked JobTradingLicensePermits rows by foreign key through DTO. Its
 * static methods build "Exec" command strings for a stored procedure whose name is held in a
 * settable static field, passing the session user id and session id first. A companion search
 * class builds a similar command from optional bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
		[System.ComponentModel.DataAnnotations.Schema.Table("tbLicenseType", Schema = "dbo")]

	public class LicenseType
	{
		public LicenseType(){}
		public int EntryID { get; set; }
		public string LicenseTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string _ModelName { get { return "LicenseType"; } }
		public string _TableName { get { return "tbLicenseType"; } }
		public string _SelectSQL { get { return $"Select {this._TableName}.* From {this._TableName}"; } }
		public override string ToString() {
			// Removing every "&" leaves the pairs run together, so EntryID 5 gives
			// "EntryID=5LicenseTypeName=..." with no separator.
			return this.ToStringUrlParameters().Replace("\r", "").Replace("|", "\r").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			// "&EntryID=5&" becomes "\",\"EntryID\":\"5\",\"", so each pair turns into quoted key
			// and value joined by commas; no outer braces are added here.
			return this.ToStringUrlParameters(withParents).Replace("\r", "").Replace("|", "\r").Replace("&", "\",\"").Replace("=", "\":\"").Replace("{", "{\"");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			// Every pair is wrapped in "&", so the result starts and ends with "&". An EntryID
			// below 1 and null nullable fields render as empty values. IsDeleted renders as "True"
			// or "False", and dates use the current culture's default format.
			return "&" + "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID + "") +
				"&" + "LicenseTypeName=" + (string.IsNullOrEmpty(this.LicenseTypeName) ? "" : this.LicenseTypeName) +
				"&" + "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy + "") +
				"&" + "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn + "") +
				"&" + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy + "") +
				"&" + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn + "") +
				"&" + "IsDeleted=" + this.IsDeleted +
				"&" + "SysRowVersion=" + this.SysRowVersion +
				"&";
		}
		public string ToStringUrl() {
			// Drops all "&" and "|" and any "SysRef" text from the parameter string.
			return this.ToStringUrlParameters().Replace("&", "").Replace("SysRef", "").Replace("|", "");
		}		
			
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<JobTradingLicensePermits>> JobTradingLicensePermitsLicenseTypeFKs(String sqlFilter = "") {

			// A non-empty filter is added in parentheses after "and", so filter "IsDeleted=0" with
			// EntryID 7 gives "... where LicenseTypeFK=7 and (IsDeleted=0)". An empty filter
			// returns every row for this EntryID.
			String sqlCommand = $"Select * from tbJobTradingLicensePermits where LicenseTypeFK={(this.EntryID)}" + (sqlFilter == "" ? "" : " and (" + sqlFilter + ")");
			ICollection<JobTradingLicensePermits> list = await DTO.JobTradingLicensePermits(sqlCommand);
			return list;
		}


		#region Display
			/// <summary>
			/// Static, so a value set through SysDataSP changes the commands built afterwards by
			/// all of these methods.
			/// </summary>
			private static String _SysDataSP = "dbo.SysData";
			public static String SysDataSP { private get { return LicenseType._SysDataSP; } set { LicenseType._SysDataSP = value; } }
		#endregion
		#region
			public static String ALL(string search = "", int pageNo = 1, int pageSize = 25) {
				// Arguments run in this order: user id, quoted session id, the action name, fixed
				// placeholder values, search, then page number and page size in invariant culture.
				return "Exec " + LicenseType.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "LicenseType_ALL" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);				
			}
			/// <summary>
			/// The four row methods share one layout and differ only in the action name; each fixes
			/// page 1 with size "00001" and appends the id.
			/// </summary>
			public static String RowFirst(int id, string search = "") {
				return "Exec " + LicenseType.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "LicenseType_First" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			public static String RowLast(int id, string search = "") {
				return "Exec " + LicenseType.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "LicenseType_Last" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			public static String RowPrevious(int id, string search = "") {
				return "Exec " + LicenseType.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "LicenseType_Previous" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			public static String RowNext(int id, string search = "") {
				return "Exec " + LicenseType.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "LicenseType_Next" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		#endregion
	}
	/// <summary>
	/// Keeps MVC model binding from setting the procedure name from request data.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class LicenseType_Search
	{
		public LicenseType_Search(){}	
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public String LicenseTypeName_1 { get; set; }
		public String LicenseTypeName_2 { get; set; }

		/// <summary>
		/// An instance field here, so unlike LicenseType each search object carries its own
		/// procedure name.
		/// </summary>
		private string _SysDataSP = "dbo.SysData";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public String Search()
		{
			// Each bound that is set adds a blank, an operator and a value: EntryID_1 goes with "
			// < ", EntryID_2 with " > ", LicenseTypeName_1 with " LIKE ". Unset bounds add
			// nothing, so with only EntryID_2 = 10 the command ends with ",' ',' > '," followed by
			// valNull("10", true).
			return "Exec " + this.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
					+ (!this.EntryID_1.HasValue ? "" : ",' ',' < '," + Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : ",' ',' > '," + Utils.valNull(this.EntryID_2.ToString(), true)) 
					+ (this.LicenseTypeName_1 == null ? "" : ",' ',' LIKE '," + Utils.valNull(this.LicenseTypeName_1, false));
		}
	}
}
