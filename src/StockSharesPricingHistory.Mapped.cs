using System.Globalization;
using System;
using System.Linq;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbStockSharesPricingHistory", Schema = "dbo")]
    public partial class StockSharesPricingHistory
    {
        private StockShares stockSharesStockSharesFK;

        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("StockSharesStockSharesFK")]
        [Display(Name = "Stock Shares")]

        public Int32 StockSharesFK { get; set; }

        [Display(Name = "Quoted Price")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
 
        public decimal QuotedPrice { get; set; }

        
        [Display(Name = "Quote Date")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime QuoteDate { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string _ModelName { get { return ("StockSharesPricingHistory"); } }
        public string _TableName { get { return "tbStockSharesPricingHistory"; } }
        public string _SelectSQL { get { return "Select * from tbStockSharesPricingHistory"; } }


        //----------------------------------------------------------------------
        public override string ToString()
        {
            return (ToStringUrlParameters()
                .Replace(@"&", @"%26")
                .Replace(@"=", @":")
                .Replace(@"?", @"")
                );
        }


        //----------------------------------------------------------------------
        public string ToStringJson(bool withParents = true)
        {
            return (ToStringUrlParameters(withParents)
                  .Replace(@"&", @"%26")
                  .Replace(@"=", @":")
                  .Replace(@"?", @"%3F")
                  .Replace(@"&", @"%2C")
                  .Replace(@"}", @"%7D")
                );
        }


        //----------------------------------------------------------------------
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                @"?" +
                ((EntryID < 1) ? @"" : @"EntryID=" + EntryID.ToString() + @"&") +
                ((StockSharesFK < 1) ? @"" : (!withParents) ? @"StockSharesFK=" + StockSharesFK.ToString() + @"&" : @"StockSharesStockSharesFK=" + StockSharesStockSharesFK.ToStringUrlParameters(withParents) + @"&") +
                ((QuotedPrice == decimal.Zero) ? @"" : @"QuotedPrice=" + QuotedPrice.ToString() + @"&") +
                @"QuoteDate=" + QuoteDate.ToString() + @"&" +
                (string.IsNullOrEmpty(Notes) ? "" : @"Notes=" + Notes + @"&") +
                (!CreatedBy.HasValue ? @"" : @"CreatedBy=" + CreatedBy.ToString() + @"&") +
                (!CreatedOn.HasValue ? @"" : @"CreatedOn=" + CreatedOn.ToString() + @"&") +
                (!UpdatedBy.HasValue ? @"" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&") +
                (!UpdatedOn.HasValue ? @"" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&") +
                @"IsDeleted=" + IsDeleted.ToString() + @"&" +
                @"SysRowVersion=" + SysRowVersion.ToString() + @"&" +
                (string.IsNullOrEmpty(SysRef) ? "" : @"SysRef=" + SysRef + @"&") +
                @"&";
        }


        //----------------------------------------------------------------------
        public string ToStringUrl()
        {
            return (ToStringUrlParameters()
                .Replace(@"?", "")
                .Replace(@"&", "")
                .Replace(@"=", "")
                );
        }

        //--------------------LINKS TO PARENTS ------------------
        #if REPEAT // built in StockSharesPricingHistory.cs
        [InverseProperty("StockSharesPricingHistoryStockSharesFKs")]
        [ForeignKey("StockSharesFK")]
        public virtual StockShares StockSharesStockSharesFK {
            get
            {
                return (StockSharesFK < 1) ? null : stockSharesStockSharesFK ?? (stockSharesStockSharesFK = DTO.StockShares_X(@"SELECT * FROM tbStockShares WHERE EntryID=" + StockSharesFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        public static string SysDataSP { private get; set; } = "SysData";

        /// <summary>
        /// Builds the call of the 'API' procedure in the database for a page of rows.
        /// </summary>
        #if REPEAT // built in StockSharesPricingHistory.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".StockSharesPricingHistory_ALL N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Builds the call of the 'API' procedure in the database for the first row.
        /// </summary>
        #if REPEAT // built in StockSharesPricingHistory.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".StockSharesPricingHistory_ALL N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Builds the call of the 'API' procedure in the database for the last row.
        /// </summary>
        #if REPEAT // built in StockSharesPricingHistory.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".StockSharesPricingHistory_ALL N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",NULL," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Builds the call of the 'API' procedure in the database for the previous row.
        /// </summary>
        #if REPEAT // built in StockSharesPricingHistory.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".StockSharesPricingHistory_ALL N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",NULL,NULL," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Builds the call of the 'API' procedure in the database for the next row.
        /// </summary>
        #if REPEAT // built in StockSharesPricingHistory.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".StockSharesPricingHistory_ALL N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",NULL,NULL,NULL," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    /// <summary>
    /// Class StockSharesPricingHistory_Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StockSharesPricingHistory_Search
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StockSharesPricingHistory_Search"/> class.
        /// </summary>
        public StockSharesPricingHistory_Search()
        {
        }

        /// <summary>
        /// Property EntryID_1
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Property StockSharesFK_1
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StockSharesFK")]
        public int? StockSharesFK_1 { get; set; }

        /// <summary>
        /// Property QuotedPrice_1
        /// </summary>
        [Display(Name = "QuotedPrice")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? QuotedPrice_1 { get; set; }

        /// <summary>
        /// Property QuoteDate_1
        /// </summary>
        [Display(Name = "QuoteDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? QuoteDate_1 { get; set; }

        /// <summary>
        /// Property Notes_1
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Property EntryID_2
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Property StockSharesFK_2
        /// </summary>
        [Display(Name = "StockSharesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StockSharesFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StockSharesFK_2 { get; set; }

        /// <summary>
        /// Property QuotedPrice_2
        /// </summary>
        [Display(Name = "QuotedPrice")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "QuotedPrice_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? QuotedPrice_2 { get; set; }

        /// <summary>
        /// Property QuoteDate_2
        /// </summary>
        [Display(Name = "QuoteDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "QuoteDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? QuoteDate_2 { get; set; }

        /// <summary>
        /// Property Notes_2
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        /// <summary>
        /// Sets the sys data sp.
        /// </summary>
        /// <value>The sys data sp.</value>
        public string SysDataSP { private get; set; } = "SysData";


        /// <summary>
        /// Searches this instance.
        /// </summary>
        /// <returns>System.String.</returns>
        public string Search()
        {
            return "EXEC " +
                    SysDataSP + ".StockSharesPricingHistory_ALL N'" +
                     ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', N'" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                     "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true) +

                    "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true) +

                    "," + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_1?.ToString(), true) +

                    "," + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_2?.ToString(), true) +

                    "," + ErpWeb.Services.MyCode.Utils.valNull(QuotedPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +

                    "," + ErpWeb.Services.MyCode.Utils.valNull(QuotedPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +

                    "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(QuoteDate_1)) +

                    "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(QuoteDate_2)) +

                    ((Notes_1 == null) ? "" : ",N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
                ;
        }
    }
}
