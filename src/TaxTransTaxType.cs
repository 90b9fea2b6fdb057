using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{


    #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbTaxTransTaxType", Schema = "dbo")]
    #endif
    public partial class TaxTransTaxType
    {


        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [MaxLength(150)]
        [Required]
        [Display(Name = "Tax Type Name")]
        public string TaxTypeName { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Tax Rate")]
        public decimal? TaxRate { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Required]
        [Display(Name = "Monthly Invoiced?")]
        public bool IsMonthlyInvoiced { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Required]
        [Display(Name = "Annualy Invoiced?")]
        public bool IsAnnualyInvoiced { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Required]
        [Display(Name = "Transaction Based?")]
        public bool IsTransactionBased { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        public string _ModelName { get { return "TaxTransTaxType"; } }
        public string _TableName { get { return "tbTaxTransTaxType"; } }
        public string _SelectSQL { get { return "exec dbo.tbTaxTransTaxType_Select @SysDataSP,@UserEntryID,@SessionID,@WhoGotAccess"; } }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("/", "").Replace("=", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("/", "").Replace("=", "").Replace("&", "").Replace("|", "").Replace("\"", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return '/' + "EntryID" + '/' + (EntryID < 1 ? "0" : EntryID.ToString()) + '/'
            + "TaxTypeName" + '/' + (string.IsNullOrEmpty(TaxTypeName) ? "null" : TaxTypeName) + '/'
            + "TaxRate" + '/' + (this.TaxRate == null ? "null" : this.TaxRate.ToString()) + '/'
            + "IsMonthlyInvoiced" + '/' + IsMonthlyInvoiced + '/'
            + "IsAnnualyInvoiced" + '/' + IsAnnualyInvoiced + '/'
            + "IsTransactionBased" + '/' + IsTransactionBased + '/'
            + "CreatedBy" + '/' + (CreatedBy == null ? "null" : CreatedBy.ToString()) + '/'
            + "CreatedOn" + '/' + (CreatedOn == null ? "null" : CreatedOn.ToString()) + '/'
            + "UpdatedBy" + '/' + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + '/'
            + "UpdatedOn" + '/' + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + '/'
            + "IsDeleted" + '/' + IsDeleted + '/'
            + "SysRowVersion" + '/' + SysRowVersion
            + "/SessionID/"
            ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("/", "").Replace("&SessionID=", "");
        }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        private static string M = "TaxTransTaxType_Select"; public static string SysDataSP { private get { return M; } set { M = value; } }
        public virtual async Task<ICollection<ErpWeb.Services.Models.TaxTransTaxDetails>> TaxTransTaxDetailsTaxTransTaxTypeFKs(string sqlFilter = "")
        {
            List<ErpWeb.Services.Models.TaxTransTaxDetails> links = null;
            links = await Task.Factory.StartNew(() =>
            {
                MyErp.Services.MyCode.AdoNet.SQLStandards ss = new MyErp.Services.MyCode.AdoNet.SQLStandards();
                var cs = MyCode.Utils.ConnString();
                var sql = "EXEC [dbo].[tbTaxTransDetails_SelectCustom] " + Utils.ConvertDataForSQL(8, 1, "SysDataSP", "UserEntryID", "SessionID", "EntryID_1", "TaxTransTaxTypeFK_1") + (this.EntryID == null ? "null" : this.EntryID.ToString()) + ",'" + (sqlFilter ?? "").Replace("'", "''") + "'";
                var data = ss.ToDataTable(sql, cs);

                List<ErpWeb.Services.Models.TaxTransTaxType> links2 = new List<TaxTransTaxType>();
                links2.Add(this);
                return (List<ErpWeb.Services.Models.TaxTransTaxDetails>)ss.MapListData<ErpWeb.Services.Models.TaxTransTaxDetails>(data, typeof(ErpWeb.Services.Models.TaxTransTaxDetails), links2);
            });
            return links;
        }
        public virtual async Task<ICollection<ErpWeb.Services.Models.TaxTransTaxNuban>> TaxTransTaxNubanTaxTransTaxTypeFKs(string sqlFilter = "")
        {
            List<ErpWeb.Services.Models.TaxTransTaxNuban> links = null;
            links = await Task.Factory.StartNew(() =>
            {
                MyErp.Services.MyCode.AdoNet.SQLStandards ss = new MyErp.Services.MyCode.AdoNet.SQLStandards();
                var cs = MyCode.Utils.ConnString();
                var sql = "EXEC [dbo].[tbTaxTransNuban_SelectCustom] " + Utils.ConvertDataForSQL(8, 1, "SysDataSP", "UserEntryID", "SessionID", "EntryID_1", "TaxTransTaxTypeFK_1") + (this.EntryID == null ? "null" : this.EntryID.ToString()) + ",'" + (sqlFilter ?? "").Replace("'", "''") + "'";
                var data = ss.ToDataTable(sql, cs);

                List<ErpWeb.Services.Models.TaxTransTaxType> links2 = new List<TaxTransTaxType>();
                links2.Add(this);
                return (List<ErpWeb.Services.Models.TaxTransTaxNuban>)ss.MapListData<ErpWeb.Services.Models.TaxTransTaxNuban>(data, typeof(ErpWeb.Services.Models.TaxTransTaxNuban), links2);
            });
            return links;
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + "," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "") + ",0" + MyCode.Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + "," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "") + ",0" + MyCode.Utils.valNull(search) + ",-1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + "," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "") + ",0" + MyCode.Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + "," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "") + ",0" + MyCode.Utils.valNull(search) + ",-2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + "," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "") + ",0" + MyCode.Utils.valNull(search) + ",2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
