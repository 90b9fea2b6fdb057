using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsJalraviaApi_Search
    {
        public WsJalraviaApi_Search()
        {
            SysDataSP = "pWL_SPay";
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_1 { get; set; }

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1 { get; set; }

        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; }

        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_1 { get; set; }

        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", 
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2 { get; set; }

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_2 { get; set; }

        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_2 { get; set; }

        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.cs
        public string SysDataSP { private get; set; }
        #endif
        public string Search()
        {
            string search =
                " exec " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
                (FunctionName_1 == null ? "" : " and FunctionName like '%" + Utils.ReplaceQuote(FunctionName_1) + "%'") +
                (HttpEndPoint_1 == null ? "" : " and HttpEndPoint like '%" + Utils.ReplaceQuote(HttpEndPoint_1) + "%'") +
                (HttpMethod_1 == null ? "" : " and HttpMethod like '%" + Utils.ReplaceQuote(HttpMethod_1) + "%'") +
                (XmlRoot_1 == null ? "" : " and XmlRoot like '%" + Utils.ReplaceQuote(XmlRoot_1) + "%'") +
                (XmlRootHdr_1 == null ? "" : " and XmlRootHdr like '%" + Utils.ReplaceQuote(XmlRootHdr_1) + "%'") +
                (XmlRootIn_1 == null ? "" : " and XmlRootIn like '%" + Utils.ReplaceQuote(XmlRootIn_1) + "%'") +
                (XmlRootOut_1 == null ? "" : " and XmlRootOut like '%" + Utils.ReplaceQuote(XmlRootOut_1) + "%'") +
                (Notes_1 == null ? "" : " and Notes like '%" + Utils.ReplaceQuote(Notes_1) + "%'") +
                (HttpResponseEndPoint_1 == null ? "" : " and HttpResponseEndPoint like '%" + Utils.ReplaceQuote(HttpResponseEndPoint_1) + "%'") +
                "";

            return search;
        }
    }
}


namespace ErpWeb.Services.Models
{
    [Table("tbHotelManager", Schema = "dbo")]
    public partial class HotelManager
    {
        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.cs
        public static string SysDataSP { private get; set; } = "pWH_SPay";
        public HotelManager()
        {
        }
        #endif
        
        [Display(Name = "Id")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("HotelHotelFK")]
        [Required]
        [Display(Name = "Hotel")]
        public int HotelFK { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Noncorporate")]
        public int NoncorporateFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.cs
        public string _ModelName
        {
            get { return "HotelManager"; }
        }
        #endif

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.cs
        public string _TableName
        {
            get { return "tbHotelManager"; }
        }
        #endif
        
        public string _SelectSQL
        {
            get
            {
                return "Travel.HotelManager_vw";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("?", "").Replace("&", "','").Replace("=", "':'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                (EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + ",") +
                (HotelFK < 1 ? "" : (withParents ? ("HotelHotelFK:" + HotelHotelFK.ToStringUrlParameters(withParents) + "),") : "HotelFK:" + HotelFK.ToString() + ",")) +
                (NoncorporateFK < 1 ? "" : (withParents ? ("NoncorporateNoncorporateFK:" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "),") : "NoncorporateFK:" + NoncorporateFK.ToString() + ",")) +
                (CreatedBy == null ? "" : "CreatedBy:" + CreatedBy.ToString() + ",") +
                (CreatedOn == null ? "" : "CreatedOn:" + CreatedOn.ToString() + ",") +
                (UpdatedBy == null ? "" : "UpdatedBy:" + UpdatedBy.ToString() + ",") +
                (UpdatedOn == null ? "" : "UpdatedOn:" + UpdatedOn.ToString() + ",") +
                "IsDeleted:" + IsDeleted.ToString() + ",".ToString() +
                "SysRowVersion:" + SysRowVersion.ToString() + "," +
                (String.IsNullOrEmpty(SysRef) ? "" : "SysRef:'" + SysRef + ",") +
                "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }


        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.cs
        [ForeignKey("HotelFK")]
        [InverseProperty("HotelManagerHotelFKs")]
        public virtual Hotel HotelHotelFK
        {
            get
            {
                if (HotelFK < 1) { return null; }
                if (_HotelHotelFK == null) 
                    _HotelHotelFK = DTO.Hotel_X("SELECT * FROM tbHotel WHERE EntryID = " + HotelFK.ToString()).FirstOrDefault(); 
                return _HotelHotelFK;
            }
        }
        #endif
        private Hotel _HotelHotelFK;
        

        #if REPEAT // built in WsJalraviaApi_Search-HotelManager.cs
        [InverseProperty("HotelManagerNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK < 1) { return null; }
                if (_NoncorporateNoncorporateFK == null) 
                    _NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault(); 
                return _NoncorporateNoncorporateFK;
            }
        }
        #endif
        private Noncorporate _NoncorporateNoncorporateFK;
        
        #region Static CRUD

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sql =
                " exec " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@SearchText = " + Utils.valNull(search) + " " +
                " ,@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                " ,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowFirst(int id, string search = "")
        {
            string sql =
                " exec " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@SearchText = " + Utils.valNull(search) + " " +
                " , @RowNo = 'f' " +
                " , @RowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowLast(int id, string search = "")
        {
            string sql =
                " exec " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@SearchText = " + Utils.valNull(search) + " " +
                " , @RowNo = 'l' " +
                " , @RowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string sql =
                " exec " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@SearchText = " + Utils.valNull(search) + " " +
                " , @RowNo = 'p' " +
                " , @RowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowNext(int id, string search = "")
        {
            string sql =
                " exec " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@SearchText = " + Utils.valNull(search) + " " +
                " , @RowNo = 'n' " +
                " , @RowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        #endregion
    }
}
