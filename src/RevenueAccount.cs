/*
 * Maps a row of dbo.tbRevenueAccount, which ties a revenue to a bank account from a start date
 * with an optional stop date, and carries validation and display attributes for MVC forms. The
 * linked Revenue and BankAccount are fetched through DTO on the first read of their navigation
 * properties and then cached in private fields. The static Fetch SP builders only produce exec
 * strings for the procedure named in SysDataSP, filling in the current session's user id and
 * session id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbRevenueAccount", Schema = "dbo")]
    public class RevenueAccount
    {               
        /// <summary>
        /// Static and shared by every instance; assigning SysDataSP redirects all later ALL and Row
        /// strings built by this class.
        /// </summary>
        private static string _sysDataSP = "usd_RevenueAccount";
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        /// <summary>
        /// Cache for RevenueRevenueFK. Once it is set it is kept even if RevenueFK changes
        /// afterwards, so the getter goes on returning the first revenue it loaded.
        /// </summary>
        private Revenue _revenueRevenueFK;
        private BankAccount _bankAccountBankAccountFK;

        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// Entity Framework pairs this key with the RevenueRevenueFK navigation; BankAccountFK gets
        /// its pairing only from the attribute on BankAccountBankAccountFK.
        /// </summary>
        [Display(Name = "Revenue")]
        [Required]
        [ForeignKey("RevenueRevenueFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int RevenueFK { get; set; }
        [Required]
        [Display(Name = "Bank Account")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }
        [Required]
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }
        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Active?")]
        public bool IsActive { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        //childs of current model


        //lookups of current model

		/// <summary>
        /// MasterUp table: dbo.tbRevenue
        /// </summary>
        [ForeignKey("RevenueFK")]
        [InverseProperty("RevenueAccountRevenueFKs")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            {
                // Waits on the DTO task through Result and keeps the first match. A missing or
                // soft-deleted revenue yields null, which is not cached, so every later read runs
                // the query again.
                if (_revenueRevenueFK == null)
                    _revenueRevenueFK = DTO.Revenue("SELECT * FROM [" + Constants.ErpDbName() + "].[dbo].[tbRevenue] WHERE IsDeleted=0 AND EntryID=" + this.RevenueFK).Result.FirstOrDefault();
                return _revenueRevenueFK;
            }
        }

		/// <summary>
        /// MasterUp table: dbo.tbBankAccount
        /// </summary>
        [ForeignKey("BankAccountFK")]
        [InverseProperty("RevenueAccountBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                // Same lazy pattern as RevenueRevenueFK, matching bank accounts with IsDeleted 0
                // and EntryID equal to BankAccountFK; a null result is likewise fetched again on
                // the next read.
                if (_bankAccountBankAccountFK == null)
                    _bankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM [" + Constants.ErpDbName() + "].[dbo].[tbBankAccount] WHERE IsDeleted=0 AND EntryID=" + this.BankAccountFK).Result.FirstOrDefault();
                return _bankAccountBankAccountFK;
            }
        }

        #region Fetch SPs

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments are code 132, the session user id or -1, the session id passed through
            // Utils.SingleQuotesExceptNull, and the search text through Utils.valNull. Then come
            // the page number and size, formatted in the invariant culture so the SQL text does
            // not depend on the server's culture.
            return $@"exec dbo.{SysDataSP} 132, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // Each Row builder repeats ALL's first three arguments, then takes the search text and
            // the current id instead of paging values; the builders differ only in the leading
            // code.
            return $@"exec dbo.{SysDataSP} -113, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"exec dbo.{SysDataSP} -115, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec dbo.{SysDataSP} -114, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"exec dbo.{SysDataSP} -116, {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion
    }

}
