/*
 * Maps one table row of attachment types to a data-annotated entity and pairs it with a search
 * model. The entity can write its values as query-string-like text in three encodings, and it can
 * load its child attachment rows by key. Both classes build EXEC command text for a stored
 * procedure whose name is held in a settable field and read each time a string is built. Every
 * command starts with the session's user id and session id, each defaulting to "-1".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
	[Table("tbCorporateLocationAttachmentType", Schema = "dbo")]
	public class CorporateLocationAttachmentType
	{
		// Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? corporate_location_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string corporate_location_name { get; set; }

		public CorporateLocationAttachmentType() { }
		
		/// <summary>
		/// The key is generated by the database identity column. ToStringUrlParameters leaves it
		/// out while it is below 1, so an unsaved instance holding 0 emits no EntryID pair.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
		public int EntryID { get; set; }
		
		[Required]
		[MaxLength(150)]
		[Display(Name = "Corporate Location Attachment Type Name")]
		public string CorporateLocationAttachmentTypeName { get; set; }
		
		[Required]
		[Display(Name = "Required?")]
		public bool IsRequired { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public Nullable<int> CreatedBy { get; set; }
		
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> CreatedOn { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public Nullable<int> UpdatedBy { get; set; }
		
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<DateTime> UpdatedOn { get; set; }
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// The hidden input lets the row version travel through an edit form and back.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		
		/// <summary>
		/// Constant metadata: the model name, the table name and an unfiltered select over the
		/// whole table.
		/// </summary>
		public string _ModelName { get { return "CorporateLocationAttachmentType"; } }
		public string _TableName { get { return "tbCorporateLocationAttachmentType"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCorporateLocationAttachmentType]"; } }

		/// <summary>
		/// Drops every question mark, including the leading one and any inside the name, and
		/// encodes parentheses. For EntryID 3, name "A (b)", and null audit fields, the result is
		/// "EntryID=3&amp;CorporateLocationAttachmentTypeName=A
		/// %28b%29&amp;IsRequired=False&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
		/// </summary>
		public override string ToString() {
			return this.ToStringUrlParameters().Replace("(", "%28").Replace(")", "%29").Replace("?", "");
		}
		/// <summary>
		/// Keeps the leading "?". Because "&amp;" is replaced after the string is built, the pair
		/// separators themselves become %26, so the result reads as one encoded value.
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace("(", "%28").Replace(")", "%29").Replace("'", "%27").Replace("&", "%26").Replace("@", "%40");
		}
		/// <summary>
		/// Each pair ends with "&amp;", so the output always ends with "&amp;". Optional fields are
		/// skipped when they are null, empty or below 1, but IsRequired, IsDeleted and
		/// SysRowVersion are always written. Dates use the current culture's default format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "?"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") 
				+ (string.IsNullOrEmpty(CorporateLocationAttachmentTypeName) ? "" : "CorporateLocationAttachmentTypeName=" + CorporateLocationAttachmentTypeName + "&") 
				+ "IsRequired=" + IsRequired.ToString() + "&" 
				+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") 
				+ (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") 
				+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
				+ (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
				+ "IsDeleted=" + IsDeleted.ToString() + "&" 
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&" 
			;
		}
		/// <summary>
		/// Yields space-separated "Name:value" pairs with a trailing space, such as "EntryID:3
		/// IsRequired:True IsDeleted:False SysRowVersion:0 ".
		/// </summary>
		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", " ").Replace("=", ":");
		}
		
		// 1 to many
		public virtual async Task<ICollection<CorporateLocationAttachment>> CorporateLocationAttachmentAttachmentTypes(string sqlFilter = "") {
			// An empty filter returns attachments whose AttachmentType equals this EntryID. A
			// non-empty filter must pass CRUD.IsFilterCondition, or an exception is thrown, and is
			// then joined with AND.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// EntryID is passed as a SqlParameter, and the rows are mapped by
			// DTO.CorporateLocationAttachment.
			return DTO.CorporateLocationAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbCorporateLocationAttachment] WHERE [AttachmentType] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}
		
		
		private static string sysDataSP = "Sys_Data";
		/// <summary>
		/// The field is static, so a set here changes the procedure name for every later command
		/// string built by this class.
		/// </summary>
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		
		/// <summary>
		/// Argument order is user id, session id, search via Utils.valNull, then page number and
		/// page size, quoted and formatted in invariant culture. With defaults and no session
		/// values it builds "EXEC [Sys_Data] '-1', '-1', &lt;valNull("")&gt;, '1', '25'".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC [" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		/// <summary>
		/// The search text goes through Utils.ReplaceQuote and gets "|First" appended, and id is
		/// the last, unquoted argument. For id 7 and an empty search it builds "EXEC [Sys_Data]
		/// '-1', '-1', '|First', 7".
		/// </summary>
		public static string RowFirst(int id, string search = "") {
			return "EXEC [" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', '" + Utils.ReplaceQuote(search) + "|First" + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same as RowFirst except for the "|Last" suffix.
		/// </summary>
		public static string RowLast(int id, string search = "") {
			return "EXEC [" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', '" + Utils.ReplaceQuote(search) + "|Last" + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same as RowFirst except for the "|Previous" suffix.
		/// </summary>
		public static string RowPrevious(int id, string search = "") {
			return "EXEC [" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', '" + Utils.ReplaceQuote(search) + "|Previous" + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same as RowFirst except for the "|Next" suffix.
		/// </summary>
		public static string RowNext(int id, string search = "") {
			return "EXEC [" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', '" + Utils.ReplaceQuote(search) + "|Next" + "', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
	
	
	
	/// <summary>
	/// Excluding SysDataSP keeps model binding from setting the procedure name from request data.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CorporateLocationAttachmentType_Search
	{
		public CorporateLocationAttachmentType_Search() { }
		/// <summary>
		/// Fields ending in _1 hold range starts and fields ending in _2 hold range ends.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }
		[Display(Name = "CorporateLocationAttachmentTypeName")]
		[MaxLength(150)]
		public string CorporateLocationAttachmentTypeName_1 { get; set; }
		[Display(Name = "IsRequired")]
		public Nullable<bool> IsRequired_1 { get; set; }
		/// <summary>
		/// Validation requires EntryID_2 to be greater than or equal to EntryID_1.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> EntryID_2 { get; set; }
		[Display(Name = "CorporateLocationAttachmentTypeName")]
		[MaxLength(150)]
		public string CorporateLocationAttachmentTypeName_2 { get; set; }
		[Display(Name = "IsRequired")]
		public Nullable<bool> IsRequired_2 { get; set; }
		
		/// <summary>
		/// An instance field, so each search object carries its own procedure name.
		/// </summary>
		private string sysDataSP = "Sys_Data";
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		
		
		/// <summary>
		/// Each set field adds a clause starting with " AND", and the whole string goes through
		/// Utils.valNull as the third argument. With EntryID_1 5 and EntryID_2 9 the clause is "
		/// AND [EntryID] BETWEEN &lt;valNull("5",true)&gt; AND &lt;valNull("9",true)&gt;". With no
		/// fields set, valNull receives "".
		/// </summary>
		public string Search() {
			return "EXEC [" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull("" 
				+ (!EntryID_1.HasValue ? "" : " AND [EntryID] BETWEEN " + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : " AND " + Utils.valNull(EntryID_2.ToString(), true))
				+ (CorporateLocationAttachmentTypeName_1 == null ? "" : " AND [CorporateLocationAttachmentTypeName] BETWEEN " + Utils.valNull(CorporateLocationAttachmentTypeName_1, false))
				+ (!IsRequired_1.HasValue ? "" : " AND [IsRequired] BETWEEN " + Utils.valNull(IsRequired_1.ToString(), true))
			);
		}
	}
}
