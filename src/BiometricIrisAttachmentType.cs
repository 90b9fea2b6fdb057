/*
 * Maps rows of tbBiometricIrisAttachmentType and builds text from them. An instance can be
 * flattened into a marker string by ToStringUrlParameters, and ToString, ToStringJson and
 * ToStringUrl each rewrite that string. The instance can also load its attachment rows through a
 * parameterized query. The static members build "Exec" strings for one shared stored procedure,
 * whose name is held in SysDataSP and is read by every query builder.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// The validation attributes below run on model binding. The Table attribute binds the class to
	/// the dbo table for Entity Framework.
	/// </summary>
	[Table("tbBiometricIrisAttachmentType", Schema = "dbo")]
	public class BiometricIrisAttachmentType {

		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get; set; }
		[MaxLength(150)]
		[Display(Name = "Biometric Iris Attachment Type Name")]
		[Required]
		public string BiometricIrisAttachmentTypeName { get; set; }
		[Required]
		[Display(Name = "Required?")]
		public Boolean IsRequired { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public Boolean IsDeleted { get; set; }
		/// <summary>
		/// The row version is posted back through a hidden input, so an edit form carries the value
		/// it was loaded with.
		/// </summary>
		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		public string _ModelName { get { return "BiometricIrisAttachmentType"; } }
		public string _TableName { get { return "tbBiometricIrisAttachmentType"; } }
		public string _SelectSQL { get { return ""; } }

		public override string ToString() {
			return this.ToStringUrlParameters().Replace("%", ControlChars.Quote).Replace("?", ";").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents)
				.Replace("%", ControlChars.Quote)
				.Replace("?", ";")
				.Replace("{", ControlChars.Lbrace)
				.Replace("}", ControlChars.Rbrace)
				.Replace("<", ControlChars.Lt);
		}
		/// <summary>
		/// Each field becomes its name directly followed by its value, ended by "&amp;", with no
		/// "=" between them. Null or empty fields become "%Name%&amp;" instead, and EntryID is left
		/// out when below 1. For example, EntryID 3, name "Lens", IsRequired true, no audit values,
		/// IsDeleted false and SysRowVersion 0 give
		/// "?EntryID3&amp;%BiometricIrisAttachmentTypeNameLens&amp;IsRequiredTrue&amp;%CreatedBy%&amp;%CreatedOn%&amp;%UpdatedBy%&amp;%UpdatedOn%&amp;IsDeletedFalse&amp;SysRowVersion0&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return
				"?"
				+ ((EntryID >= 1) ? "EntryID" + EntryID.ToString() + "&" : "")
				+ ((string.IsNullOrEmpty(BiometricIrisAttachmentTypeName))
					? "%BiometricIrisAttachmentTypeName%&"
					: "%BiometricIrisAttachmentTypeName" + BiometricIrisAttachmentTypeName + "&")
				+ "IsRequired" + (IsRequired).ToString() + "&"
				+ ((!CreatedBy.HasValue)
					? "%CreatedBy%&"
					: "%CreatedBy" + CreatedBy.ToString() + "&")
				+ ((!CreatedOn.HasValue)
					? "%CreatedOn%&"
					: "%CreatedOn" + CreatedOn.ToString() + "&")
				+ ((!UpdatedBy.HasValue)
					? "%UpdatedBy%&"
					: "%UpdatedBy" + UpdatedBy.ToString() + "&")
				+ ((!UpdatedOn.HasValue)
					? "%UpdatedOn%&"
					: "%UpdatedOn" + UpdatedOn.ToString() + "&")
				+ "IsDeleted" + (IsDeleted).ToString() + "&"
				+ "SysRowVersion" + (SysRowVersion).ToString() + "&";
		}
		/// <summary>
		/// Removing every "?" and "&amp;" leaves the names and values run together, so fields are
		/// no longer separated.
		/// </summary>
		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("?", "").Replace("&&", "").Replace("&", "");
		}


		/// <summary>
		/// Returns only the attachment rows that are not deleted and whose AttachmentType equals
		/// this EntryID. The id goes in as a SQL parameter, and the rows are mapped through
		/// DTO.BiometricIrisAttachment.
		/// </summary>
		public virtual async Task<ICollection<BiometricIrisAttachment>> BiometricIrisAttachmentAttachmentTypes(string sqlFilter = "") {
			return DTO.BiometricIrisAttachment(await Utils.V("SELECT * FROM [dbo].[tbBiometricIrisAttachment] WHERE IsDeleted = 0 AND AttachmentType = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}


#region // Sql queries (using stored procedure name)


		/// <summary>
		/// The field is static, so assigning SysDataSP changes the procedure named by ALL and the
		/// Row methods for every later caller. Its getter is private, so the name cannot be read
		/// back from outside.
		/// </summary>
		private static string _SysDataSP = "SysData";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Arguments go in this order: table name, user id, quoted session id, search, page number,
		/// page size, with "-1" passed as the session fallback. Numbers use the invariant culture,
		/// so no culture-specific formatting enters the SQL. For example, ALL("", 2, 25) ends in ",
		/// 2, 25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "Exec " + SysDataSP + " 'tbBiometricIrisAttachmentType', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// These four methods put a fixed code where ALL puts the page number: 1 here, 9 in
		/// RowLast, 4 in RowPrevious and 5 in RowNext. Each puts 1 where ALL puts the page size,
		/// then appends the current id as an extra argument.
		/// </summary>
		public static string RowFirst(int id, string search = "") {
			return "Exec " + SysDataSP + " 'tbBiometricIrisAttachmentType', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + "1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "Exec " + SysDataSP + " 'tbBiometricIrisAttachmentType', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + "9, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "Exec " + SysDataSP + " 'tbBiometricIrisAttachmentType', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + "4, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "Exec " + SysDataSP + " 'tbBiometricIrisAttachmentType', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " + Utils.valNull(search) + ", " + "5, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion // Sql queries (using stored procedure name)

	}
}
