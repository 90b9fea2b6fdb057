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


    #if REPEAT // built in WsElvedorGetAccountInOther.Mapped.cs
    [Table("tbWsElvedorGetAccountInOther", Schema = "dbo")]
    #endif
    public partial class WsElvedorGetAccountInOther
    {
        //===================================== LINQ 


        public string _ModelName
        {
            get { return "WsElvedorGetAccountInOther"; }
        }
        public string _TableName
        {
            get { return "tbWsElvedorGetAccountInOther"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM " + _TableName; }
        }


        //===================================== Default\LINQ


        #if REPEAT // built in WsElvedorGetAccountInOther.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "§").Replace("?", "$").Replace(Constants.vbCrLf, "");
        }
        #endif


        #if REPEAT // built in WsElvedorGetAccountInOther.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "§").Replace("?", "$").Replace("=", "µ").Replace("#", "º").Replace(Constants.vbCrLf, "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                      + (this.EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                      + (this.WsElvedorApiFK < 1 ? "" : (withParents ? "WsElvedorApiWsElvedorApiFK=" + this.WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + "#" : "WsElvedorApiFK=" + WsElvedorApiFK.ToString() + "&"))
                      + (string.IsNullOrEmpty(this.Bankcode) ? "Bankcode=" + Constants.vbCr + "&" : "Bankcode=" + this.Bankcode + "&")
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
        #endif


        #if REPEAT // built in WsElvedorGetAccountInOther.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("§", "").Replace("&", "");
        }
        #endif


        //===================================== Parents


        [ForeignKey("WsElvedorApiFK")]
        [InverseProperty("WsElvedorGetAccountInOtherWsElvedorApiFKs")]
        virtual public WsElvedorApi WsElvedorApiWsElvedorApiFK
        {
            get
            {
                return WsElvedorApiFK < 1 ? null : wsElvedorApiWsElvedorApiFK ?? (wsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID = " + WsElvedorApiFK.ToString()).FirstOrDefault());
            }
        }


        private WsElvedorApi wsElvedorApiWsElvedorApiFK;


        //===================================== SQL


        private static string sysDataSP = "dboWsElvedor.WebService_WsElvedorGetAccountInOther_Search";


        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #if REPEAT // built in WsElvedorGetAccountInOther.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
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
        #endif
    }
    #endregion
}
