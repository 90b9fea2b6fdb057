/*
 * Maps an income-source record to the dbo.tbIncomeSource table and turns its fields into text for
 * URLs and JSON. It builds SQL that loads the rows of other record types that match this record's
 * EntryID. It also builds EXEC command strings for the stored procedure named in SysDataSP, for
 * paging, row navigation and search. Every command includes the current user's EntryID and
 * SessionID, read from session state. SysDataSP must be set before any of these builders run,
 * because its value is concatenated directly into the command text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbIncomeSource", Schema = "dbo")]
	public partial class IncomeSource
	{
		public string _ModelName { get { return "IncomeSource";}}
		public string _TableName { get { return "tbIncomeSource";}}
		/// <summary>
		/// Reads rows through the table-valued function fnIncomeSource() rather than straight from
		/// the mapped table.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM fnIncomeSource()";}}

		#region Code
		/// <summary>
		/// Output in format that could be used in URL parameters
		/// </summary>
		public override string ToString()
		{
			// Line breaks become "^n" and every Utils.AMP separator is removed, so the result is
			// one unbroken line.
			return ToStringUrlParameters().Replace(Common.CRLF, "^n").Replace(Utils.cr, "^n").Replace(Utils.AMP, "");
		}

        /// <summary>
        /// Output in Json that could be used in URL parameters
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this keeps the Utils.AMP separators. It encodes double quotes,
            // single quotes and backslashes as ^d, ^q and ^b so they cannot end a quoted JSON or
            // script string early.
            return ToStringUrlParameters(withParents).Replace(Common.CRLF, "^n").Replace(Utils.cr, "^n").Replace("\"", "^d").Replace("'", "^q").Replace("\\", "^b");
        }

        /// <summary>
        /// Output in format that could be used in URL parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field is written as Name=value, with Utils.AMP at the very start. EntryID below
			// 1, an empty name or CalcSql, and null nullable fields are written as the literal
			// text null. For example, EntryID 5 and name Salary give AMP "EntryID=5" AMP
			// "IncomeSourceName=Salary" AMP and so on. IsDeleted and SysRowVersion are always
			// written with their values.
			return Utils.AMP + "EntryID=" + ( 1 > EntryID ? "null" : EntryID + Utils.AMP) + "IncomeSourceName=" + (string.IsNullOrEmpty(IncomeSourceName) ? "null" : ( IncomeSourceName + Utils.AMP)) + "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy + Utils.AMP) + "CreatedOn=" + (!CreatedOn.HasValue ? "null" :  CreatedOn + Utils.AMP) + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy + Utils.AMP) + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" :  UpdatedOn + Utils.AMP) + "IsDeleted=" + IsDeleted + Utils.AMP + "SysRowVersion=" + SysRowVersion + Utils.AMP + "CalcSql=" + (string.IsNullOrEmpty(CalcSql) ? "null" : ( CalcSql + Utils.AMP)) + "";
		}

        /// <summary>
        /// Output in format that could be used in URL parameters
        /// </summary>
        public string ToStringUrl()
        {
            // Drops every Utils.AMP separator but does not replace line breaks.
            return ToStringUrlParameters().Replace(Utils.AMP, "").Replace(Utils.AMP, "");
        }

        #endregion

        #region referencing
        public virtual async Task<ICollection<NoncorporateOccupation>> NoncorporateOccupationOccupationFKs(string sqlFilter = "")
		{
			// When Utils._db0C is true, the column is first wrapped in CONVERT(Utils.cs1024, ...)
			// before the collation and LIKE are applied.
			return await Utils.SelectWhereAsync<NoncorporateOccupation>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, OccupationDescription) COLLATE DATABASE_DEFAULT" : "OccupationDescription") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
        }

		public virtual async Task<ICollection<TaxableItemRate>> TaxableItemRateIncomeSourceFKs(string sqlFilter = "")
		{
			// Matches TaxableItemDescription against this record's EntryID.
			return await Utils.SelectWhereAsync<TaxableItemRate>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, TaxableItemDescription) COLLATE DATABASE_DEFAULT" : "TaxableItemDescription") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		public virtual async Task<ICollection<TaxAuditDetails>> TaxAuditDetailsIncomeSourceFKs(string sqlFilter = "")
		{
			// Matches AuditCode against this record's EntryID.
			return await Utils.SelectWhereAsync<TaxAuditDetails>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, AuditCode) COLLATE DATABASE_DEFAULT" : "AuditCode") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
        }

		public virtual async Task<ICollection<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessmentIncomeSourceFKs(string sqlFilter = "")
		{
			// Matches AuditStatus against this record's EntryID.
			return await Utils.SelectWhereAsync<TaxAuditProcessingAssessment>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, AuditStatus) COLLATE DATABASE_DEFAULT" : "AuditStatus") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
        }

		public virtual async Task<ICollection<TaxFilingDetails>> TaxFilingDetailsIncomeSourceFKs(string sqlFilter = "")
		{
			// Matches ItemCode against this record's EntryID.
			return await Utils.SelectWhereAsync<TaxFilingDetails>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, ItemCode) COLLATE DATABASE_DEFAULT" : "ItemCode") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		public virtual async Task<ICollection<TaxFilingProcessingAssessment>> TaxFilingProcessingAssessmentIncomeSourceFKs(string sqlFilter = "")
		{
			// Matches AssessmentStatus against this record's EntryID.
			return await Utils.SelectWhereAsync<TaxFilingProcessingAssessment>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, AssessmentStatus) COLLATE DATABASE_DEFAULT" : "AssessmentStatus") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		public virtual async Task<ICollection<TaxFilingProcessingPayments>> TaxFilingProcessingPaymentsIncomeSourceFKs(string sqlFilter = "")
		{
			// Matches PaymentStatus against this record's EntryID.
			return await Utils.SelectWhereAsync<TaxFilingProcessingPayments>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, PaymentStatus) COLLATE DATABASE_DEFAULT" : "PaymentStatus") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		public virtual async Task<ICollection<VatIn>> VatInIncomeSourceFKs(string sqlFilter = "")
		{
			// Matches PaymentDescription against this record's EntryID.
			return await Utils.SelectWhereAsync<VatIn>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, PaymentDescription) COLLATE DATABASE_DEFAULT" : "PaymentDescription") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		#endregion

        /// <summary>
        /// Returns command text only and does not execute it. pageNo and pageSize are formatted
        /// with the invariant culture, so the SQL digits do not depend on the server's regional
        /// settings.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SessionID goes through Utils.SingleQuotesExceptNull and search through
            // Utils.valNull, while the user EntryID is concatenated as returned by
            // Utils.GetSessionValue.
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds its command from the same session values and id parameter as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds its command from the same session values and id parameter as RowFirst.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds its command from the same session values and id parameter as RowFirst.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Included as a field in the URL and JSON text and is also a search criterion in
        /// IncomeSource_Search.
        /// </summary>
        public string CalcSql { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are written as null by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public string IncomeSourceName { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all of the static
        /// builders above.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class IncomeSource_Search
	{
        /// <summary>
        /// Holds optional search criteria bound from an MVC request. The Bind attribute excludes
        /// SysDataSP from binding, so the procedure name cannot come from request data and must be
        /// set in code before Search is called.
        /// </summary>
        public IncomeSource_Search()
		{

		}

		public string Search()
		{
			// Only criteria that are not null are added as parameters, so an empty search object
			// sends just the user and session. The two EntryID values go in as numbers. The name
			// and CalcSql are prefixed with Utils.TwoPipes and quoted as text through valNull with
			// isNumeric false.
			return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ((null != EntryID_1) ? (",	@EntryID_1=" + Utils.valNull(EntryID_1.ToString())) : "") + ((null != EntryID_2) ? (",	@EntryID_2=" + Utils.valNull(EntryID_2.ToString())) : "") + ((null != IncomeSourceName_1) ? (",	@IncomeSourceName_1=" + Utils.TwoPipes + Utils.valNull(IncomeSourceName_1, isNumeric: false)) : "") + ((null != CalcSql_1) ? (",	@CalcSql_1=" + Utils.TwoPipes + Utils.valNull(CalcSql_1, isNumeric: false)) : "") + "";
		}
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string IncomeSourceName_1 { get; set; }
        public string CalcSql_1 { get; set; }
        public string SysDataSP { get; set; }
	}
}
