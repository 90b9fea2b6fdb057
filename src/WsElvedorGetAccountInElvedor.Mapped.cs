using System.Linq;
using ErpWeb.Services.MyCode;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    #region CS


    [Table("tbWsElvedorGetAccountInElvedor", Schema = "dbo")]
    public partial class WsElvedorGetAccountInElvedor
    {
        //===================================== LINQ 


        public string _ModelName
        {
            get { return "WsElvedorGetAccountInElvedor"; }
        }
        public string _TableName
        {
            get { return "tbWsElvedorGetAccountInElvedor"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM " + _TableName; }
        }


        //===================================== Default\LINQ


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "§").Replace("?", "$").Replace(Constants.vbCrLf, "");
        }


        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "§").Replace("?", "$").Replace("=", "µ").Replace("#", "º").Replace(Constants.vbCrLf, "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                      + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                      + (WsElvedorApiFK < 1 ? "" : (withParents ? "WsElvedorApiWsElvedorApiFK=" + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + "#" : "WsElvedorApiFK=" + WsElvedorApiFK.ToString() + "&"))
                      + (string.IsNullOrEmpty(this.AccountNumber) ? "AccountNumber=" + Constants.vbCr + "&" : "AccountNumber=" + this.AccountNumber + "&")
                      + (string.IsNullOrEmpty(this.Hash) ? "Hash=" + Constants.vbCr + "&" : "Hash=" + this.Hash + "&")
                      + (string.IsNullOrEmpty(this.Responsecode) ? "Responsecode=" + Constants.vbCr + "&" : "Responsecode=" + this.Responsecode + "&")
                      + (string.IsNullOrEmpty(this.Responsedesc) ? "Responsedesc=" + Constants.vbCr + "&" : "Responsedesc=" + this.Responsedesc + "&")
                      + (string.IsNullOrEmpty(this.AccountName) ? "AccountName=" + Constants.vbCr + "&" : "AccountName=" + this.AccountName + "&")
                      + (!this.CreatedBy.HasValue ? "CreatedBy=" + Constants.vbCr + "&" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                      + (!this.CreatedOn.HasValue ? "CreatedOn=" + Constants.vbCr + "&" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                      + (!this.UpdatedBy.HasValue ? "UpdatedBy=" + Constants.vbCr + "&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                      + (!this.UpdatedOn.HasValue ? "UpdatedOn=" + Constants.vbCr + "&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                      + "IsDeleted=" + this.IsDeleted.ToString() + "&"
                      + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                      + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=" + Constants.vbCr + "&" : "SysRef=" + this.SysRef + "&")
                      + "";
        }


        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("§", "").Replace("&", "");
        }


        //===================================== Parents


        [ForeignKey("WsElvedorApiFK")]
        [InverseProperty("WsElvedorGetAccountInElvedorWsElvedorApiFKs")]
        virtual public WsElvedorApi WsElvedorApiWsElvedorApiFK
        {
            get
            {
                return WsElvedorApiFK < 1 ? null : wsElvedorApiWsElvedorApiFK ?? (wsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID = " + WsElvedorApiFK.ToString()).FirstOrDefault());
            }
        }


        private WsElvedorApi wsElvedorApiWsElvedorApiFK;


        //===================================== SQL


        private static string sysDataSP = "dboWsElvedor.WebService_WsElvedorGetAccountInElvedor_Search";


        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #if REPEAT // built in WsElvedorGetAccountInElvedor.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorGetAccountInElvedor_Search
    {
        private string sysDataSP = "dboWsElvedor.WebService_WsElvedorGetAccountInElvedor_Search";


        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                    + (!this.EntryID_1.HasValue ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true) + "")
                    + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "")
                    + (!this.WsElvedorApiFK_1.HasValue ? "" : ", @WsElvedorApiFK = " + Utils.valNull(WsElvedorApiFK_1.ToString(), true) + "")
                    + (!this.WsElvedorApiFK_2.HasValue ? "" : ", @WsElvedorApiFK_2 = " + Utils.valNull(WsElvedorApiFK_2.ToString(), true) + "")
                    + (this.AccountNumber_1 == null ? "" : ", @AccountNumber = " + Utils.valNull(AccountNumber_1, false) + "")
                    + (this.Hash_1 == null ? "" : ", @Hash = " + Utils.valNull(Hash_1, false) + "")
                    + (this.Responsecode_1 == null ? "" : ", @Responsecode = " + Utils.valNull(Responsecode_1, false) + "")
                    + (this.Responsedesc_1 == null ? "" : ", @Responsedesc = " + Utils.valNull(Responsedesc_1, false) + "")
                    + (this.AccountName_1 == null ? "" : ", @AccountName = " + Utils.valNull(AccountName_1, false) + "")
                    + "";
        }
    }
    #endregion
}
