using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbStockSharesDividend", Schema = "dbo")]
    public partial class StockSharesDividend
    {
        public StockSharesDividend()
        {

        }

        private static string _SysDataSP = "sp__StockSharesDividend";
        #if REPEAT // built in StockSharesDividend-Ext.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        private StockShares _StockShares;

        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required()]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Stock Shares")]
        [ForeignKey("StockSharesStockSharesFK")]
        public int StockSharesFK { get; set; }

        [Required()]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Dividend Per Share")]
        public decimal DividendPerShare { get; set; }

        [Required()]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Dividend Date")]
        public DateTime DividendDate { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #if REPEAT // built in StockSharesDividend-Ext.cs
        public string _ModelName { get { return "StockSharesDividend"; } }
        public string _TableName { get { return "tbStockSharesDividend"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbStockSharesDividend] "; } } 
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ": ");
        }

       
        #if REPEAT // built in StockSharesDividend-Ext.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\n", "");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (EntryID < 1 ? "" : $"EntryID={EntryID}&")
                    + (StockSharesFK < 1 ? "" : !withParents ? $"StockSharesFK={StockSharesFK}&" : StockSharesStockSharesFK.ToStringUrlParameters(withParents) + "&")
                    + (DividendPerShare == 0 ? "" : $"DividendPerShare={DividendPerShare}&")
                    + $"DividendDate={DividendDate.ToString()}&"
                    + (string.IsNullOrEmpty(Notes) ? "" : $"Notes={Notes}&")
                    + (CreatedBy == null ? "" : $"CreatedBy={CreatedBy}&")
                    + (CreatedOn == null ? "" : $"CreatedOn={CreatedOn}&")
                    + (UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy}&")
                    + (UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn}&")
                    + $"IsDeleted={IsDeleted}&"
                    + $"SysRowVersion={SysRowVersion}&"
                    + (string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&")
                    + "";
        }
        #if REPEAT // built in StockSharesDividend-Ext.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in StockSharesDividend-Ext.cs
        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingStockSharesDividendFKs(string sqlFilter = "")
        {
            return (await StockLibrary.Services.DTO.StockSharesHolding_X($"SELECT * FROM tbStockSharesHolding WHERE StockSharesDividendFK={EntryID.ToString()} {sqlFilter}")).ToList();
        }
        #endif
        [ForeignKey("StockSharesFK")]
        [InverseProperty("StockSharesDividendStockSharesFKs")]
        public virtual StockShares StockSharesStockSharesFK
        {
            get
            {
                if (StockSharesFK < 1)
                {
                    return null;
                }
                _StockShares = _StockShares ?? DTO.StockShares_X("SELECT * FROM tbStockShares WHERE EntryID=" + StockSharesFK.ToString()).FirstOrDefault();
                return _StockShares;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @SessionUserID=" + Utils.GetSessionValue(Models.Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID))
                 + ",@Search=" + search.valNull()
                 + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                 + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserID=" + Utils.GetSessionValue(Models.Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID))
                 + ",@Search=" + search.valNull()
                 + ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserID=" + Utils.GetSessionValue(Models.Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID))
                 + ",@Search=" + search.valNull()
                 + ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserID=" + Utils.GetSessionValue(Models.Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID))
                 + ",@Search=" + search.valNull()
                 + ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserID=" + Utils.GetSessionValue(Models.Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID))
                 + ",@Search=" + search.valNull()
                 + ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
