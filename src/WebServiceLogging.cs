using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;





namespace ErpWeb.Services.Models
    {
    #if REPEAT // built in ErpJune2025.Models.Services.cs
    [Table("tbWebServiceLogging", Schema = "dbo")]
    #endif
    public partial class WebServiceLogging
    {
        #if REPEAT // built in ErpJune2025.Models.Services.cs
        public string _ModelName => "WebServiceLogging";
        public string _TableName => "tbWebServiceLogging";
        public string _SelectSQL => "[Ref.WebServiceLogging]";
        public static string SysDataSP { private get; set; } = "[dbo].[hrWebServiceLoggingData]";
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("&","").Replace("SR=","").Replace(";","");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "").Replace("SR=", "").Replace("=", ":")
                            .Replace(";", ",")
                            ;
        }

        #if REPEAT // built in ErpJune2025.Models.Services.cs
        public string ToStringUrlParameters(bool withParents = false )
        {
            return "SR="
+ (  EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ";" ) 
+ (!string.IsNullOrEmpty(SourceUrl) ? "SourceUrl=" + SourceUrl + ";" : "")
+ (string.IsNullOrEmpty(DestinationUrl) ?"":"DestinationUrl=" + DestinationUrl + ";") 
+ "TimeSent=" + TimeSent.ToString() + ";"
+ (string.IsNullOrEmpty( Username ) ?"" : "Username=" + Username + ";" ) 
+ (string.IsNullOrEmpty( RequestDump ) ?"" : "RequestDump=" + RequestDump + ";" ) 
+ (string.IsNullOrEmpty( ResponseDump ) ?"" : "ResponseDump=" + ResponseDump + ";" ) 
+ ( !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ";" ) 
+ ( !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ";" ) 
+ ( !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ";" ) 
+ ( !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ";" ) 
+ "IsDeleted=" + IsDeleted.ToString() + ";"
+ "SysRowVersion=" + SysRowVersion.ToString() + ";"
				;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("SR=","").Replace("&ID=-1","").Replace(";","");
        }
        #endif
		
		
        #if REPEAT // built in ErpJune2025.Models.Services.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
      ,@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ErpJune2025.Models.Services.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ErpJune2025.Models.Services.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ErpJune2025.Models.Services.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ErpJune2025.Models.Services.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + @"
      @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
      ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
      ,@Search=" + Utils.valNull(search) + @"
      ,@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif



    }
}
