using System.Linq;
using System;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    
    [Table("tbWsRmtDeactivateMerchantOut", Schema = "dbo")]
    public partial class WsRmtDeactivateMerchantOut
    {
        #region Usual Properties
        #if REPEAT // built in WsRmtDeactivateMerchantOut.cs
        public WsRmtDeactivateMerchantOut() { }
        #endif

        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK"), Display(Name = "Ws Rmt Deactivate Merchant Hdr"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int WsRmtDeactivateMerchantHdrFK { get; set; }

        [DataType(DataType.MultilineText), Display(Name = "response Id"), Required, MaxLength(500)]
        public string responseId { get; set; }

        [DataType(DataType.MultilineText), Display(Name = "response Code"), Required, MaxLength(500)]
        public string responseCode { get; set; }

        [DataType(DataType.MultilineText), Display(Name = "status"), Required, MaxLength(500)]
        public string status { get; set; }

        [DataType(DataType.MultilineText), Display(Name = "response Description"), Required, MaxLength(250)]
        public string responseDescription { get; set; }

        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date), Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date), Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endregion

        #region Parents Properties

        private WsRmtDeactivateMerchantHdr _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK;

        #if REPEAT // built in WsRmtDeactivateMerchantOut.cs
        [InverseProperty("WsRmtDeactivateMerchantOutWsRmtDeactivateMerchantHdrFKs"), ForeignKey("WsRmtDeactivateMerchantHdrFK")]
        public virtual WsRmtDeactivateMerchantHdr WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK
        {
            get { return WsRmtDeactivateMerchantHdrFK < 1 ? null : _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK != null ? _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK : (_WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK = DTO.WsRmtDeactivateMerchantHdr_X(A.OTWB.B(992025) + WsRmtDeactivateMerchantHdrFK.ToString()).FirstOrDefault()); }
        }
        #endif

        #endregion

        #region Helper Methods
        public string _ModelName { get { return A.OTWB.B(992366); } }
        public string _TableName { get { return A.OTWB.B(992419); } }
        public string _SelectSQL { get { return A.OTWB.B(992476); } }
        #if REPEAT // built in WsRmtDeactivateMerchantOut.cs
        public override string ToString() { return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079)); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) 
            + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))
            + (WsRmtDeactivateMerchantHdrFK < 1 ? "" : !withParents ? A.OTWB.B(991891) + WsRmtDeactivateMerchantHdrFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(991958) + WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))
            + (string.IsNullOrEmpty(responseId) ? A.OTWB.B(980638) : A.OTWB.B(980607) + responseId + A.OTWB.B(6461))
            + (string.IsNullOrEmpty(responseCode) ? A.OTWB.B(980706) : A.OTWB.B(980671) + responseCode + A.OTWB.B(6461))
            + (string.IsNullOrEmpty(status) ? A.OTWB.B(199067) : A.OTWB.B(199044) + status + A.OTWB.B(6461))
            + (string.IsNullOrEmpty(responseDescription) ? A.OTWB.B(980792) : A.OTWB.B(980743) + responseDescription + A.OTWB.B(6461))
            + (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))
            + (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))
            + (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))
            + (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))
            + A.OTWB.B(16108) + IsDeleted.ToString()
            + A.OTWB.B(16137) + SysRowVersion.ToString()
            + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) + A.OTWB.B(16224);
        }
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }
        #endif
        #endregion

        #region Custom Scripting

        #region Stored Procedures' Executions
        public static string SysDataSP { private get; set; } = A.OTWB.B(992571);
        /// <summary>The table the CRUD methods save to.</summary>
        public static string iSql = "dbo.tbWsRmtDeactivateMerchantOut";
        /// <summary>The query of the row with this EntryID.</summary>
        public static string ByPK(int id)
        {
            return "SELECT * FROM " + iSql + " WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) 
                + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) 
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) 
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) 
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
                + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) 
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #endregion
    }
}
