using System.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>Represents the search entity model class for the 'WsAccessAccountStmtTrans' table from the &quot;EC4_P&quot; database.</summary>
    public partial class WsAccessAccountStmtTrans_Search
    {
        public WsAccessAccountStmtTrans_Search()
        {
        }

        private string sysDataSP = "dbo.my_Sys_Search";
        /// <summary>Sets or gets the schema-qualified name of the system stored procedure used for parsing search SQL filters. Defaults to &quot;" + "dbo" + @".my_Sys_Search" + @"&quot;.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        public string Search()
        {
    return "EXEC " + this.SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (!EntryID_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (!WsAccessAccountStmtFK_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_WsAccessAccountStmtFK_1 = " + Utils.valNull(WsAccessAccountStmtFK_1.ToString(), true)) + (!WsAccessAccountStmtFK_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_WsAccessAccountStmtFK_2 = " + Utils.valNull(WsAccessAccountStmtFK_2.ToString(), true)) + (TrnRefNo_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_TrnRefNo_1 = " + Utils.valNull(TrnRefNo_1, false)) + (!TranAmount_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_TranAmount_1 = " + Utils.valNull(TranAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!TranAmount_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_TranAmount_2 = " + Utils.valNull(TranAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrCrInd_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_DrCrInd_1 = " + Utils.valNull(DrCrInd_1, false)) + (TranNarration_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_TranNarration_1 = " + Utils.valNull(TranNarration_1, false)) + (!PostedDate_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_PostedDate_1 = " + Utils.valNull(Utils.ToDateString(PostedDate_1))) + (!PostedDate_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_PostedDate_2 = " + Utils.valNull(Utils.ToDateString(PostedDate_2))) + (!ValueDate_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1))) + (!ValueDate_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2))) + (!DrAvailableBalance_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_DrAvailableBalance_1 = " + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrAvailableBalance_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_DrAvailableBalance_2 = " + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TransPartyBankSortcode_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_TransPartyBankSortcode_1 = " + Utils.valNull(TransPartyBankSortcode_1, false)) + (TransPartyBankAccountNumber_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_TransPartyBankAccountNumber_1 = " + Utils.valNull(TransPartyBankAccountNumber_1, false)) + (TransPartyEmailCsv_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_TransPartyEmailCsv_1 = " + Utils.valNull(TransPartyEmailCsv_1, false)) + (TransPartyPhoneCsv_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_TransPartyPhoneCsv_1 = " + Utils.valNull(TransPartyPhoneCsv_1, false)) + (BankUniqueID_1 == null ? "" : ", @x_WsAccessAccountStmtTrans_BankUniqueID_1 = " + Utils.valNull(BankUniqueID_1, false)) + (!TransPartyBankAccountFK_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_TransPartyBankAccountFK_1 = " + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true)) + (!TransPartyBankAccountFK_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_TransPartyBankAccountFK_2 = " + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true)) + (!DrAcctOpeningBalance_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_DrAcctOpeningBalance_1 = " + Utils.valNull(DrAcctOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrAcctOpeningBalance_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_DrAcctOpeningBalance_2 = " + Utils.valNull(DrAcctOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrAcctOpeningBalance_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_CrAcctOpeningBalance_1 = " + Utils.valNull(CrAcctOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrAcctOpeningBalance_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_CrAcctOpeningBalance_2 = " + Utils.valNull(CrAcctOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrAvailableBalance_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_CrAvailableBalance_1 = " + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrAvailableBalance_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_CrAvailableBalance_2 = " + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrClosingBalance_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_DrClosingBalance_1 = " + Utils.valNull(DrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrClosingBalance_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_DrClosingBalance_2 = " + Utils.valNull(DrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrClosingBalance_1.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_CrClosingBalance_1 = " + Utils.valNull(CrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrClosingBalance_2.HasValue ? "" : ", @x_WsAccessAccountStmtTrans_CrClosingBalance_2 = " + Utils.valNull(CrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif

        /// <summary>Sets or gets a filter value for Id that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private int? entryID_1; public int? EntryID_1 { get {return entryID_1;} set { entryID_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for Id that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private int? entryID_2; public int? EntryID_2 { get {return entryID_2;} set { entryID_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for WsAccessAccountStmtFK that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private int? wsAccessAccountStmtFK_1; public int? WsAccessAccountStmtFK_1 { get {return wsAccessAccountStmtFK_1;} set { wsAccessAccountStmtFK_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for WsAccessAccountStmtFK that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private int? wsAccessAccountStmtFK_2; public int? WsAccessAccountStmtFK_2 { get {return wsAccessAccountStmtFK_2;} set { wsAccessAccountStmtFK_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TrnRefNo that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string trnRefNo_1; public string TrnRefNo_1 { get {return trnRefNo_1;} set { trnRefNo_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for TrnRefNo.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string trnRefNo_2; public string TrnRefNo_2 { get {return trnRefNo_2;} set { trnRefNo_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TranAmount that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? tranAmount_1; public decimal? TranAmount_1 { get {return tranAmount_1;} set { tranAmount_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TranAmount that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? tranAmount_2; public decimal? TranAmount_2 { get {return tranAmount_2;} set { tranAmount_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for DrCrInd that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string drCrInd_1; public string DrCrInd_1 { get {return drCrInd_1;} set { drCrInd_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for DrCrInd.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string drCrInd_2; public string DrCrInd_2 { get {return drCrInd_2;} set { drCrInd_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TranNarration that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string tranNarration_1; public string TranNarration_1 { get {return tranNarration_1;} set { tranNarration_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for TranNarration.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string tranNarration_2; public string TranNarration_2 { get {return tranNarration_2;} set { tranNarration_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for PostedDate that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private DateTime? postedDate_1; public DateTime? PostedDate_1 { get {return postedDate_1;} set { postedDate_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for PostedDate that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private DateTime? postedDate_2; public DateTime? PostedDate_2 { get {return postedDate_2;} set { postedDate_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for ValueDate that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private DateTime? valueDate_1; public DateTime? ValueDate_1 { get {return valueDate_1;} set { valueDate_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for ValueDate that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private DateTime? valueDate_2; public DateTime? ValueDate_2 { get {return valueDate_2;} set { valueDate_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for DrAvailableBalance that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? drAvailableBalance_1; public decimal? DrAvailableBalance_1 { get {return drAvailableBalance_1;} set { drAvailableBalance_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for DrAvailableBalance that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? drAvailableBalance_2; public decimal? DrAvailableBalance_2 { get {return drAvailableBalance_2;} set { drAvailableBalance_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TransPartyBankSortcode that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyBankSortcode_1; public string TransPartyBankSortcode_1 { get {return transPartyBankSortcode_1;} set { transPartyBankSortcode_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for TransPartyBankSortcode.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyBankSortcode_2; public string TransPartyBankSortcode_2 { get {return transPartyBankSortcode_2;} set { transPartyBankSortcode_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TransPartyBankAccountNumber that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyBankAccountNumber_1; public string TransPartyBankAccountNumber_1 { get {return transPartyBankAccountNumber_1;} set { transPartyBankAccountNumber_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for TransPartyBankAccountNumber.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyBankAccountNumber_2; public string TransPartyBankAccountNumber_2 { get {return transPartyBankAccountNumber_2;} set { transPartyBankAccountNumber_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TransPartyEmailCsv that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyEmailCsv_1; public string TransPartyEmailCsv_1 { get {return transPartyEmailCsv_1;} set { transPartyEmailCsv_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for TransPartyEmailCsv.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyEmailCsv_2; public string TransPartyEmailCsv_2 { get {return transPartyEmailCsv_2;} set { transPartyEmailCsv_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TransPartyPhoneCsv that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyPhoneCsv_1; public string TransPartyPhoneCsv_1 { get {return transPartyPhoneCsv_1;} set { transPartyPhoneCsv_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for TransPartyPhoneCsv.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string transPartyPhoneCsv_2; public string TransPartyPhoneCsv_2 { get {return transPartyPhoneCsv_2;} set { transPartyPhoneCsv_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for BankUniqueID that the value has to match when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string bankUniqueID_1; public string BankUniqueID_1 { get {return bankUniqueID_1;} set { bankUniqueID_1 = value; } }
        #endif
        /// <summary>Sets or gets a second filter value for BankUniqueID.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private string bankUniqueID_2; public string BankUniqueID_2 { get {return bankUniqueID_2;} set { bankUniqueID_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TransPartyBankAccountFK that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private int? transPartyBankAccountFK_1; public int? TransPartyBankAccountFK_1 { get {return transPartyBankAccountFK_1;} set { transPartyBankAccountFK_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for TransPartyBankAccountFK that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private int? transPartyBankAccountFK_2; public int? TransPartyBankAccountFK_2 { get {return transPartyBankAccountFK_2;} set { transPartyBankAccountFK_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for DrAcctOpeningBalance that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? drAcctOpeningBalance_1; public decimal? DrAcctOpeningBalance_1 { get {return drAcctOpeningBalance_1;} set { drAcctOpeningBalance_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for DrAcctOpeningBalance that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? drAcctOpeningBalance_2; public decimal? DrAcctOpeningBalance_2 { get {return drAcctOpeningBalance_2;} set { drAcctOpeningBalance_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for CrAcctOpeningBalance that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? crAcctOpeningBalance_1; public decimal? CrAcctOpeningBalance_1 { get {return crAcctOpeningBalance_1;} set { crAcctOpeningBalance_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for CrAcctOpeningBalance that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? crAcctOpeningBalance_2; public decimal? CrAcctOpeningBalance_2 { get {return crAcctOpeningBalance_2;} set { crAcctOpeningBalance_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for CrAvailableBalance that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? crAvailableBalance_1; public decimal? CrAvailableBalance_1 { get {return crAvailableBalance_1;} set { crAvailableBalance_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for CrAvailableBalance that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? crAvailableBalance_2; public decimal? CrAvailableBalance_2 { get {return crAvailableBalance_2;} set { crAvailableBalance_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for DrClosingBalance that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? drClosingBalance_1; public decimal? DrClosingBalance_1 { get {return drClosingBalance_1;} set { drClosingBalance_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for DrClosingBalance that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? drClosingBalance_2; public decimal? DrClosingBalance_2 { get {return drClosingBalance_2;} set { drClosingBalance_2 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for CrClosingBalance that first has to be greater than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? crClosingBalance_1; public decimal? CrClosingBalance_1 { get {return crClosingBalance_1;} set { crClosingBalance_1 = value; } }
        #endif
        /// <summary>Sets or gets a filter value for CrClosingBalance that first has to be less than or equal to when a list of records is fetched.</summary>
        #if REPEAT // built in WsAccessAccountStmtTrans_Search.Criteria.cs
        private decimal? crClosingBalance_2; public decimal? CrClosingBalance_2 { get {return crClosingBalance_2;} set { crClosingBalance_2 = value; } }
        #endif
    } // end of class WsAccessAccountStmtTrans_Search

    /// <summary>Represents the entity model class for the 'WsAccessApi' table from the &quot;EC4_P&quot; database.</summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("" + "tbWsAccessApi" + "", Schema = "" + "dbo" + "")]
    public class WsAccessApi
    {
        public WsAccessApi()
        {
        }

        public string _ModelName { get { return "WsAccessApi"; } }

        public string _TableName { get { return "" + "tbWsAccessApi" + ""; } }

        public string _SelectSQL { get { return "SELECT [Id], [FunctionName], [HttpEndPoint], [HttpMethod], [XmlRoot], [XmlRootHdr], [XmlRootIn], [XmlRootOut], [Notes], [HttpResponseEndPoint], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbWsAccessApi]"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ", ");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace("[True]", "true").Replace("[False]", "false").Replace("[Null]", "null");
        }

        /// <summary>Returns URL parameters that represent this model class object instance on any C# client. All entity class string properties come all together in a single C# string instance.</summary>
        /// <param name="withParents">When true, all the Model class objects lazy-loaded parent related properties become represented in the URL parameters as well.</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID >= 1 ? "id" + "=" + EntryID.ToString() + "&" : "")
                + (String.IsNullOrEmpty(FunctionName) ? "" : "functionName" + "=" + FunctionName + "&")
                + (String.IsNullOrEmpty(HttpEndPoint) ? "" : "httpEndPoint" + "=" + HttpEndPoint + "&")
                + (String.IsNullOrEmpty(HttpMethod) ? "" : "httpMethod" + "=" + HttpMethod + "&")
                + (String.IsNullOrEmpty(XmlRoot) ? "" : "xmlRoot" + "=" + XmlRoot + "&")
                + (String.IsNullOrEmpty(XmlRootHdr) ? "" : "xmlRootHdr" + "=" + XmlRootHdr + "&")
                + (String.IsNullOrEmpty(XmlRootIn) ? "" : "xmlRootIn" + "=" + XmlRootIn + "&")
                + (String.IsNullOrEmpty(XmlRootOut) ? "" : "xmlRootOut" + "=" + XmlRootOut + "&")
                + (String.IsNullOrEmpty(Notes) ? "" : "notes" + "=" + Notes + "&")
                + (String.IsNullOrEmpty(HttpResponseEndPoint) ? "" : "httpResponseEndPoint" + "=" + HttpResponseEndPoint + "&")
                + (!CreatedBy.HasValue ? "" : "createdBy" + "=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "createdOn" + "=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "updatedBy" + "=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "updatedOn" + "=" + UpdatedOn.ToString() + "&")
                + "isDeleted" + "=" + IsDeleted.ToString() + "&"
                + "sysRowVersion" + "=" + SysRowVersion.ToString() + "&";
        }

        /// <summary>Returns a string instance that represents the URL parameters without their respective variable names. It contains all the model class properties values concatenated together.</summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("id=", "").Replace("&", "");
        }

        /// <summary>Stub method whose task returns null. When the relationship between [dbo].[tbWsAccessApi] and [dbo].[tbWsAccessAuthorizationToken] tables is: One-to-Zero/One,<br />this method helps with lazy-loading parent models through child models to parent models' properties.</summary>
        /// <param name="sqlFilter">Optional value for a SQL WHERE filter applied at the end to filter the results. This has to be a &quot;pure&quot; SQL (with no stored procedure support).</param>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WsAccessAuthorizationToken>> WsAccessAuthorizationTokenWsAccessApiFKs(string sqlFilter = "")
        {
            return null;
        }

        private static string sysDataSP = "dbo.my_Sys_Model";
        /// <summary>Sets or gets the schema-qualified name of the system stored procedure used for fetching model records. Defaults to &quot;" + "dbo" + @".my_Sys_Model" + @"&quot;.</summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
    return "EXEC " + SysDataSP + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " + "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + "'XMLDATA', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //BROWSE FIRST
        public static string RowFirst(int id, string search = "")
        {
    return "EXEC " + SysDataSP + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " + "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + "'XMLDATA', " + Utils.valNull(search) + ", " + "N'FIRST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //BROWSE LAST
        public static string RowLast(int id, string search = "")
        {
    return "EXEC " + SysDataSP + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " + "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + "'XMLDATA', " + Utils.valNull(search) + ", " + "N'LAST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //BROWSE PREV
        public static string RowPrevious(int id, string search = "")
        {
    return "EXEC " + SysDataSP + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " + "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + "'XMLDATA', " + Utils.valNull(search) + ", " + "N'PREV', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //BROWSE NEXT
        public static string RowNext(int id, string search = "")
        {
    return "EXEC " + SysDataSP + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " + "'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + "'XMLDATA', " + Utils.valNull(search) + ", " + "N'NEXT', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Represents the entity model class property for the unique numeric identifier for every 'WsAccessApi' table record. This is the @Id  database field.</summary>
        private int entryID;
        public int EntryID
        {
            get { return entryID; }
            set { entryID = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @FunctionName. May be null.</summary>
        private string functionName;
        public string FunctionName
        {
            get { return functionName; }
            set { functionName = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @HttpEndPoint. May be null.</summary>
        private string httpEndPoint;
        public string HttpEndPoint
        {
            get { return httpEndPoint; }
            set { httpEndPoint = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @HttpMethod. May be null.</summary>
        private string httpMethod;
        public string HttpMethod
        {
            get { return httpMethod; }
            set { httpMethod = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @XmlRoot. May be null.</summary>
        private string xmlRoot;
        public string XmlRoot
        {
            get { return xmlRoot; }
            set { xmlRoot = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @XmlRootHdr. May be null.</summary>
        private string xmlRootHdr;
        public string XmlRootHdr
        {
            get { return xmlRootHdr; }
            set { xmlRootHdr = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @XmlRootIn. May be null.</summary>
        private string xmlRootIn;
        public string XmlRootIn
        {
            get { return xmlRootIn; }
            set { xmlRootIn = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @XmlRootOut. May be null.</summary>
        private string xmlRootOut;
        public string XmlRootOut
        {
            get { return xmlRootOut; }
            set { xmlRootOut = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @Notes. May be null.</summary>
        private string notes;
        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @HttpResponseEndPoint. May be null.</summary>
        private string httpResponseEndPoint;
        public string HttpResponseEndPoint
        {
            get { return httpResponseEndPoint; }
            set { httpResponseEndPoint = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @CreatedBy. May be null.</summary>
        private int? createdBy;
        public int? CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @CreatedOn. May be null.</summary>
        private DateTime? createdOn;
        public DateTime? CreatedOn
        {
            get { return createdOn; }
            set { createdOn = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @UpdatedBy. May be null.</summary>
        private int? updatedBy;
        public int? UpdatedBy
        {
            get { return updatedBy; }
            set { updatedBy = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @UpdatedOn. May be null.</summary>
        private DateTime? updatedOn;
        public DateTime? UpdatedOn
        {
            get { return updatedOn; }
            set { updatedOn = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @IsDeleted.</summary>
        private bool isDeleted;
        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }

        /// <summary>Represents the entity model class property for the 'WsAccessApi' table data field @SysRowVersion.</summary>
        private long sysRowVersion;
        public long SysRowVersion
        {
            get { return sysRowVersion; }
            set { sysRowVersion = value; }
        }
    } // end of class WsAccessApi
} // end of namespace ErpWeb.Services.Models
