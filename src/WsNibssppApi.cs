using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
    [Table("tbWsNibssppApi", Schema = "dbo")]
    #endif
    public partial class WsNibssppApi
    {
        public WsNibssppApi()
        {
        }


        public string _ModelName   // Do not change this Prop. Name as its used by Code Generator
        {
            get
            {
                return "WsNibssppApi";      // Do not change  this Name as its used by Code Generator
            }
        }

        public string _TableName   // Do not change this Prop. Name as its used by Code Generator
        {
            get
            {
                return "tbWsNibssppApi";          // Do not change  this Name as its used by Code Generator
            }
        }

        public string _SelectSQL // Do not change this Prop. Name as its used by Code Generator
        {
            get
            {
                return "SELECT tbWsNibssppApi.* FROM dbo.tbWsNibssppApi ";
            }
        }



        public override string ToString()
        {
            var str = ToStringUrlParameters();
            str = str.Replace("?", "").Replace("&", ",").Replace("=", ":");
            return str;
        }

        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public string ToStringJson(bool withParents = true)
        {
            var str = ToStringUrlParameters(withParents);
            str = str.Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("False", "false").Replace("True", "true").Replace("undefined", "null");
            return str;
        }
        #endif


        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string str = "?";
            str = str + (EntryID < 1 ? "" :
                "EntryID=" + EntryID.ToString() + "&");
            str = str + (string.IsNullOrEmpty(FunctionName) ? "" :
                "vsnFunctnNm=" + FunctionName + "&");
            str = str + (string.IsNullOrEmpty(HttpEndPoint) ? "" :
                "vsnHttpEndPoint=" + HttpEndPoint + "&");
            str = str + (string.IsNullOrEmpty(HttpMethod) ? "" :
                "vsnHttpMthd=" + HttpMethod + "&");
            str = str + (string.IsNullOrEmpty(XmlRoot) ? "" :
                "vsnXmlRoot=" + XmlRoot + "&");
            str = str + (string.IsNullOrEmpty(XmlRootHdr) ? "" :
                "vsnXmlRootHdr=" + XmlRootHdr + "&");
            str = str + (string.IsNullOrEmpty(XmlRootIn) ? "" :
                "vsnXmlRootIn=" + XmlRootIn + "&");
            str = str + (string.IsNullOrEmpty(XmlRootOut) ? "" :
                "vsnXmlRootOut=" + XmlRootOut + "&");
            str = str + (string.IsNullOrEmpty(Notes) ? "" :
                "nvcNotes=" + Notes + "&");
            str = str + (CreatedBy == null ? "" :
                "intCreatedBy=" + CreatedBy.ToString() + "&");
            str = str + (CreatedOn == null ? "" :
                "dtmCreatedOn=" + CreatedOn.ToString() + "&");
            str = str + (UpdatedBy == null ? "" :
                "intUpdatedBy=" + UpdatedBy.ToString() + "&");
            str = str + (UpdatedOn == null ? "" :
                "dtmUpdatedOn=" + UpdatedOn.ToString() + "&");
            str = str + "bitIsDeleted=";
            str = str + IsDeleted.ToString();
            str = str + "&" + "intSysRowVersion=";
            str = str + SysRowVersion.ToString();
            str = str + "&";
            str = str + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" :
                "vsnHttpRespEndPoint=" + HttpResponseEndPoint + "&");
            str = str + "*";
            return str;
        }
        #endif

        public string ToStringUrl()
        {
            var str = ToStringUrlParameters();
            str = str.Replace("?", "").Replace("*", "").Replace("&", "");
            return str;
        }



        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexAccountBalance>> WsSynenexAccountBalanceWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexAccountBalance("SELECT tbWsSynenexAccountBalance.* FROM dbo.tbWsSynenexAccountBalance " + " " +
                "WHERE tbWsSynenexAccountBalance.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif


        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexBalance>> WsSynenexBalanceWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexBalance("SELECT tbWsSynenexBalance.* FROM dbo.tbWsSynenexBalance " + " " +
                "WHERE tbWsSynenexBalance.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexBvn>> WsSynenexBvnWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexBvn("SELECT tbWsSynenexBvn.* FROM dbo.tbWsSynenexBvn " + " " +
                "WHERE tbWsSynenexBvn.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexFundTransfer>> WsSynenexFundTransferWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexFundTransfer("SELECT tbWsSynenexFundTransfer.* FROM dbo.tbWsSynenexFundTransfer " + " " +
                "WHERE tbWsSynenexFundTransfer.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexNameEnquiry>> WsSynenexNameEnquiryWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexNameEnquiry("SELECT tbWsSynenexNameEnquiry.* FROM dbo.tbWsSynenexNameEnquiry " + " " +
                "WHERE tbWsSynenexNameEnquiry.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdrWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexUploadDocumentHdr("SELECT tbWsSynenexUploadDocumentHdr.* FROM dbo.tbWsSynenexUploadDocumentHdr " + " " +
                "WHERE tbWsSynenexUploadDocumentHdr.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexUploadNewVendorsHdr>> WsSynenexUploadNewVendorsHdrWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexUploadNewVendorsHdr("SELECT tbWsSynenexUploadNewVendorsHdr.* FROM dbo.tbWsSynenexUploadNewVendorsHdr " + " " +
                "WHERE tbWsSynenexUploadNewVendorsHdr.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdrWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexUploadPmtSchHdr("SELECT tbWsSynenexUploadPmtSchHdr.* FROM dbo.tbWsSynenexUploadPmtSchHdr " + " " +
                "WHERE tbWsSynenexUploadPmtSchHdr.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexUserAccounts>> WsSynenexUserAccountsWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexUserAccounts("SELECT tbWsSynenexUserAccounts.* FROM dbo.tbWsSynenexUserAccounts " + " " +
                "WHERE tbWsSynenexUserAccounts.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif

        /* Methods for Navigation Properties (Entity Framework)
        */
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public async virtual Task<ICollection<WsSynenexUserNameReset>> WsSynenexUserNameResetWsNibssppApiFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            var lst = await DTO.WsSynenexUserNameReset("SELECT tbWsSynenexUserNameReset.* FROM dbo.tbWsSynenexUserNameReset " + " " +
                "WHERE tbWsSynenexUserNameReset.intWsNibssppApi = " + EntryID.ToString() +
                sqlFilter + " "
            );
            return lst;
        }//eof nav meth
        #endif


        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID { get; set; }



        [Display(Name = "Function Name")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        public String FunctionName { get; set; }

        [Display(Name = "Http End Point")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        public String HttpEndPoint { get; set; }

        [Display(Name = "Http Method")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(500)]
        public String HttpMethod { get; set; }

        [Display(Name = "Xml Root")]
        [MaxLength(50)]
        public String XmlRoot { get; set; }

        [Display(Name = "Xml Root Hdr")]
        [MaxLength(50)]
        public String XmlRootHdr { get; set; }

        [Display(Name = "Xml Root In")]
        [MaxLength(50)]
        public String XmlRootIn { get; set; }

        [Display(Name = "Xml Root Out")]
        [MaxLength(50)]
        public String XmlRootOut { get; set; }

        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public String Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Http Response End Point")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public String HttpResponseEndPoint { get; set; }


        //----------------------------------------
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi.cs
        public static string SysDataSP { private get; set; } = "sysDataSp";
        #endif
        //----------------------------------------
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //----------------------------------------
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            var sqlCmd = "EXEC "
                + SysDataSP + " "
                + "_mdl='WsNibssppApi'"
                + ",_usrId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",_adtUsrEntrPC='" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "',_v1=" + MyCode.Utils.valNull(EscapeLiteral(search))
                + ",_v2='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "',_v3='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            return sqlCmd;
        }

        //----------------------------------------
        public static string RowFirst(int id, string search = "")
        {
            var sqlCmd = "EXEC "
                + SysDataSP + " "
                + "_mdl='WsNibssppApi'"
                + ",_usrId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",_adtUsrEntrPC='" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "',_v1=" + MyCode.Utils.valNull(EscapeLiteral(search))
                + ",_v2='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            return sqlCmd;
        }

        //----------------------------------------
        public static string RowLast(int id, string search = "")
        {
            var sqlCmd = "EXEC "
                + SysDataSP + " "
                + "_mdl='WsNibssppApi'"
                + ",_usrId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",_adtUsrEntrPC='" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "',_v1=" + MyCode.Utils.valNull(EscapeLiteral(search))
                + ",_v2='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            return sqlCmd;
        }

        //----------------------------------------
        public static string RowPrevious(int id, string search = "")
        {
            var sqlCmd = "EXEC "
                + SysDataSP + " "
                + "_mdl='WsNibssppApi'"
                + ",_usrId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",_adtUsrEntrPC='" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "',_v1=" + MyCode.Utils.valNull(EscapeLiteral(search))
                + ",_v2='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            return sqlCmd;
        }

        //----------------------------------------
        public static string RowNext(int id, string search = "")
        {
            var sqlCmd = "EXEC "
                + SysDataSP + " "
                + "_mdl='WsNibssppApi'"
                + ",_usrId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",_adtUsrEntrPC='" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "',_v1=" + MyCode.Utils.valNull(EscapeLiteral(search))
                + ",_v2='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
            return sqlCmd;
        }

    }//eoc
}//eon
