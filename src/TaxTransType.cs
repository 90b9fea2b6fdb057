using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
    [Table("tbTaxTransType", Schema = "dbo")]
    #endif
    public partial class TaxTransType
    {
        public TaxTransType()
        {

        }

        // ### Template Properties and Methods START ###

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public string _ModelName { get { return "TaxTransType"; } }
        public string _TableName { get { return "tbTaxTransType"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbTaxTransType "; } }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public async virtual System.Threading.Tasks.Task<ICollection<TaxTransDetails>> TaxTransDetailsTaxTransTypeFKs(string sqlFilter = "")
        {

            return await DTO.TaxTransDetails("SELECT * FROM dbo.tbTaxTransDetails WHERE TaxTransTypeFK = " + TaxTransTypePK.ToString() + " " + sqlFilter);

        }
        #endif


        // ### Template Properties and Methods END ###

        // ### Transaction Method START ###
        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public static string SysDataSP { private get; set; } = "[sds_o_Sys_Data_R_104]";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        // ### Transaction Method END ###

    }
}
