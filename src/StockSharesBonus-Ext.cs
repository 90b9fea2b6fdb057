using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //------------------------------------------------------  
    //! <summary>
    //! StockSharesBonus Model  
    //! </summary>
    //--------------------------------------------------
    #if REPEAT // built in StockSharesBonus.cs
    [Table("tbStockSharesBonus", Schema = "dbo")]
    #endif
    public partial class StockSharesBonus
    {
        private static string SysDataSP = "dbo.fun_StockSharesBonus_Search";

        /// <summary>
        /// Model Name
        /// </summary>
        public string _ModelName { get { return "تجزئة و اسهم مجانية"; } }

        /// <summary>
        /// Table Name
        /// </summary>
        public string _TableName { get { return "tbStockSharesBonus"; } }

        /// <summary>
        /// SelectSQL to be used for reading the records
        /// </summary>
        public string _SelectSQL { get { return @"
            SELECT A0.EntryID, A0.StockSharesFK, A0.BonusFactor, A0.BonusDate, A0.Notes, A0.CreatedBy, A0.CreatedOn, A0.UpdatedBy, A0.UpdatedOn, A0.SysRowVersion, A0.IsDeleted, A0.SysRef
            FROM tbStockSharesBonus A0
        "; } }

        /// <summary>
        /// ToString() => JSON properties of current object with URL parameters formatting.
        /// </summary>
        #if REPEAT // built in StockSharesBonus.cs
        public override string ToString() { return ToStringUrlParameters(false).Replace("\"", "'").Replace("{'", ",").Replace("',", ""); }
        #endif

        /// <summary>
        /// ToStringJson() => JSON properties of current object with JSON formatting.
        /// </summary>
        #if REPEAT // built in StockSharesBonus.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{'", ",").Replace("','", ", ").Replace("':'", "': '").Replace("':", "': ");
        }
        #endif

        /// <summary>
        /// ToStringUrlParameters() => JSON properties of current object with URL parameters formatting.
        /// </summary>
        #if REPEAT // built in StockSharesBonus.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "," + (this.EntryID < 1 ? "{'entryID':'0'," : "{'entryID':'" + this.EntryID.ToString() + "',") +
            (this.StockSharesFK < 1 ? "" : !withParents ? "'stockSharesFK':'" + this.StockSharesFK.ToString() + "'," : "'stockSharesFK':'" + this.StockSharesStockSharesFK.ToStringUrlParameters(withParents) + "',") +
            (this.BonusFactor == 0 ? "'bonusFactor':''," : "'bonusFactor':'" + this.BonusFactor.ToString() + "',") + "'bonusDate':'" + this.BonusDate.ToString() + "'," + (String.IsNullOrEmpty(this.Notes) ? "'notes':''," : "'notes':'" + this.Notes + "',") + (!this.CreatedBy.HasValue ? "'createdBy':''," : "'createdBy':'" + this.CreatedBy.ToString() + "',") + (!this.CreatedOn.HasValue ? "'createdOn':''," : "'createdOn':'" + this.CreatedOn.ToString() + "',") + (!this.UpdatedBy.HasValue ? "'updatedBy':''," : "'updatedBy':'" + this.UpdatedBy.ToString() + "',") + (!this.UpdatedOn.HasValue ? "'updatedOn':''," : "'updatedOn':'" + this.UpdatedOn.ToString() + "',") + "'IsDeleted':'" + this.IsDeleted.ToString() + "','SysRowVersion':'" + this.SysRowVersion.ToString() + "'," + (String.IsNullOrEmpty(this.SysRef) ? "'SysRef':''" : "'SysRef':'" + this.SysRef + "',") + "}";
        }
        #endif

        /// <summary>
        /// ToStringUrl() => JSON properties of current object (without URL parameters formatting).
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(",", "").Replace("}", "").Replace("',", "");
        }

        /// <summary>
        /// Query related tbStockSharesHolding by [StockSharesBonusFK] foreignkey from StockSharesHolding using StockSharesBonusFK
        /// </summary>
        #if REPEAT // built in StockSharesBonus.cs
        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingStockSharesBonusFKs(string sqlFilter = "")
        {
            return DTO.StockSharesHoldingList("SELECT A0.EntryID, A0.StockSharesFK, A0.PersonsInfoFK, A0.SharesCount, A0.StockSharesBonusFK, A0.StockSharesDividendFK, A0.CreatedBy, A0.CreatedOn, A0.UpdatedBy, A0.UpdatedOn, A0.SysRef, A0.SysRowVersion, A0.IsDeleted FROM tbStockSharesHolding A0 WHERE A0.IsDeleted = 0 AND A0.StockSharesBonusFK = " + this.EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter.Trim()) ? "" : " AND (" + sqlFilter + ")") + "", false);
        } // StockSharesHoldingStockSharesBonusFKs
        #endif

        StockShares MyStockSharesStockSharesFK;
        /// <summary>
        /// Query related [StockShares] by [StockSharesFK] foreignkey from StockShares
        /// </summary>
        [ForeignKey("StockSharesFK")]
        [InverseProperty("StockSharesBonusStockSharesFKs")]
        public virtual StockShares StockSharesStockSharesFK
        {
            get
            {
                if (this.StockSharesFK < 1) { return null; } // No FK value => No data!!

                return MyStockSharesStockSharesFK ?? (MyStockSharesStockSharesFK = DTO.StockShares_X("SELECT A0.EntryID, A0.CompanyName, A0.Symbol, A0.Notes, A0.CreatedBy, A0.CreatedOn, A0.UpdatedBy, A0.UpdatedOn, A0.SysRef, A0.SysRowVersion, A0.IsDeleted FROM tbStockShares A0 WHERE A0.EntryID = " + this.StockSharesFK.ToString()).FirstOrDefault());
            }
        } // StockSharesStockSharesFK

        //------------------------------------------------------  
        //! <summary>
        //! Get_StockSharesBonus_ALL  
        //! </summary>
        //------------------------------------------------------  
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        } // ALL

        //------------------------------------------------------  
        //! <summary>
        //! RowFirst  
        //! </summary>
        //------------------------------------------------------  
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture) + ")";
        } // RowFirst

        //------------------------------------------------------  
        //! <summary>
        //! RowLast  
        //! </summary>
        //------------------------------------------------------  
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", -" + id.ToString(CultureInfo.InvariantCulture) + ")";
        } // RowLast

        //------------------------------------------------------  
        //! <summary>
        //! RowPrevious  
        //! </summary>
        //------------------------------------------------------  
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", -1, -" + id.ToString(CultureInfo.InvariantCulture) + ")";
        } // RowPrevious

        //------------------------------------------------------  
        //! <summary>
        //! RowNext  
        //! </summary>
        //------------------------------------------------------  
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ", 1, " + id.ToString(CultureInfo.InvariantCulture) + ")";
        } // RowNext

    } // StockSharesBonus   

} // ErpWeb.Services.Models
