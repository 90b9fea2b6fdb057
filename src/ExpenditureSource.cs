/*
 * Holds one expenditure-source row from dbo.tbExpenditureSource and builds the text and SQL the
 * rest of the program sends or displays for it. The instance methods render the fields as a
 * single-quoted, brace-wrapped string, and ToString, ToStringJson and ToStringUrl each
 * post-process that one string. The related-record loaders put EntryID into SQL text run through
 * MyCode.Utils.GetModelsAsync. The static builders produce an exec call to the procedure named in
 * SysDataSP, reading the user and session IDs from the current session each time they run.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
	[Table("tbExpenditureSource", Schema = "dbo")]
	public class ExpenditureSource
	{
		/// <summary>
		/// Values below 1 are left out of ToStringUrlParameters, so an unsaved record renders with
		/// no EntryID key.
		/// </summary>
		public int EntryID { get; set; }
		[Display(Name = "ชื่อข้อมูลแหล่งที่มาของคาใช้จ่าย:")]
		[Editable(true)]
		[StringLength(250, ErrorMessage = "ชื่อข้อมูลแหล่งที่มาของคาใช้จ่ายใหญ่สุดได้ 250 ตัวอักษรเท่านั้น")]
		public string ExpenditureSourceName { get; set; }
		/// <summary>
		/// The four audit fields render as an unquoted NULL when null and as a quoted value
		/// otherwise.
		/// </summary>
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		/// <summary>
		/// This is static, so changing it redirects ALL and every Row method for all callers at
		/// once.
		/// </summary>
		public static string SysDataSP { get; set; } = "vbStdData";

		[NotMapped]
		public string _ModelName => "ExpenditureSource";

		[NotMapped]
		public string _TableName => "tbExpenditureSource";

		/// <summary>
		/// The left joins keep rows whose creator or updater has no tbCompanyUser match. The
		/// creator's employee is matched on both EmpCode_3 and the company in EmpCode_2.
		/// _SysRowVersionDiff is SysRowVersion minus getdate() converted to bigint.
		/// </summary>
		[NotMapped]
		public string _SelectSQL =>
		    @"SELECT E.*,
                     (SELECT dbo.TranslateCode('tbEmployee',CA.EmpCode_2,CA.EmpCode_3)) AS CreatedByEmployeeCode,
                     (SELECT dbo.TranslateCode('tbEmployee',UA.EmpCode_2,UA.EmpCode_3)) AS UpdatedByEmployeeCode,
                     NULL AS VoidedByEmployeeCode					
			        ,E.*
			        ,CA.EmpCode_2 as CreatedByEmpCode, 
                     (E.SysRowVersion - convert(bigint, getdate())) as _SysRowVersionDiff,
                    CreatedByEmp.FirstName_2 as CreatedByFirstName_2, CreatedByEmp.LastName_2 as CreatedByLastName_2, NULL As VatRate, NULL AS VATCollectionTypeID 
                    FROM dbo.tbExpenditureSource E 
                    LEFT JOIN dbo.tbCompanyUser CA ON E.CreatedBy=CA.EntryID 
                    LEFT JOIN dbo.tbCompanyUser UA ON E.UpdatedBy=UA.EntryID 
                    LEFT JOIN dbo.tbEmployee CreatedByEmp ON CA.EmpCode_3=CreatedByEmp.EmpCode AND CA.EmpCode_2=CreatedByEmp.Company "
            ;
		/// <summary>
		/// Builds on the no-parents rendering and swaps the quote characters. It then removes every
		/// comma, including any inside ExpenditureSourceName.
		/// </summary>
		public override string ToString()
		{
			string json = ToStringUrlParameters(false);

			json = json.Replace(Constants.singleQuote, Constants.doubleQuote); // ' -> "
			json = json.Replace(Parentheses.Start, Utils.LeftCurlyBracket);

			json = json.Replace(",", "");
			return json;
		}
		public string ToStringJson(bool withParents = true)
		{
			string json = ToStringUrlParameters(withParents);

			json = json.Replace(Constants.singleQuote, Constants.doubleQuote); // ' -> "
			// Removing ",NULL" and ",}" drops the separators in front of NULL values and before
			// the closing brace.
			json = json.Replace(Parentheses.Start, Utils.LeftCurlyBracket)
				.Replace(",NULL" + "", "NULL")
				.Replace(",}", "}")
				.Replace(Utils.OPENBRACKET, Utils.OPENBRACKET + Constants.doubleQuote);

			return json;
		}
		/// <summary>
		/// An empty name is treated like null. Dates use DateTime's default formatting, and
		/// IsDeleted renders as 'True' or 'False'. For EntryID 0 and name A the output begins
		/// {'ExpenditureSourceName':'A','CreatedBy':NULL,...
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{"
			       + (EntryID < 1 ? "" : "'EntryID':" + EntryID + ",")
			       + "'ExpenditureSourceName':" + (string.IsNullOrEmpty(ExpenditureSourceName) ? "NULL" : "'" + ExpenditureSourceName + "'") + ","
			       + "'CreatedBy':" + (CreatedBy == null ? "NULL" : "'" + CreatedBy + "'") + ","
			       + "'CreatedOn':" + (CreatedOn == null ? "NULL" : "'" + CreatedOn + "'") + ","
			       + "'UpdatedBy':" + (UpdatedBy == null ? "NULL" : "'" + UpdatedBy + "'") + ","
			       + "'UpdatedOn':" + (UpdatedOn == null ? "NULL" : "'" + UpdatedOn + "'") + ","
			       + "'IsDeleted':" + "'" + IsDeleted + "'" + ","
			       + "'SysRowVersion':" + "'" + SysRowVersion + "'"
			       + "}";
		}
		/// <summary>
		/// Removes the opening brace, the quotes and the commas but keeps the closing brace. For
		/// example, {'IsDeleted':'False'} becomes IsDeleted:False}.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
			       .Replace("{", "")
			       .Replace("'", "")
			       .Replace(",", "");
		}
#pragma warning restore 1591

		/// <summary>
		/// Follows tbTransactionVatCollection, where TransactionSourceEntryID equals this EntryID.
		/// sqlFilter is appended after the closing parenthesis, so it must start with its own
		/// connector such as " AND".
		/// </summary>
		public async virtual Task<ICollection<VatCollection>> VatCollectionTransactionSourceFKs(string sqlFilter = "")
		{
			return (await MyCode.Utils.GetModelsAsync<VatCollection>(0, @"SELECT * FROM tbVatCollection Where EntryID in (Select VatCollectionEntryID from tbTransactionVatCollection where TransactionSourceEntryID=" + EntryID + ")" + sqlFilter)).ToList();
		}

		/// <summary>
		/// Unlike the two collection loaders, this one matches tbVatOut.ExpenditureSourceID
		/// directly.
		/// </summary>
		public async virtual Task<ICollection<VatOut>> VatOutExpenditureSourceFKs(string sqlFilter = "")
		{
			return (await MyCode.Utils.GetModelsAsync<VatOut>(0, @"SELECT * FROM tbVatOut Where ExpenditureSourceID = " + EntryID + "" + sqlFilter)).ToList();
		}

		public async virtual Task<ICollection<WhtCollection>> WhtCollectionTransactionSourceFKs(string sqlFilter = "")
		{
			return (await MyCode.Utils.GetModelsAsync<WhtCollection>(0, @"SELECT * FROM tbWhtCollection Where EntryID in (Select WhtCollectionEntryID from tbTransactionWhtCollection where TransactionSourceEntryID=" + EntryID + ")" + sqlFilter)).ToList();
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return " exec " + SysDataSP + " @SessionKey=" + Utils.GetSessionValue(Sessions.UserEntryID)
			       + ",@TxnName=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search#=" + Utils.valNull(search)
			       + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// All four Row methods return the same text, so the direction is not carried in the string
		/// itself.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return " exec " + SysDataSP + " @SessionKey=" + Utils.GetSessionValue(Sessions.UserEntryID)
			       + ",@TxnName=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search#=" + Utils.valNull(search)
			       + ",@EntryID#=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return " exec " + SysDataSP + " @SessionKey=" + Utils.GetSessionValue(Sessions.UserEntryID)
			       + ",@TxnName=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search#=" + Utils.valNull(search)
			       + ",@EntryID#=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return " exec " + SysDataSP + " @SessionKey=" + Utils.GetSessionValue(Sessions.UserEntryID)
			       + ",@TxnName=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search#=" + Utils.valNull(search)
			       + ",@EntryID#=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return " exec " + SysDataSP + " @SessionKey=" + Utils.GetSessionValue(Sessions.UserEntryID)
			       + ",@TxnName=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search#=" + Utils.valNull(search)
			       + ",@EntryID#=" + id.ToString(CultureInfo.InvariantCulture);
		}

	}
}
