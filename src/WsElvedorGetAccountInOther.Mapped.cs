using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorGetAccountInOther", Schema = "dbo")]
    public partial class WsElvedorGetAccountInOther
    {
        private WsElvedorApi _WsElvedorApiWsElvedorApiFK;

        #region Properties

        //The Id
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("WsElvedorApiWsElvedorApiFK"), Required]
        [Display(Name = "Ws Elvedor Api")]
        public int WsElvedorApiFK { get; set; }

        [MaxLength(20), Display(Name = "Bankcode"), Required]
        public string Bankcode { get; set; }

        [Display(Name = "Account Number"), MaxLength(50), Required]
        public string AccountNumber { get; set; }

        [DataType(DataType.MultilineText), MaxLength(250), Display(Name = "Hash")]
        public string Hash { get; set; }
        [Display(Name = "Responsecode"), MaxLength(10)]
        public string Responsecode { get; set; }
        [DataType(DataType.MultilineText), MaxLength(250), Display(Name = "Responsedesc")]
        public string Responsedesc { get; set; }
        [Display(Name = "Account Name"), MaxLength(250), DataType(DataType.MultilineText)]
        public string AccountName { get; set; }


        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date), Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date), Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        // Sync tables
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }

        //--Model Names
        #if REPEAT // built in WsElvedorGetAccountInOther.cs
        public string _ModelName { get { return obf.Text.L_14618; } }
        public string _TableName { get { return obf.Text.L_11030; } }
        public string _SelectSQL { get { return obf.Text.L_11054; } }
        #endif

        #endregion Properties

        public override string ToString() // without parent references
        {
            return ToStringUrlParameters().Replace(obf.Text.L_15673, obf.Text.L_13171).Replace(obf.Text.L_15676, obf.Text.L_12749).Replace(obf.Text.L_06895, "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(obf.Text.L_15673, obf.Text.L_13171).Replace(obf.Text.L_15676, obf.Text.L_12749).Replace(obf.Text.L_03372, obf.Text.L_13177).Replace(obf.Text.L_15684, obf.Text.L_14224).Replace(obf.Text.L_15687, obf.Text.L_15691);
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                    obf.Text.L_12749 +
                    (this.EntryID < 1 ? obf.Text.L_15690 : obf.Text.L_15693 + this.EntryID.ToString() + obf.Text.L_06895) +
                    (this.WsElvedorApiFK >= 1 ? (!withParents ? obf.Text.L_13185 + this.WsElvedorApiFK.ToString() + obf.Text.L_06895 : obf.Text.L_1016940 + this.WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) + obf.Text.L_03607) : "") +
                    (string.IsNullOrEmpty(this.Bankcode) ? obf.Text.L_15702 : obf.Text.L_15704 + this.Bankcode + obf.Text.L_06895) +
                    (string.IsNullOrEmpty(this.AccountNumber) ? obf.Text.L_15705 : obf.Text.L_12997 + this.AccountNumber + obf.Text.L_06895) +
                    (string.IsNullOrEmpty(this.Hash) ? obf.Text.L_15706 : obf.Text.L_12674 + this.Hash + obf.Text.L_06895) +
                    (string.IsNullOrEmpty(this.Responsecode) ? obf.Text.L_15707 : obf.Text.L_12673 + this.Responsecode + obf.Text.L_06895) +
                    (string.IsNullOrEmpty(this.Responsedesc) ? obf.Text.L_15708 : obf.Text.L_12672 + this.Responsedesc + obf.Text.L_06895) +
                    (string.IsNullOrEmpty(this.AccountName) ? obf.Text.L_15709 : obf.Text.L_12671 + this.AccountName + obf.Text.L_06895) +
                    (!this.CreatedBy.HasValue ? obf.Text.L_15710 : obf.Text.L_15711 + this.CreatedBy.ToString() + obf.Text.L_06895) +
                    (!this.CreatedOn.HasValue ? obf.Text.L_15712 : obf.Text.L_15713 + this.CreatedOn.ToString() + obf.Text.L_06895) +
                    (!this.UpdatedBy.HasValue ? obf.Text.L_15714 : obf.Text.L_15715 + this.UpdatedBy.ToString() + obf.Text.L_06895) +
                    (!this.UpdatedOn.HasValue ? obf.Text.L_15716 : obf.Text.L_15717 + this.UpdatedOn.ToString() + obf.Text.L_06895) +
                    (obf.Text.L_15718) + (this.IsDeleted) +
                    (obf.Text.L_15721) + (this.SysRowVersion) +
                    (obf.Text.L_06895) +
                    (string.IsNullOrEmpty(this.SysRef) ? obf.Text.L_15722 : obf.Text.L_15723 + this.SysRef + obf.Text.L_06895) +
                    (obf.Text.L_15724) +
            "";
        }

        public string ToStringUrl() // without parent references
        {
            return ToStringUrlParameters().Replace(obf.Text.L_12749, "").Replace(obf.Text.L_15724, "").Replace(obf.Text.L_06895, "");
        }

        #region Functions

        #if REPEAT // built in WsElvedorGetAccountInOther.cs
        [InverseProperty("WsElvedorGetAccountInOtherWsElvedorApiFKs"), ForeignKey("WsElvedorApiFK")]
        public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK
        {
            get
            {
                return this.WsElvedorApiFK < 1 ? null : _WsElvedorApiWsElvedorApiFK ?? (_WsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X(obf.Text.L_15740 + this.WsElvedorApiFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #endregion Functions

        #if REPEAT // built in WsElvedorGetAccountInOther.cs
        public static string SysDataSP { private get; set; } = obf.Text.L_1100761;
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return obf.Text.L_09459 + SysDataSP + obf.Text.L_15745 + Utils.GetSessionValue(Sessions.UserEntryID) + obf.Text.L_15748 + Utils.GetSessionValue(Sessions.SessionID) + obf.Text.L_15751 + Utils.valNull(search) + obf.Text.L_15754 + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + obf.Text.L_15757 + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return obf.Text.L_09459 + SysDataSP + obf.Text.L_15745 + Utils.GetSessionValue(Sessions.UserEntryID) + obf.Text.L_15748 + Utils.GetSessionValue(Sessions.SessionID) + obf.Text.L_15751 + Utils.valNull(search) + obf.Text.L_15760 + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return obf.Text.L_09459 + SysDataSP + obf.Text.L_15745 + Utils.GetSessionValue(Sessions.UserEntryID) + obf.Text.L_15748 + Utils.GetSessionValue(Sessions.SessionID) + obf.Text.L_15751 + Utils.valNull(search) + obf.Text.L_15763 + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return obf.Text.L_09459 + SysDataSP + obf.Text.L_15745 + Utils.GetSessionValue(Sessions.UserEntryID) + obf.Text.L_15748 + Utils.GetSessionValue(Sessions.SessionID) + obf.Text.L_15751 + Utils.valNull(search) + obf.Text.L_15766 + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return obf.Text.L_09459 + SysDataSP + obf.Text.L_15745 + Utils.GetSessionValue(Sessions.UserEntryID) + obf.Text.L_15748 + Utils.GetSessionValue(Sessions.SessionID) + obf.Text.L_15751 + Utils.valNull(search) + obf.Text.L_15769 + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public partial class WsElvedorGetAccountInOther_Search
    {
        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "WsElvedorApiFK")]
        public int? WsElvedorApiFK_1 { get; set; }

        [MaxLength(20), Display(Name = "Bankcode")]
        public string Bankcode_1 { get; set; }

        [MaxLength(50), Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get; set; }

        [Display(Name = "Hash"), MaxLength(250)]
        public string Hash_1 { get; set; }

        [MaxLength(10), Display(Name = "Responsecode")]
        public string Responsecode_1 { get; set; }

        [MaxLength(250), Display(Name = "Responsedesc")]
        public string Responsedesc_1 { get; set; }

        [MaxLength(250), Display(Name = "AccountName")]
        public string AccountName_1 { get; set; }


        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "WsElvedorApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "WsElvedorApiFK")]
        public int? WsElvedorApiFK_2 { get; set; }

        [MaxLength(20), Display(Name = "Bankcode")]
        public string Bankcode_2 { get; set; }

        [Display(Name = "AccountNumber"), MaxLength(50)]
        public string AccountNumber_2 { get; set; }

        [MaxLength(250), Display(Name = "Hash")]
        public string Hash_2 { get; set; }

        [MaxLength(10), Display(Name = "Responsecode")]
        public string Responsecode_2 { get; set; }

        [MaxLength(250), Display(Name = "Responsedesc")]
        public string Responsedesc_2 { get; set; }

        [MaxLength(250), Display(Name = "AccountName")]
        public string AccountName_2 { get; set; }

        #endregion Properties

        #region Filters
        #if REPEAT // built in WsElvedorUploadFileJson.CustomerMandateApproval-WsElvedorUploadFileJsonTrans.cs
        public string SysDataSP { private get; set; } = obf.Text.L_1100761;
        #endif

        #if REPEAT // built in WsElvedorUploadFileJson.CustomerMandateApproval-WsElvedorUploadFileJsonTrans.cs
        public string Search()
        {
            return
                obf.Text.L_09459 + SysDataSP + obf.Text.L_15745 + Utils.GetSessionValue(Sessions.UserEntryID) + obf.Text.L_15748 + Utils.GetSessionValue(Sessions.SessionID) +
            (this.EntryID_1 == null ? "" : obf.Text.L_15775 + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (this.EntryID_2 == null ? "" : obf.Text.L_15776 + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (this.WsElvedorApiFK_1 == null ? "" : obf.Text.L_13152 + Utils.valNull(this.WsElvedorApiFK_1.ToString(), true)) +
            (this.WsElvedorApiFK_2 == null ? "" : obf.Text.L_13188 + Utils.valNull(this.WsElvedorApiFK_2.ToString(), true)) +
            (this.Bankcode_1 == null ? "" : obf.Text.L_12663 + Utils.valNull(this.Bankcode_1, false)) +
            (this.AccountNumber_1 == null ? "" : obf.Text.L_12977 + Utils.valNull(this.AccountNumber_1, false)) +
            (this.Hash_1 == null ? "" : obf.Text.L_12698 + Utils.valNull(this.Hash_1, false)) +
            (this.Responsecode_1 == null ? "" : obf.Text.L_12662 + Utils.valNull(this.Responsecode_1, false)) +
            (this.Responsedesc_1 == null ? "" : obf.Text.L_12661 + Utils.valNull(this.Responsedesc_1, false)) +
            (this.AccountName_1 == null ? "" : obf.Text.L_12659 + Utils.valNull(this.AccountName_1, false)) +
            "";
        }
        #endif
        #endregion
    }
}
