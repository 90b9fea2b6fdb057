#region using

using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in StockSharesSplit.Mapped.cs
    [Table(@"tbStockSharesSplit", Schema = "dbo")]
    #endif
    public partial class StockSharesSplit
    {
        //Table:tbStockSharesSplit StockSharesSplit.cs

        #region ToString

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public string _ModelName => @"StockSharesSplit";
        public string _TableName => @"tbStockSharesSplit";
        public string _SelectSQL => @"select * from tbStockSharesSplit";
        #endif

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(@"""", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            //converted to json string
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("=", @""":""")
                .Replace("{", @"{""")
                .Replace("}", @"""}");
        }

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                $"?{(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : @"")}{(StockSharesFK < 1 ? "" : withParents ? "StockSharesStockSharesFK=" + StockSharesStockSharesFK.ToStringUrlParameters(withParents) + "&" : "StockSharesFK=" + StockSharesFK.ToString() + "&")}{(SplitFactor == 0.0m ? "" : "SplitFactor=" + SplitFactor.ToString() + "&")}SplitDate={SplitDate.ToString()}&{(string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")}{(CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")}{(CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")}{(UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}{(UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}IsDeleted={IsDeleted.ToString()}&SysRowVersion={SysRowVersion.ToString()}&{(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")}SysRef=";
        }
        #endif

        public string ToStringUrl()
        {
            //for crud api appending

            return ToStringUrlParameters().Replace("?", "").Replace("SysRef=", "")
                .Replace(@"""", "");
        }

        #endregion ToString

        #region Virtuals and SQL Helper

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public virtual Task<ICollection<StockSharesHolding>>
            StockSharesHoldingStockSharesSplitFKs(string sqlFilter = "")
        {
            //StockSharesHolding
            return new ModelsEntities().StockSharesHoldingStockSharesSplitFKByStockSharesSplitFKs(EntryID, sqlFilter);
        }
        #endif

        #endregion Virtuals and SQL Helper

        #region Foreign Keys

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        private StockShares _StockSharesStockSharesFK;
        #endif

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        [ForeignKey("StockSharesFK")]
        [InverseProperty("StockSharesSplitStockSharesFKs")]
        public virtual StockShares StockSharesStockSharesFK => StockSharesFK < 1
            ? null
            : _StockSharesStockSharesFK ?? (_StockSharesStockSharesFK =
                  DTO.StockShares_X(@"SELECT * FROM tbStockShares WHERE EntryID=" + StockSharesFK.ToString()).FirstOrDefault());
        #endif

        #endregion

        #region Procedures (user defined)


        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch  = {Utils.valNull(search)}, @pPageNo  = {pageNo.ToString(CultureInfo.InvariantCulture)}, @pPageSize  = {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pMinRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif


        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pMaxRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif


        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pNextRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif


        #if REPEAT // built in StockSharesSplit.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return
                $@"exec {SysDataSP}_List @pUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @pSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @pSearch = {Utils.valNull(search)}, @pPageNo = 0, @pPageSize = 1, @pPrevRow = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #endregion Procedures (user defined)
    }
}
