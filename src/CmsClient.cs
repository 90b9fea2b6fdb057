using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CmsClient.Mapped.cs
    [Table(@"tbCmsClient", Schema = @"dbo")]
    #endif
    public partial class CmsClient
    {
        //############ multiview Stuff ############
        public String _ModelName {
            get { return @"CmsClient"; }
        }
        public String _TableName {
            get { return @"dbo.tbCmsClient"; }
        }
        public String _SelectSQL {
            get { return @"SELECT * FROM [dbo].[fnCmsClient](@UserEntryID, @SessionID)"; }
        }

        #if REPEAT // built in CmsClient.Mapped.cs
        public override String ToString() {
            return ToStringUrlParameters().Replace("'NULL'", "NULL").Replace("ID: ", "?ID=").Replace("'", "");
        }
        public String ToStringJson(Boolean withParents = true) {
            return ToStringUrlParameters(withParents).Replace("'NULL'", "NULL").Replace("ID: ", "?ID=").Replace("\\\"", "&quot;").Replace("\"", "\\\"").Replace("\'", "\"");
        }
        #endif

        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return ""
                + "?ID=" + (this.EntryID < 1 ? "NULL" : "" + this.EntryID + "'")
                + ((String.IsNullOrEmpty(this.ClientName)) ? "" : "&ClientName='"+this.ClientName+"'")
+ ((!this.CustomerFK.HasValue) ? "" : (!withParents)
                        ? ("&CustomerFK='" + this.CustomerFK + "'")
                        : ("&CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&")
                    )
+ ((!this.CreatedBy.HasValue) ? "&CreatedBy='NULL'" : ("&CreatedBy='" + this.CreatedBy + "'"))
+ ((!this.CreatedOn.HasValue) ? "&CreatedOn='NULL'" : ("&CreatedOn='" + this.CreatedOn + "'"))
+ ((!this.UpdatedBy.HasValue) ? "&UpdatedBy='NULL'" : ("&UpdatedBy='" + this.UpdatedBy + "'"))
+ ((!this.UpdatedOn.HasValue) ? "&UpdatedOn='NULL'" : ("&UpdatedOn='" + this.UpdatedOn + "'"))
                + "&IsDeleted='" + this.IsDeleted + "'"
                + "&SysRowVersion='" + this.SysRowVersion + "'"
                + ((String.IsNullOrEmpty(this.SysRef) ? "" : ("&SysRef='" + this.SysRef + "'")))
                + "&_SearchOr=";
        }

        #if REPEAT // built in CmsClient.Mapped.cs
        public String ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?ID=", "").Replace("&_SearchOr=", "").Replace("'", "");
        }
        #endif

        #region Navigation property / Foreign Key Helpers

        // Init
        private Customer __CustomerCustomerFK;
        // GET
        #if REPEAT // built in CmsClient.Mapped.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("CmsClientCustomerFKs")]

        public virtual Customer CustomerCustomerFK
        {
            get { return (!this.CustomerFK.HasValue) ? null : (__CustomerCustomerFK ?? (__CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK).FirstOrDefault())); }
        }
        #endif

        // GET ALL
        #if REPEAT // built in CmsClient.Mapped.cs
        public virtual async Task<ICollection<CmsHtml>> CmsHtmlCmsClientFKs(String sqlFilter = "") {
            return await DTO.CmsHtml_XAsync(" WHERE (CmsClientFK = " + this.EntryID + ")" + sqlFilter);
        }
        #endif
        // GET ALL
        #if REPEAT // built in CmsClient.Mapped.cs
        public virtual async Task<ICollection<CmsSite>> CmsSiteCmsClientFKs(String sqlFilter = "") {
            return await DTO.CmsSite_XAsync(" WHERE (CmsClientFK = " + this.EntryID + ")" + sqlFilter);
        }
        #endif
        // GET ALL
        #if REPEAT // built in CmsClient.Mapped.cs
        public virtual async Task<ICollection<CmsValue>> CmsValueCmsClientFKs(String sqlFilter = "") {
            return await DTO.CmsValue_XAsync(" WHERE (CmsClientFK = " + this.EntryID + ")" + sqlFilter);
        }
        #endif

        #endregion

        #region Metods
        #if REPEAT // built in CmsClient.Mapped.cs
        public static String SysDataSP { private get; set; } = "dbo.spCmsClient";
        #endif

        public static String ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
            + @",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

        public static String RowFirst(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        public static String RowLast(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@LastID=" + id.ToString(CultureInfo.InvariantCulture);
        public static String RowPrevious(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        public static String RowNext(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@NextID=" + id.ToString(CultureInfo.InvariantCulture);

        #endregion
    }



    public partial class CmsClient_Search
    {
        #if REPEAT // built in CmsClient_Search.cs
        public String SysDataSP { private get; set; } = "dbo.spCmsClient";
        #endif

        // Search String
        public String Search()
            => @"EXEC "+ SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + (!(this.EntryID_1 == null) ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
                   + (!(this.EntryID_2 == null) ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
                   + (!(this.ClientName_1 == null) ? ",@ClientName_1=" + Utils.valNull(this.ClientName_1, false) : "")
                   + (!(this.CustomerFK_1 == null) ? ",@CustomerFK_1=" + Utils.valNull(this.CustomerFK_1.ToString(), true) : "")
                   + (!(this.CustomerFK_2 == null) ? ",@CustomerFK_2=" + Utils.valNull(this.CustomerFK_2.ToString(), true) : "")
                   + "";
    }
}
