using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbIncorporationType", Schema = "dbo")]
	public partial class IncorporationType
	{
		public string _ModelName { get { return "IncorporationType";}}
		public string _TableName { get { return "tbIncorporationType";}}
		public string _SelectSQL { get { return "SELECT * FROM fnIncorporationType()";}}

		#region Code
		/// <summary>
		/// Output in format that could be used in URL parameters
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(Common.CRLF, "^n").Replace(Utils.cr, "^n").Replace(Utils.AMP, "");
		}

        /// <summary>
        /// Output in Json that could be used in URL parameters
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(Common.CRLF, "^n").Replace(Utils.cr, "^n").Replace("\"", "^d").Replace("'", "^q").Replace("\\", "^b");
        }

        /// <summary>
        /// Output in format that could be used in URL parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
		{
			return Utils.AMP + "EntryID=" + ( 1 > EntryID ? "null" : EntryID + Utils.AMP) + "IncorporationTypeName=" + (string.IsNullOrEmpty(IncorporationTypeName) ? "null" : ( IncorporationTypeName + Utils.AMP)) + "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy + Utils.AMP) + "CreatedOn=" + (!CreatedOn.HasValue ? "null" :  CreatedOn + Utils.AMP) + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy + Utils.AMP) + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" :  UpdatedOn + Utils.AMP) + "IsDeleted=" + IsDeleted + Utils.AMP + "SysRowVersion=" + SysRowVersion + Utils.AMP + "CacPrefix=" + (string.IsNullOrEmpty(CacPrefix) ? "null" : ( CacPrefix + Utils.AMP)) + "";
		}

        /// <summary>
        /// Output in format that could be used in URL parameters
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(Utils.AMP, "").Replace(Utils.AMP, "");
        }

        #endregion

        #region referencing
		public virtual async Task<ICollection<CacCompany>> CacCompanyIncorporationTypeFKs(string sqlFilter = "")
		{
			return await Utils.SelectWhereAsync<CacCompany>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, CacCompanyName) COLLATE DATABASE_DEFAULT" : "CacCompanyName") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		public virtual async Task<ICollection<CacNameReservationAppn>> CacNameReservationAppnIncorporationTypeFKs(string sqlFilter = "")
		{
			return await Utils.SelectWhereAsync<CacNameReservationAppn>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, ProposedCompanyName) COLLATE DATABASE_DEFAULT" : "ProposedCompanyName") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		public virtual async Task<ICollection<CacRegistrationAppn>> CacRegistrationAppnIncorporationTypeFKs(string sqlFilter = "")
		{
			return await Utils.SelectWhereAsync<CacRegistrationAppn>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, ApprovedCompanyName) COLLATE DATABASE_DEFAULT" : "ApprovedCompanyName") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		public virtual async Task<ICollection<Corporate>> CorporateIncorporationTypeFKs(string sqlFilter = "")
		{
			return await Utils.SelectWhereAsync<Corporate>(Utils._db0R, (Utils._db0C ? $"CONVERT({Utils.cs1024}, CacCompanyName) COLLATE DATABASE_DEFAULT" : "CacCompanyName") + $" COLLATE DATABASE_DEFAULT LIKE CONCAT({Utils.cs10}, @0, {Utils.cs10})" + sqlFilter + Utils.RightOrderBy, SqlParam.PrepareSqlParam(EntryID));
		}

		#endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ",  @Current_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public string CacPrefix { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string IncorporationTypeName { get; set; }
        public bool IsDeleted { get; set; }
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

	public partial class IncorporationType_Search
	{
        public IncorporationType_Search()
		{

		}

		#if REPEAT // built in IncorporationType_Search.cs
		public string Search()
		{
			return " EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ((null != EntryID_1) ? (",	@EntryID_1=" + Utils.valNull(EntryID_1.ToString())) : "") + ((null != EntryID_2) ? (",	@EntryID_2=" + Utils.valNull(EntryID_2.ToString())) : "") + ((null != IncorporationTypeName_1) ? (",	@IncorporationTypeName_1=" + Utils.TwoPipes + Utils.valNull(IncorporationTypeName_1, addQuotes: false)) : "") + ((null != CacPrefix_1) ? (",	@CacPrefix_1=" + Utils.TwoPipes + Utils.valNull(CacPrefix_1, addQuotes: false)) : "") + "";
		}
		#endif
	}
}
