/*
 * Holds the SQL and URL text pieces that are joined by plain string concatenation into procedure
 * calls, selects, where clauses and query strings. The joined pieces must keep their order: a
 * piece that starts with a comma only fits after an earlier argument, and a piece that ends with
 * "=" expects a value right after it. Values appended after the pieces go in as written, so any
 * quoting is up to the code that joins them. Two helpers compute text: ErpDbName reads the
 * database of the DefaultConnection entry, and SqlSelect checks a filter before turning it into a
 * WHERE clause.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>SQL pieces: procedure calls and their parameters, table names, predicates.</summary>
    public static partial class Constants
    {
        #region procedure calls: EXEC sp @UserEntryID=.., @SessionID=.., @X_1=.., @X_2=..

        /// <summary>
        /// These four names hold the same "EXEC " text. The trailing space keeps the keyword apart
        /// from the procedure name that follows.
        /// </summary>
        public const string exec = "EXEC ";
        public const string cURL = "EXEC ";
        public const string SqlExecuteOne_ = "EXEC ";
        public const string JSON_HEADVARIABLE = "EXEC ";
        public const string cPARA = " @UserEntryID = ";
        public const string cPARB = ", @SessionID = ";
        /// <summary>
        /// Each column comes as an _1 and an _2 parameter. Every piece ends in "= ", so a date or
        /// text value appended after it needs its own quotes.
        /// </summary>
        public const string cPARC = ", @EntryID_1 = ";
        public const string cPARD = ", @EntryID_2 = ";
        public const string cPARE = ", @VehicleClassFK_1 = ";
        public const string cPARF = ", @VehicleClassFK_2 = ";
        public const string cPARG = ", @OwnershipChangeFee_1 = ";
        public const string cPARH = ", @OwnershipChangeFee_2 = ";
        public const string cPARI = ", @CurrencyFK_1 = ";
        public const string cPARJ = ", @CurrencyFK_2 = ";
        public const string cPARK = ", @StartDate_1 = ";
        public const string cPARL = ", @StartDate_2 = ";
        public const string cPARM = ", @ExpiryDate_1 = ";
        public const string cPARN = ", @ExpiryDate_2 = ";
        public const string cPARO = ", @FeeFrequencyFK_1 = ";
        public const string cPARP = ", @FeeFrequencyFK_2 = ";
        public const string cPARQ = ", @PostingChartFK_1 = ";
        public const string cPARR = ", @PostingChartFK_2 = ";
        public const string cPARIA = ", @FullTextSearch = ";
        public const string cPARIB = ", @PageNumber = ";
        public const string cPARIC = ", @PageSize = ";
        public const string cPARIId = ", @CurrentRowID = ";
        public const string cPARIIId = ", @CurrentRowID = ";
        public const string cPARIIIId = ", @CurrentRowID = ";
        public const string cPARIVId = ", @CurrentRowID = ";
        public const string cPARIE = ", @VehicleOwnershipChangeFeeFK_1 = ";
        public const string cPARIF = ", @VehicleOwnershipChangeFeeFK_2 = ";
        public const string cPARII = ", @BankAccountFK_1 = ";
        public const string cPARIJ = ", @BankAccountFK_2 = ";
        public const string cPARIIE = ", @PaidBy_1 = ";
        public const string cPARIIF = ", @PaidBy_2 = ";
        public const string cPAROE = ", @Amount_1 = ";
        public const string cPAROF = ", @Amount_2 = ";
        /// <summary>
        /// PaymentRef and ReceiptRef have only an _1 piece, with no _2 partner.
        /// </summary>
        public const string cPARON = ", @PaymentRef_1 = ";
        public const string cPAROO = ", @ReceiptRef_1 = ";
        public const string cPARZE = ", @TransDate_1 = ";
        public const string cPARZF = ", @TransDate_2 = ";
        public const string cPARZM = ", @ValueDate_1 = ";
        public const string cPARZN = ", @ValueDate_2 = ";

        public const string SP_WHERE_USERID = " @UserEntryID=";
        public const string SP_WHERE_SESSIONID = "@SessionID=";
        public const string SP_WHERE_SEARCH = "@Search=";
        public const string SP_WHERE_PAGENO = "@PageNo=";
        public const string SP_WHERE_PAGESIZE = "@PageSize=";
        public const string SP_WHERE_ROWFIRST = "@RowFirst=";
        public const string SP_WHERE_ROWLAST = "@RowLast=";
        public const string SP_WHERE_ROWPREVIOUS = "@RowPrevious=";
        public const string SP_WHERE_ROWNEXT = "@RowNext=";
        public const string SP_WHERE_ENTRYID_1 = "@EntryID_1=";
        public const string SP_WHERE_ENTRYID_2 = "@EntryID_2=";
        public const string SP_WHERE_MEETING_1 = "@MeetingFK_1=";
        public const string SP_WHERE_MEETING_2 = "@MeetingFK_2=";
        public const string SP_WHERE_RESOURCETYPE_1 = "@ResourceTypeFK_1=";
        public const string SP_WHERE_RESOURCETYPE_2 = "@ResourceTypeFK_2=";
        public const string SP_WHERE_QUANTITY_1 = "@Quantity_1=";
        public const string SP_WHERE_QUANTITY_2 = "@Quantity_2=";
        public const string SP_WHERE_UNITSOFMEASURE_1 = "@UnitsOfMeasureFK_1=";
        public const string SP_WHERE_UNITSOFMEASURE_2 = "@UnitsOfMeasureFK_2=";
        public const string SP_WHERE_PRIORRESERVATIONHOURS_1 = "@PriorReservationHours_1=";
        public const string SP_WHERE_PRIORRESERVATIONHOURS_2 = "@PriorReservationHours_2=";
        public const string SP_WHERE_PRIORARRIVALHOURS_1 = "@PriorArrivalHours_1=";
        public const string SP_WHERE_PRIORARRIVALHOURS_2 = "@PriorArrivalHours_2=";
        public const string SP_WHERE_PROVIDEDBY_1 = "@ProvidedBy_1=";
        public const string SP_WHERE_PROVIDEDBY_2 = "@ProvidedBy_2=";
        /// <summary>
        /// Same text as SP_WHERE_USERID.
        /// </summary>
        public const string EntryIDParameterCSV = " @UserEntryID=";

        #endregion

        #region procedure, schema and table names

        /// <summary>
        /// The trailing dot lets a name be appended directly, so "dbo." + "spSysData" gives
        /// "dbo.spSysData". DatabaseSchema has no dot and needs one added.
        /// </summary>
        public const string SP_KEYWORD_PREFIX = "dbo.";
        public const string SqlAPP_ = "dbo.";
        public const string SqlAPP_Name_ = "dbo.";
        public const string App_Data = "dbo.";
        public const string DatabaseSchema = "dbo";
        public const string MODEL_PREFIX = "";
        /// <summary>
        /// Both names hold "tb", so "tb" + "ComplianceTeaming" gives "tbComplianceTeaming".
        /// </summary>
        public const string TABLE_PREFIX = "tb";
        public const string Sql_ = "tb";
        /// <summary>
        /// Eight names all hold the same procedure name, spSysData.
        /// </summary>
        public const string DataSpName = "spSysData";
        public const string DataReaderSP = "spSysData";
        public const string Base_SysData_SP = "spSysData";
        public const string wcGetDataSP = "spSysData";
        public const string SYSDATA_DENTIST = "spSysData";
        public const string PayrollFilingAttachment_Data_SP = "spSysData";
        public const string SP_READ_INVOICE_PROCESSING_ACTION = "spSysData";
        public const string DataChangeRequestProcessingAction = "spSysData";
        public const string SpDataChangeRequestProcessing_R = "DataChangeRequestProcessing_R";
        public const string SpDataChangeRequestProcessingAction_I = "DataChangeRequestProcessingAction_I";
        public const string SpDataChangeRequestProcessingAction_U = "DataChangeRequestProcessingAction_U";
        /// <summary>
        /// This names the same connection-string entry that ErpDbName reads.
        /// </summary>
        public const string DB_CONN_MAZAD = "DefaultConnection";
        public const string LocalAPIURL = "/api/";
        public const string QuerySmsLog = "SmsLog";
        public const string Customer = "Customer";
        public const string TableOrViewSearchWarrantAttachment = "SearchWarrantAttachment";
        /// <summary>
        /// The update and delete names are only the bare table name. The select stops at
        /// "EntryID=", so the id is appended right after it.
        /// </summary>
        public const string USP_WSACCESSACCTSTMTTRANSUPDATE = "WsAccessAccountStmtTrans";
        public const string USP_WSACCESSACCTSTMTTRANSDELETE = "WsAccessAccountStmtTrans";
        public const string USP_WSACCESSACCTSTMTTRANSSELECT = "SELECT * FROM WsAccessAccountStmtTrans WHERE EntryID=";

        /// <summary>The database of the connection string DefaultConnection.</summary>
        public static string ErpDbName()
        {
            // The connection string is parsed and its Initial Catalog is returned, or "" if it has
            // none. A missing DefaultConnection entry makes the indexer return null, so reading
            // .ConnectionString throws.
            return new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString).InitialCatalog;
        }

        /// <summary>The schema of the ERP's general tables.</summary>
        public static string ErpDbGeneralSchema()
        {
            // Returns the same text as the DatabaseSchema constant.
            return "dbo";
        }

        #endregion

        #region select statements and predicates

        /// <summary>A select with its filter, if any, as where clause.</summary>
        public static string SqlSelect(string selectSql, string filter)
        {
            // Every filter goes through CRUD.IsFilterCondition first, and any filter it rejects
            // throws here before it can reach a WHERE clause. Whether null or "" passes depends on
            // that check.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new System.Exception("Invalid filter");
            // With an accepted filter, SqlSelect("SELECT * FROM dbo.tbX", "EntryID=3") gives
            // "SELECT * FROM dbo.tbX WHERE EntryID=3". An empty filter returns the select
            // unchanged.
            return string.IsNullOrEmpty(filter) ? selectSql : selectSql + " WHERE " + filter;
        }

        public const string AND = " AND ";
        public const string strAnd = " AND ";
        /// <summary>
        /// This one is lower-case and has no surrounding spaces, unlike AND and strAnd, so the
        /// caller supplies the spacing.
        /// </summary>
        public const string strAndU = "and";
        public const string ORDER_BY = " ORDER BY ";
        public const string _ORDER_BY = " ORDER BY ";
        /// <summary>
        /// In T-SQL, OFFSET is only valid after an ORDER BY, so this piece has to follow one of the
        /// ORDER BY pieces.
        /// </summary>
        public const string _OFFSET_FETCH = " OFFSET ";
        /// <summary>
        /// These three are empty, so appending them changes nothing.
        /// </summary>
        public const string TopSQL = "";
        public const string SelectAllDetails = "";
        public const string DefaultInclude = "";
        public const int PageSize = 25;
        /// <summary>
        /// Seven names share "EntryID=". The id follows directly, as in "EntryID=42", and needs no
        /// quotes when it is a number.
        /// </summary>
        public const string AndEntryIDEquals = "EntryID=";
        public const string WhereEntryId = "EntryID=";
        public const string DTO_BYID_TEXT = "EntryID=";
        public const string ENTRYID_PLUS_MEETING = "EntryID=";
        public const string ENTRYID_PLUS_RESOURCETYPE = "EntryID=";
        public const string ENTRYID_PLUS_UNITSOFMEASURE = "EntryID=";
        public const string ENTRYID_PLUS_CUSTOMER = "EntryID=";
        public const string V5 = "Diagnosis";
        /// <summary>
        /// V6 and V9 are complete selects on Diagnosis that end at "=". A name appended to V9 needs
        /// its own quotes, and V10 adds a second condition after it.
        /// </summary>
        public const string V6 = "SELECT * FROM Diagnosis WHERE EntryID=";
        public const string V9 = "SELECT * FROM Diagnosis WHERE DiagnosisName=";
        public const string V10 = " AND IsInfectious=";
        public const string V11 = "";
        public const string V14 = " ORDER BY ";
        public const string V15 = " OFFSET ";
        /// <summary>
        /// _ACTION is a complete select ended by an id. _DOT stops after the schema, so a table
        /// name comes next.
        /// </summary>
        public const string _ACTION = "SELECT * FROM WsSterlingRequery WHERE EntryID=";
        public const string _DOT = "SELECT * FROM dbo.";

        /// <summary>Where clauses: a comparison with null, and what it becomes.</summary>
        public const string AgainstSq = "=null";
        /// <summary>
        /// In T-SQL under ANSI_NULLS, "=null" never matches, so replacing it gives a working test:
        /// "ParentFK=null" becomes "ParentFK IS null".
        /// </summary>
        public const string AgainstEq = " IS null";
        public const string ResponseAppendText = " AND ";
        public const string ApiCallText2 = " AND ";
        public const string lpoAUTONUMBER = "[AUTONUMBER]";
        /// <summary>A single quote, doubled to escape it.</summary>
        public const string _INDEXER0 = "'";

        #endregion

        #region URL parameters of MeetingResource

        /// <summary>
        /// The query string starts with "?" and separates pairs with "&amp;". For example, "?" +
        /// "EntryID=" + 7 + "&amp;" + "MeetingFK=" + 3 gives "?EntryID=7&amp;MeetingFK=3".
        /// </summary>
        public const string API_URL_QUERYSTRING_PREFIX = "?";
        public const string API_URL_QUERYSTRING_HEAD = "?";
        public const string TILDA_URL = "";
        public const string API_URL_CONTROLLER_NAME = "?";
        public const string API_URL_PARENT_END = "},";
        public const string API_URL_FINALPARAMETER = "&";
        /// <summary>
        /// The pieces ending in "={" open a brace, and API_URL_PARENT_END closes it with "},". An
        /// unmatched brace would leave the text unbalanced.
        /// </summary>
        public const string API_URL_ENTRYID_PARENT_FOREIGNKEYS = "EntryID={";
        public const string API_URL_ENTRYID = "EntryID=";
        public const string API_URL_QUERYSTRING_SYSREF = "SysRef=";
        public const string API_URL_SYSREF = "SysRef=";
        public const string API_URL_QUERYSTRING_SUFFIX = "&";
        public const string API_URL_SUFFIX = "";
        public const string API_PARM_ENTRYID = "EntryID=";
        public const string API_PARM_MEETINGFK = "MeetingFK=";
        public const string API_PARM_MEETINGMEETINGFK = "MeetingMeetingFK={";
        public const string API_PARM_RESOURCETYPEFK = "ResourceTypeFK=";
        public const string API_PARM_RESOURCETYPERESOURCETYPEFK = "ResourceTypeResourceTypeFK={";
        public const string API_PARM_QUANTITY = "Quantity=";
        public const string API_PARM_UNITSOFMEASUREFK = "UnitsOfMeasureFK=";
        public const string API_PARM_UNITSOFMEASUREUNITSOFMEASUREFK = "UnitsOfMeasureUnitsOfMeasureFK={";
        public const string API_PARM_PRIORRESERVATIONHOURS = "PriorReservationHours=";
        public const string API_PARM_PRIORARRIVALHOURS = "PriorArrivalHours=";
        public const string API_PARM_PROVIDEDBY = "ProvidedBy=";
        public const string API_PARM_CUSTOMERPROVIDEDBY = "CustomerProvidedBy={";
        /// <summary>
        /// These pieces cover the row's audit and version columns, and each takes its value right
        /// after the "=".
        /// </summary>
        public const string API_PARM_CREATEDBY = "CreatedBy=";
        public const string API_PARM_CREATEDON = "CreatedOn=";
        public const string API_PARM_UPDATEDBY = "UpdatedBy=";
        public const string API_PARM_UPDATEDON = "UpdatedOn=";
        public const string API_PARM_ISDELETED = "IsDeleted=";
        public const string API_PARM_SYSROWVERSION = "SysRowVersion=";
        /// <summary>
        /// Same text as API_URL_SYSREF and API_URL_QUERYSTRING_SYSREF.
        /// </summary>
        public const string API_PARM_SYSREF = "SysRef=";

        #endregion
    }
}
