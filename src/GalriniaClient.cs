using System;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DTO.GalriniaClient.cs
    [Table("tbGalriniaClient", Schema = "dbo")]
    #endif
    public partial class GalriniaClient
    {
        #if REPEAT // built in DTO.GalriniaClient.cs
        public static string SysDataSP { private get; set; } = "sp_GalriniaClient_Read_Data";
        #endif
        public GalriniaClient()
        { }

        public string _ModelName
        {
            get { return "GalriniaClient"; }
        }

        public string _TableName
        {
            get { return "tbGalriniaClient"; }
        }

        public string _SelectSQL
        {
            get { return "select * from dbo.tbGalriniaClient"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&", ", ")
                .Replace(":{", "&")
                .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", ", ")
                .Replace(":{", "&")
                .Replace("=", "': '")
                .Replace("&, ", "': {'")
                .Replace(", ", "', '");
        }

        #if REPEAT // built in DTO.GalriniaClient.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                + ((EntryID >= 1) ? "eId1=" + EntryID + "&" : "")
                + ((string.IsNullOrEmpty(MainEmailAddress)) ? "" : "MainEmailAddress=" + MainEmailAddress + "&")
                + ((string.IsNullOrEmpty(OtherEmails)) ? "" : "OtherEmails=" + OtherEmails + "&")
                + ((string.IsNullOrEmpty(PhoneNumbers)) ? "" : "PhoneNumbers=" + PhoneNumbers + "&")
                + ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + "&")
                + ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + "&")
                + ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + "";
        }
        #endif

        #if REPEAT // built in DTO.GalriniaClient.cs
        public string ToStringUrl()
        {
            var x = ToStringUrlParameters(false).Replace("&", "");
            return x;
        }
        #endif

        
        
        #if REPEAT // built in DTO.GalriniaClient.cs
        public virtual async Task<ICollection<GalriniaClientProject>> GalriniaClientProjectGalriniaClientFKs(string sqlFilter="")
        {
            return await GalriniaClientProject.Get(sqlFilter + " and GalriniaClientFK = " + this.ID.ToString());
        }
        #endif
        
        #if REPEAT // built in DTO.GalriniaClient.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif
        
        #if REPEAT // built in DTO.GalriniaClient.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'first', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif
        
        #if REPEAT // built in DTO.GalriniaClient.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'last', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif
        
        #if REPEAT // built in DTO.GalriniaClient.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'previous', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif
        
        #if REPEAT // built in DTO.GalriniaClient.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'next', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endif

        public string Address { get; set; }
        public string FirstName { get; set; }
        public string PostCode { get; set; }
        public string State { get; set; }
        public int? WhatsAppNo { get; set; }
        public string EmailClick { get; set; }
        public string EmailNoClick { get; set; }
        public string Surname { get; set; }
    }
}
