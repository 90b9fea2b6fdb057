/*
 * Maps the tbPaymentChannel table to a model. It adds text serialisers, loads the related
 * BankDeposit and IceCheck rows, and builds EXEC statements for a SysData stored procedure.
 * PaymentChannel_Search turns the search-form criteria into one such EXEC. ALL and the four Row
 * methods all read the static SysDataSP, so assigning it changes the procedure for every one of
 * them at once. PaymentChannel_Search keeps its own per-instance copy of the name. ToString,
 * ToStringJson and ToStringUrl are all derived from ToStringUrlParameters by string replacement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model class for PaymentChannel.
    /// </summary>
    [Table("tbPaymentChannel", Schema = "dbo")]
    public partial class PaymentChannel
    {
        public PaymentChannel()
        {
        }

		/// <summary>
		/// Being static, a name assigned through SysDataSP stays in effect for every later caller
		/// in the process, not only the current request.
		/// </summary>
		private static string _SysDataSP = "[dbo].[PaymentChannel_SysData]";
        
        /// <summary>
        /// Identity key assigned by the database. An object not yet saved keeps 0, which
        /// ToStringUrlParameters leaves out because it writes EntryID only from 1 up.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        
        [Required]
        [Display(Name = "Payment Channel Name")]
        [MaxLength(150)]
        public string PaymentChannelName { get; set; }
        
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Rendered by MVC editor templates as a hidden field, so the row version is posted back
        /// with the form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        public string _ModelName
        {
            get
            {
                return "PaymentChannel";
            }
        }
        public string _TableName
        {
            get
            {
                return "[dbo].[tbPaymentChannel]";
            }
        }
        /// <summary>
        /// Returns SELECT * FROM [dbo].[tbPaymentChannel] with no filter or ordering.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"SELECT * FROM " + _TableName;
            }
        }

        /// <summary>
        /// Worked example: with EntryID 3, name Card, IsDeleted false and SysRowVersion 7, the
        /// parameters are
        /// ?&amp;EntryID=3&amp;PaymentChannelName=Card&amp;IsDeleted=False&amp;SysRowVersion=7&amp;_IsFirstEntry=false.
        /// After replacing = with =&gt;, &amp; with commas and removing ?, this becomes
        /// ,EntryID=&gt;3,PaymentChannelName=&gt;Card,IsDeleted=&gt;False,SysRowVersion=&gt;7,_IsFirstEntry=&gt;false,
        /// keeping the leading comma.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=","=>").Replace("&", ",").Replace("?", "");
        }

        /// <summary>
        /// Same pipeline as ToString, but colons, double quotes and apostrophes are then replaced
        /// with marker tokens and the ? is kept. A time such as 10:30:00 inside CreatedOn becomes
        /// 10@dbcl@30@dbcl@00.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", "=>").Replace("&", ",").Replace(":","@dbcl@").Replace("\"","@dbqu@").Replace("'","@dbap@");
        }

		/// <summary>
		/// Starts with ? and prefixes every pair with &amp;, so the output always begins ?&amp;.
		/// Null or empty optional fields are skipped. IsDeleted, SysRowVersion and the
		/// _IsFirstEntry=false marker are always written. Dates use DateTime.ToString in the
		/// current culture.
		/// </summary>
		public string ToStringUrlParameters(Boolean withParents = false)
        {
            string urlParameters = "?";
            
            
            urlParameters = urlParameters +  (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() : "");            
            urlParameters += string.IsNullOrEmpty(PaymentChannelName) ? "" : "&PaymentChannelName=" + PaymentChannelName;
            urlParameters += CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString();
            urlParameters += CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString();
            urlParameters += UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString();
            urlParameters += UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString();
            urlParameters += "&IsDeleted=" + IsDeleted;
            urlParameters += "&SysRowVersion=" + SysRowVersion;
            urlParameters += "&_IsFirstEntry=false";
            

            return urlParameters;
        }

		/// <summary>
		/// The _IsFirstEntry pair must be removed before every &amp; is stripped, because its
		/// pattern contains &amp;. The remaining pairs run together with no separator, for example
		/// EntryID=3PaymentChannelName=CardIsDeleted=FalseSysRowVersion=7.
		/// </summary>
		public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&_IsFirstEntry=false","").Replace("&", "");
        }

        
        /// <summary>
        /// Throws "Invalid filter" when CRUD.IsFilterCondition rejects sqlFilter. A non-empty
        /// filter that does not start with "and" (case-insensitive, after trimming) gets " AND " in
        /// front, so "Amount &gt; 0" becomes " AND Amount &gt; 0". The rows are matched on
        /// PaymentSendingChannelEntryID equal to this EntryID and ordered by EntryID.
        /// </summary>
        public virtual async Task<ICollection<BankDeposit>> BankDepositSendingChannelFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var bankDeposits = await DTO.BankDeposit ("SELECT * FROM tbBankDeposit WHERE PaymentSendingChannelEntryID = " + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");

            return bankDeposits;
        }

        /// <summary>
        /// Same filter check and AND prefixing as BankDepositSendingChannelFKs, but it reads
        /// tbIceCheck and matches PaymentModeEntryID.
        /// </summary>
        public virtual async Task<ICollection<IceCheck>> IceCheckPaymentModeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " AND " + sqlFilter;
            }

            var iceChecks = await DTO.IceCheck ("SELECT * FROM tbIceCheck WHERE PaymentModeEntryID = " + this.EntryID.ToString() + sqlFilter + " ORDER BY EntryID");

            return iceChecks;
        }


        #region SysData Methods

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
            string sql = "EXEC " + PaymentChannel.SysDataSP + " @OperationName = 'ALL'"
                            + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1")
                            + ", @Session  = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1")
                            + ", @Search = " + MyCode.Utils.valNull(search)
                            + ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sql;
        }


        public static string RowFirst(int id, string search = "")
        {
            string sql = "EXEC " + PaymentChannel.SysDataSP + " @OperationName = 'RowFirst'"
                            + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,"1")
                            + ", @Session  = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1")
                            + ", @Search = " + MyCode.Utils.valNull(search)
                            + ", @CurrentRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowLast(int id, string search = "")
        {
            string sql = "EXEC " + PaymentChannel.SysDataSP + " @OperationName = 'RowLast'"
                            + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1")
                            + ", @Session  = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1")
                            + ", @Search = " + MyCode.Utils.valNull(search)
                            + ", @CurrentRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string sql = "EXEC " + PaymentChannel.SysDataSP + " @OperationName = 'RowPrevious'"
                            + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1")
                            + ", @Session  = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1")
                            + ", @Search = " + MyCode.Utils.valNull(search)
                            + ", @CurrentRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowNext(int id, string search = "")
        {
            string sql = "EXEC " + PaymentChannel.SysDataSP + " @OperationName = 'RowNext'"
                            + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1")
                            + ", @Session  = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1")
                            + ", @Search = " + MyCode.Utils.valNull(search)
                            + ", @CurrentRowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PaymentChannel_Search 
    {
        public PaymentChannel_Search()
        {
        }
        
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }
            
        [MaxLength(150)]
        [Display(Name = "PaymentChannelName")]
        public string PaymentChannelName_1 { get; set; }


        /// <summary>
        /// Upper end of the EntryID range, configured to require a value greater than or equal to
        /// EntryID_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }
            
        [MaxLength(150)]
        [Display(Name = "PaymentChannelName")]
        public string PaymentChannelName_2 { get; set; }

        /// <summary>
        /// Instance copy of the procedure name. Assigning it affects only this search object, not
        /// the static name on PaymentChannel.
        /// </summary>
        private string _SysDataSP = "[dbo].[PaymentChannel_SysData]";
        public string SysDataSP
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
        public string Search()
        {
            string sql = "EXEC " + SysDataSP + " @OperationName = 'SEARCH'"
                            + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1")
                            + ", @Session  = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1")
                            + (!EntryID_1.HasValue ? "" : ", @SearchEntryID1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
							+ (!EntryID_2.HasValue ? "" : ", @SearchEntryID2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                            + (PaymentChannelName_1 == null ? "" : ", @SearchPaymentChannelName = " + MyCode.Utils.valNull(PaymentChannelName_1, false));

            return sql;
        }
    }
}
