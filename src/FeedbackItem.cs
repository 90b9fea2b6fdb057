using System;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbFeedbackItem", Schema = "dbo")]
    public partial class FeedbackItem
    {
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("'", "\"").Replace("]]", "]").Replace("[[", "[");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "{"
                + (EntryID < 1 ? "{EntryID:null}" : "{EntryID:" + EntryID.ToString() + "}")
                + (string.IsNullOrEmpty(FeedbackItemName) ? "{FeedbackItemName:null}" : "{FeedbackItemName:'" + FeedbackItemName + "'}")
                + (CreatedBy == null ? "{CreatedBy:null}" : "{CreatedBy:" + CreatedBy + "}")
                + (CreatedOn == null ? "{CreatedOn:null}" : "{CreatedOn:'" + CreatedOn.ToString() + "'}")
                + (UpdatedBy == null ? "{UpdatedBy:null}" : "{UpdatedBy:" + UpdatedBy + "}")
                + (UpdatedOn == null ? "{UpdatedOn:null}" : "{UpdatedOn:'" + UpdatedOn.ToString() + "'}")
                + "{IsDeleted:" + IsDeleted.ToString() + "}"
                + "{SysRowVersion:" + SysRowVersion.ToString() + "}"
                + "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("'", "").Replace("}", "");
        }

        #if REPEAT // built in FeedbackItem.Mapped.cs
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public int EntryID { get; set; }
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public string FeedbackItemName { get; set; }
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public int? CreatedBy { get; set; }
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public DateTime? CreatedOn { get; set; }
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public int? UpdatedBy { get; set; }
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public DateTime? UpdatedOn { get; set; }
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public bool IsDeleted { get; set; } = false;
        [JsonConverter(converterType: typeof(SoftJsonConverter))]
        public Int64 SysRowVersion { get; set; } = 0;
        #endif

        #if REPEAT // built in FeedbackItem.Mapped.cs
        public string _ModelName { get { return "FeedbackItem"; } }
        public string _TableName { get { return "dbo.tbFeedbackItem"; } }
        public string _SelectSQL { get { return @" select * from FeedbackItem "; } }
        #endif

        public virtual async Task<ICollection<VisitorFeedbackDetails>> VisitorFeedbackDetailsFeedbackItemFKs(string sqlFilter = "")
        {
            VisitorFeedbackDetails_Search FeedbackItemFK_search = new VisitorFeedbackDetails_Search();
            if (!string.IsNullOrEmpty(sqlFilter)) FeedbackItemFK_search.CustomWhere = sqlFilter;
            FeedbackItemFK_search.FeedbackItemFK_1 = this.EntryID;
            return await FeedbackItemFK_search.SearchAsync();
        }

        #if REPEAT // built in FeedbackItem.Mapped.cs
        public static string SysDataSP { private get; set; } = "sp_SysData_353_FeedbackItem";
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                + @" exec " + (SysDataSP)
                + @"	 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + @"	,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + @"	,@Search = " + Utils.valNull(search)
                + @"	,@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + @"	,@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
                + @" exec " + (SysDataSP)
                + @"	 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + @"	,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + @"	,@Search = " + Utils.valNull(search)
                + @"    ," + "@First=1," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowLast(int id, string search = "")
        {
            return ""
                + @" exec " + (SysDataSP)
                + @"	 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + @"	,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + @"	,@Search = " + Utils.valNull(search)
                + @"    ," + "@Last=1," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + @" exec " + (SysDataSP)
                + @"	 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + @"	,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + @"	,@Search = " + Utils.valNull(search)
                + @"    ," + "@Previous=1," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowNext(int id, string search = "")
        {
            return ""
                + @" exec " + (SysDataSP)
                + @"	 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + @"	,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + @"	,@Search = " + Utils.valNull(search)
                + @"    ," + "@Next=1," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
    }
}
