using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web.ModelBinding;
using System.Globalization;
using System.Data.SqlClient;
using System.Net.Http;
namespace ErpWeb.Services.Models
{
#if REPEAT // built in Objects.Mapped.cs
[Table("tbObjects", Schema = "dbo")]
#endif
public partial class Objects
	{
		/// <summary>
		/// These names feed generic code that works from the model and table names. They must match
		/// the Table attribute on the class.
		/// </summary>
		#if REPEAT // built in Objects.Mapped.cs
		public string _ModelName { get { return "Objects"; } }
		public string _TableName { get { return "tbObjects"; } }
		public string _SelectSQL { get { return "Select * from tbObjects"; } } 
		#endif


		/// <summary>
		/// Gives "EntryID=5, ObjectName=Sales, ..." from "?EntryID=5&amp;ObjectName=Sales&amp;...".
		/// Single quotes are dropped from values as well, and the text keeps a trailing ", ".
		/// </summary>
		public override string ToString() 
		{ 
			return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("'", "");
		}

		/// <summary>
		/// withParents defaults to true here, unlike in ToStringUrlParameters, so the category is
		/// nested and loaded. Quotes and line breaks are backslash-escaped for embedding in
		/// JSON-like text. A value like "a\"b" comes out as "a\\\"b".
		/// </summary>
		public string ToStringJson(bool withParents = true) 
		{ 
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ")
			                                         .Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
		}



		/// <summary>
		/// Builds "key=value&amp;" pairs in a fixed order. Only the first pair, EntryID, gets the
		/// leading "?", so the "?" is missing when EntryID is 0 or less. Nullable and string fields
		/// are left out when null or empty. Bool fields and SysRowVersion are always written.
		/// Values are not escaped, so a value holding "&amp;" or "=" cannot be told apart from the
		/// separators. ToString, ToStringJson and ToStringUrl all derive from this text, so a
		/// change here changes all three.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + 

			(EntryID > 0 ? "?EntryID=" + EntryID.ToString() +"&" : "" ) +
			(string.IsNullOrEmpty(ObjectName) ? "" : "ObjectName=" + ObjectName +"&" ) +
			(string.IsNullOrEmpty(DisplayName) ? "" : "DisplayName=" + DisplayName +"&" ) +
			(string.IsNullOrEmpty(SortOrder) ? "" : "SortOrder=" + SortOrder +"&" ) +
			(!SecLevel.HasValue ? "" : "SecLevel=" + SecLevel.ToString() +"&" ) +
			"IsInAdminMenu=" + IsInAdminMenu.ToString() +"&" +
			"IsInUserMenu=" + IsInUserMenu.ToString() +"&" +
			"IsInCorporateMenu=" + IsInCorporateMenu.ToString() +"&" +
			(string.IsNullOrEmpty(UserFilter) ? "" : "UserFilter=" + UserFilter +"&" ) +
			(string.IsNullOrEmpty(AdminFilter) ? "" : "AdminFilter=" + AdminFilter +"&" ) +
			(!CategoryFK.HasValue ? "" : withParents ? "CategoryCategoryFK." + CategoryCategoryFK.ToStringUrlParameters(withParents) + "&" : "CategoryFK="+CategoryFK.ToString()+"&") +
			(!CodingStarted.HasValue ? "" : "CodingStarted=" + CodingStarted.ToString() +"&" ) +
			(!CodingCompleted.HasValue ? "" : "CodingCompleted=" + CodingCompleted.ToString() +"&" ) +
			(!SysLastRefresh.HasValue ? "" : "SysLastRefresh=" + SysLastRefresh.ToString() +"&" ) +
			(!SysLastUpdate.HasValue ? "" : "SysLastUpdate=" + SysLastUpdate.ToString() +"&" ) +
			"IsEmailNotifyEmployee=" + IsEmailNotifyEmployee.ToString() +"&" +
			"IsSmsNotifyEmployee=" + IsSmsNotifyEmployee.ToString() +"&" +
			"IsEmailNotifyCustomer=" + IsEmailNotifyCustomer.ToString() +"&" +
			"IsSmsNotifyCustomer=" + IsSmsNotifyCustomer.ToString() +"&" +
			(string.IsNullOrEmpty(EmailTemplateEmployee) ? "" : "EmailTemplateEmployee=" + EmailTemplateEmployee +"&" ) +
			(string.IsNullOrEmpty(EmailTemplateCustomer) ? "" : "EmailTemplateCustomer=" + EmailTemplateCustomer +"&" ) +
			(string.IsNullOrEmpty(SmsTemplateEmployee) ? "" : "SmsTemplateEmployee=" + SmsTemplateEmployee +"&" ) +
			(string.IsNullOrEmpty(SmsTemplateCustomer) ? "" : "SmsTemplateCustomer=" + SmsTemplateCustomer +"&" ) +
			(!SmsDelayMinutes.HasValue ? "" : "SmsDelayMinutes=" + SmsDelayMinutes.ToString() +"&" ) +
			(!EmailDelayMinutes.HasValue ? "" : "EmailDelayMinutes=" + EmailDelayMinutes.ToString() +"&" ) +
			(!DashboardDelayMinutes.HasValue ? "" : "DashboardDelayMinutes=" + DashboardDelayMinutes.ToString() +"&" ) +
			(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes +"&" ) +
			(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() +"&" ) +
			(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() +"&" ) +
			(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() +"&" ) +
			(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() +"&" ) +
			"IsDeleted=" + IsDeleted.ToString() +"&" +
			"SysRowVersion=" + SysRowVersion.ToString() +"&" +
			(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef +"&" ) +
			"AllowAdmin=" + AllowAdmin.ToString() +"&" +
			"AllowAcl=" + AllowAcl.ToString() +"&" +
			"AllowPublic=" + AllowPublic.ToString() +"&" +
			"AllowNone=" + AllowNone.ToString() +"&" +
			"IsDataChangeRequestRequired=" + IsDataChangeRequestRequired.ToString() +"&" +
			"AllowEmployee=" + AllowEmployee.ToString() +"&" +
			"AllowCustomer=" + AllowCustomer.ToString() +"&" +
			"WillInsert=" + WillInsert.ToString() +"&" +
			"WillUpdate=" + WillUpdate.ToString() +"&" +
			"WillDelete=" + WillDelete.ToString() +"&" +
			"WillUpsert=" + WillUpsert.ToString() +"&" +
			"WillExec=" + WillExec.ToString() +"&" +
			"IsInconsistent=" + IsInconsistent.ToString() +"&" +
			(string.IsNullOrEmpty(DisplayFields) ? "" : "DisplayFields=" + DisplayFields +"&" ) +
			(string.IsNullOrEmpty(sqlAction) ? "" : "sqlAction=" + sqlAction +"&" ) +
			"IsReportMenu=" + IsReportMenu.ToString() +"&" +
			(string.IsNullOrEmpty(SysDataSProc) ? "" : "SysDataSProc=" + SysDataSProc +"&" ) +
			(string.IsNullOrEmpty(Controller) ? "" : "Controller=" + Controller +"&" ) +
			(string.IsNullOrEmpty(ViewObject) ? "" : "ViewObject=" + ViewObject +"&" ) +
			(string.IsNullOrEmpty(Url) ? "" : "Url=" + Url +"&" ) +
			(string.IsNullOrEmpty(IconPath) ? "" : "IconPath=" + IconPath +"&" ) +
			(string.IsNullOrEmpty(IconPath2) ? "" : "IconPath2=" + IconPath2 +"&" ) +
			"IsMultipleUpdateAllowed=" + IsMultipleUpdateAllowed.ToString() +"&" +
			"" ;
			 
		}



		/// <summary>
		/// Drops every "?" and "&amp;", so pairs run together:
		/// "EntryID=5&amp;ObjectName=Sales&amp;" becomes "EntryID=5ObjectName=Sales". " &amp;" is
		/// turned into a single space first, so a value ending in a space keeps one space before
		/// the next key.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
				.Replace("?", "")
				.Replace(" &", " ")
				.Replace("&", "")
				;
		}





		/// <summary>
		/// Scopes the child query to this record's EntryID in one of four shapes. Empty filter
		/// gives "?$filter=ObjectsFK eq 7" for EntryID 7. A filter starting with "VIEW_" (any case)
		/// is treated as a view name and gets the predicate after a slash, as in
		/// "VIEW_X/?$filter=ObjectsFK eq 7". A filter starting with "$$." has the predicate put in
		/// after the marker, as in "$$.Top" becoming "$$.ObjectsFK eq 7/?Top". Replace acts on
		/// every "$$." in the text, not only the first. Any other filter is wrapped with "and", as
		/// in "Amount gt 0" becoming "?$filter=ObjectsFK eq 7 and (Amount gt 0 )", after any
		/// leading "?$filter=" is stripped. The sibling methods below use the same four rules and
		/// should stay in step with this one.
		/// </summary>
		public virtual async Task<ICollection<ApplicationItem>> ApplicationItemObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.ApplicationItem_X(sqlFilter);
		}



		public virtual async Task<ICollection<BankReconcilingItems>> BankReconcilingItemsObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.BankReconcilingItems_X(sqlFilter);
		}



		public virtual async Task<ICollection<BankTransactionObject>> BankTransactionObjectObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.BankTransactionObject_X(sqlFilter);
		}



		public virtual async Task<ICollection<BillDetails>> BillDetailsObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.BillDetails_X(sqlFilter);
		}



		public virtual async Task<ICollection<BroadcastObjects>> BroadcastObjectsObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.BroadcastObjects_X(sqlFilter);
		}



		public virtual async Task<ICollection<DataChangeRequest>> DataChangeRequestObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.DataChangeRequest_X(sqlFilter);
		}



		public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.ExpectedDeposit_X(sqlFilter);
		}



		public virtual async Task<ICollection<IceCheck>> IceCheckObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.IceCheck_X(sqlFilter);
		}



		public virtual async Task<ICollection<IcePayment>> IcePaymentObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.IcePayment_X(sqlFilter);
		}



		public virtual async Task<ICollection<ObjectMenu>> ObjectMenuObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.ObjectMenu_X(sqlFilter);
		}



		public virtual async Task<ICollection<ObjectRole>> ObjectRoleObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.ObjectRole_X(sqlFilter);
		}



		public virtual async Task<ICollection<ObjectsLinks>> ObjectsLinksObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.ObjectsLinks_X(sqlFilter);
		}



		public virtual async Task<ICollection<ObjectsMenu>> ObjectsMenuObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.ObjectsMenu_X(sqlFilter);
		}



		public virtual async Task<ICollection<SelectionRows>> SelectionRowsObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.SelectionRows_X(sqlFilter);
		}



		public virtual async Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.WsSynenexUploadPmtSchHdr_X(sqlFilter);
		}



		public virtual async Task<ICollection<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchInObjectsFKs(string sqlFilter = "")
		{
			if (string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("VIEW_"))
				sqlFilter += "/?$filter=ObjectsFK eq " + EntryID.ToString();
			else if (sqlFilter.ToUpper().StartsWith("$$."))
				sqlFilter =  sqlFilter.Replace("$$.", "$$.ObjectsFK eq " + EntryID.ToString() +"/?"); // Place the predicate before other extensions
			else
				sqlFilter = "?$filter=ObjectsFK eq " + EntryID.ToString() + " and (" + sqlFilter.Replace("?$filter=", "") + " )";

			return DTO.WsSynenexUploadPmtSchIn_X(sqlFilter);
		}


				private Category _CategoryCategoryFK;

				[ForeignKey("CategoryFK")]
				[InverseProperty("ObjectsCategoryFKs")]
				public virtual Category CategoryCategoryFK
				{
					// Loads the category on first read and caches it in the backing field, so
					// later reads make no query. After that, a change to CategoryFK is not seen
					// while the field is set. The first row of the result is taken, so a
					// CategoryFK with no matching row cannot yield a category here. A null
					// CategoryFK always returns null without a query.
					get
					{
						if (CategoryFK == null)
							return null;
						else
							return _CategoryCategoryFK??(_CategoryCategoryFK = DTO.Category_X("SELECT * FROM tbCategory WHERE EntryID = " + CategoryFK.ToString()).FirstOrDefault());
					}
				}


		/// <summary>
		/// Every list query carries the session's user and session id. When the session value is
		/// absent it falls back to "-1". SessionID is quoted and UserID is not. Page numbers use
		/// the invariant culture, so no group separators appear. For example, user 12, session abc,
		/// page 2 gives "... UserID eq 12 and SessionID eq 'abc' and SearchString eq ... and pageNo
		/// eq 2 and pageSize eq 25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return  "/" + SysDataSP + "?$filter=UserID eq " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ " and SessionID eq '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
							+ "' and SearchString eq " + MyCode.Utils.valNull(search)
							+ " and pageNo eq " + pageNo.ToString(CultureInfo.InvariantCulture)
							+ " and pageSize eq " + pageSize.ToString(CultureInfo.InvariantCulture);

		}

		/// <summary>
		/// Same session scoping as ALL, asking for the first row relative to id in place of a page.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return  "/" + SysDataSP + "?$filter=UserID eq " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ " and SessionID eq '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
							+ "' and SearchString eq " + MyCode.Utils.valNull(search)
							+ " and FirstFK eq " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return  "/" + SysDataSP + "?$filter=UserID eq " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ " and SessionID eq '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
							+ "' and SearchString eq " + MyCode.Utils.valNull(search)
							+ " and LastFK eq " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The key is spelled "PreviousFk" with a lower-case k, unlike FirstFK and LastFK. Keep it
		/// as written, since the stored procedure side reads it by that name.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return  "/" + SysDataSP + "?$filter=UserID eq " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ " and SessionID eq '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
							+ "' and SearchString eq " + MyCode.Utils.valNull(search)
							+ " and PreviousFk eq " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Key is "NextFk", with the same casing as PreviousFk.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "/" + SysDataSP + "?$filter=UserID eq " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ " and SessionID eq '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
							+ "' and SearchString eq " + MyCode.Utils.valNull(search)
							+ " and NextFk eq " + id.ToString(CultureInfo.InvariantCulture);
		}

	}

}
