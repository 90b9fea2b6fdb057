using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbProbateRole", Schema = "dbo")]
	public partial class ProbateRole
	{
		#if REPEAT // built in ProbateRole.cs
		public ProbateRole() { }
		#endif

		#region properties
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		[MaxLength(150)]
		[Required]
		[Display(Name = "Probate Role Name")]
		public string ProbateRoleName { get; set; }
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
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		#endregion

		#region json properties
		public string _ModelName { get { return "ProbateRole"; } }
		public string _TableName { get { return "dbo.tbProbateRole"; } }
		public string _SelectSQL { get { return "select * from dbo.tbProbateRole where EntryID=@EntryID"; } }
		#endregion

		#region methods
		public override string ToString()
        {
            return ToStringUrlParameters().Replace(
				"&", ",").Replace(
				"=", "=@ ").Replace(
				"?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(
				"&", ",").Replace(
				"=", "=@ ").Replace(
				"\"", @"\""").Replace(
				"'", "''").Replace(
				"\r\n", @"\r\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID + "&") + 
				(string.IsNullOrEmpty(ProbateRoleName) ? "ProbateRoleName=&" : "ProbateRoleName=" + ProbateRoleName + "&") + 
				(CreatedBy.HasValue ? "CreatedBy=" + CreatedBy + "&": "CreatedBy=&") + 
				(CreatedOn.HasValue ? "CreatedOn=" + CreatedOn + "&": "CreatedOn=&") + 
				(UpdatedBy.HasValue ? "UpdatedBy=" + UpdatedBy + "&": "UpdatedBy=&") + 
				(UpdatedOn.HasValue ? "UpdatedOn=" + UpdatedOn + "&": "UpdatedOn=&") + 
				"IsDeleted=" + IsDeleted + "&" + 
				"SysRowVersion=" + SysRowVersion + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(
				"?", "").Replace(
				"EntryID=&", "").Replace(
				"&", "");
        }

        #endregion

		#region reference methods

		/// <summary>
		///  all ProbateParty
		/// </summary>
		public async virtual Task<ICollection<ProbateParty>> ProbatePartyProbateRoleFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "")
            {
				if (!sqlFilter.Trim().ToLower().StartsWith("and"))
                {
					sqlFilter = "and " + sqlFilter;
				}
			}
			List<ProbateParty> ret = await DTO.ProbateParty("select * from admin.tbProbateParty where ProbateRoleFK=" + this.EntryID.ToString() + sqlFilter + " and IsDeleted=0;");
			return ret;
        }

        #endregion

        #region static methods
        private static string _SysDataSP = "admin.uspProbateRole_Search";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @SessionUserAccountEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",@search=" + search.valNull() + ",@offsetFetchOn=1,@pageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SessionUserAccountEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",@search=" + search.valNull() + ",@first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SessionUserAccountEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",@search=" + search.valNull() + ",@last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SessionUserAccountEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",@search=" + search.valNull() + ",@previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SessionUserAccountEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",@search=" + search.valNull() + ",@next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
