using System.Linq;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbAllatiaBankTransVat", Schema = "dbo")]
    public partial class AllatiaBankTransVat
    {
        private ErpWeb.Services.Models.AllatiaBankTrans _AllatiaBankTransAllatiaBankTransFK;

        public AllatiaBankTransVat() { }

        #if REPEAT // built in AllatiaBankTransVat_Edm.cs
        public static string SysDataSP { private get; set; } = "Sp0Record";
        #endif

        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public System.Int32 EntryID { get; set; }

        [Display(Name = "Id")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32 Id { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Allatia Bank Trans Id")]
        public System.Int32 AllatiaBankTransId { get; set; }

        [ForeignKey("AllatiaBankTransAllatiaBankTransFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Allatia Bank Trans")]
        public System.Int32 AllatiaBankTransFK { get; set; }

        [Display(Name = "Vat Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public System.Decimal? VatAmount { get; set; }

        [Display(Name = "Date Remitted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public System.DateTime? DateRemitted { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public System.DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public System.DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public System.Boolean IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public System.Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public System.String SysRef { get; set; }

        public string _ModelName => "AllatiaBankTransVat";
        public string _TableName => "tbAllatiaBankTransVat";
        public string _SelectSQL => "select * from [ebAllatiaBankTransVat] where IsDeleted=0";

        // toString() - functions
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "&amp;").Replace("'", "&apos;").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("'", "&apos;").Replace("<", "&gt;").Replace("%3C", "%26lt;").Replace("%3E", "%26gt;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
            (Id < 1 ? "" : "Id=" + Id.ToString() + "&") +
            (AllatiaBankTransId < 1 ? "" : "AllatiaBankTransId=" + AllatiaBankTransId.ToString() + "&") +
            (AllatiaBankTransFK < 1 ? "" : withParents ? "AllatiaBankTransAllatiaBankTransFK=" + AllatiaBankTransAllatiaBankTransFK.ToStringUrlParameters(withParents) + "&" : "AllatiaBankTransFK=" + AllatiaBankTransFK.ToString() + "&") +
            (VatAmount == null ? "" : "VatAmount=" + VatAmount.ToString() + "&") +
            (DateRemitted == null ? "" : "DateRemitted=" + DateRemitted.ToString() + "&") +
            (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "&"
            ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("<", "");
        }


        // Nav - Many to 1
        #if REPEAT // built in AllatiaBankTransVat_Edm.cs
        [InverseProperty("AllatiaBankTransVatAllatiaBankTransFKs")]
        [ForeignKey("AllatiaBankTransFK")]
        public virtual ErpWeb.Services.Models.AllatiaBankTrans AllatiaBankTransAllatiaBankTransFK { get => (this.AllatiaBankTransFK < 1 ? null : _AllatiaBankTransAllatiaBankTransFK ?? (_AllatiaBankTransAllatiaBankTransFK = DTO.AllatiaBankTrans_X("SELECT * FROM tbAllatiaBankTrans WHERE EntryID = " + this.AllatiaBankTransFK.ToString()).FirstOrDefault())); }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "0," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "-1," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "-2," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                MyCode.Utils.valNull(search) + "," +
                "-3," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }

    public partial class AllatiaBankTransVat_Search
    {

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? EntryID_1 { get; set; }
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? Id_1 { get; set; }
        [Display(Name = "AllatiaBankTransId")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? AllatiaBankTransId_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AllatiaBankTransFK")]
        public System.Int32? AllatiaBankTransFK_1 { get; set; }
        [Display(Name = "VatAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public System.Decimal? VatAmount_1 { get; set; }
        [Display(Name = "DateRemitted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public System.DateTime? DateRemitted_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = ("End value must be greater than or equal to start value"))]
        public System.Int32? EntryID_2 { get; set; }
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Id_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = ("End value must be greater than or equal to start value"))]
        public System.Int32? Id_2 { get; set; }
        [Display(Name = "AllatiaBankTransId")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AllatiaBankTransId_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = ("End value must be greater than or equal to start value"))]
        public System.Int32? AllatiaBankTransId_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AllatiaBankTransFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = ("End value must be greater than or equal to start value"))]
        [Display(Name = "AllatiaBankTransFK")]
        public System.Int32? AllatiaBankTransFK_2 { get; set; }
        [Display(Name = "VatAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "VatAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = ("End value must be greater than or equal to start value"))]
        public System.Decimal? VatAmount_2 { get; set; }
        [Display(Name = "DateRemitted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRemitted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = ("End value must be greater than or equal to start value"))]
        public System.DateTime? DateRemitted_2 { get; set; }

        #if REPEAT // built in AllatiaBankTransVat_Edm.cs
        public string SysDataSP { private get; set; } = "Sp0Record";
        #endif

        public string Search()
        {
            return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : ",'EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'") +
                (EntryID_2 == null ? "" : ",'EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'") +
                (Id_1 == null ? "" : ",'Id_1=" + MyCode.Utils.valNull(Id_1.ToString(), true) + "'") +
                (Id_2 == null ? "" : ",'Id_2=" + MyCode.Utils.valNull(Id_2.ToString(), true) + "'") +
                (AllatiaBankTransId_1 == null ? "" : ",'AllatiaBankTransId_1=" + MyCode.Utils.valNull(AllatiaBankTransId_1.ToString(), true) + "'") +
                (AllatiaBankTransId_2 == null ? "" : ",'AllatiaBankTransId_2=" + MyCode.Utils.valNull(AllatiaBankTransId_2.ToString(), true) + "'") +
                (AllatiaBankTransFK_1 == null ? "" : ",'AllatiaBankTransFK_1=" + MyCode.Utils.valNull(AllatiaBankTransFK_1.ToString(), true) + "'") +
                (AllatiaBankTransFK_2 == null ? "" : ",'AllatiaBankTransFK_2=" + MyCode.Utils.valNull(AllatiaBankTransFK_2.ToString(), true) + "'") +
                (VatAmount_1 == null ? "" : ",'VatAmount_1=" + MyCode.Utils.valNull(VatAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'") +
                (VatAmount_2 == null ? "" : ",'VatAmount_2=" + MyCode.Utils.valNull(VatAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'") +
                (DateRemitted_1 == null ? "" : ",'DateRemitted_1=" + MyCode.Utils.ToDateString(DateRemitted_1) + "'") +
                (DateRemitted_2 == null ? "" : ",'DateRemitted_2=" + MyCode.Utils.ToDateString(DateRemitted_2) + "'");
        }
    }
}
