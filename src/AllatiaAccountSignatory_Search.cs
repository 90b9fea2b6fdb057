using System.Globalization;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;


using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AllatiaAccountSignatory.cs
    [Bind(Exclude = "SysDataSP")]
    #endif
    public partial class AllatiaAccountSignatory_Search
    {
        public AllatiaAccountSignatory_Search()
        {
        }



        #if REPEAT // built in AllatiaAccountSignatory.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int? Id_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AllatiaBankAccountId")]
        public int? AllatiaBankAccountId_1 { get; set; }
        #endif

        #if REPEAT // built in AllatiaAccountSignatory.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AllatiaBankAccountFK")]
        public int? AllatiaBankAccountFK_1 { get; set; }
        #endif

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "SignatoryBVN")]
        public decimal? SignatoryBVN_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "SignatoryFullname")]
        public string SignatoryFullname_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SignatoryIdDoc")]
        public string SignatoryIdDoc_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SignatoryIdDocNumber")]
        public string SignatoryIdDocNumber_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "SignatoryIdDocExpiryDate")]
        public DateTime? SignatoryIdDocExpiryDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SignatoryTIN")]
        public string SignatoryTIN_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "SignatoryStartedDate")]
        public DateTime? SignatoryStartedDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "SignatoryStoppedDate")]
        public DateTime? SignatoryStoppedDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Id")]
        public int? Id_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AllatiaBankAccountId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AllatiaBankAccountId")]
        public int? AllatiaBankAccountId_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AllatiaBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AllatiaBankAccountFK")]
        public int? AllatiaBankAccountFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SignatoryBVN_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SignatoryBVN")]
        public decimal? SignatoryBVN_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "SignatoryFullname")]
        public string SignatoryFullname_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SignatoryIdDoc")]
        public string SignatoryIdDoc_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SignatoryIdDocNumber")]
        public string SignatoryIdDocNumber_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SignatoryIdDocExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SignatoryIdDocExpiryDate")]
        public DateTime? SignatoryIdDocExpiryDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SignatoryTIN")]
        public string SignatoryTIN_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SignatoryStartedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SignatoryStartedDate")]
        public DateTime? SignatoryStartedDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SignatoryStoppedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SignatoryStoppedDate")]
        public DateTime? SignatoryStoppedDate_2 { get; set; }

        private string _SysDataSP = "D_AllatiaAccountSignatory_Search";
        #if REPEAT // built in AllatiaAccountSignatory.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return $" EXEC {this.SysDataSP} 'zSysData', @ReqWEBUSER = {Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @ReqSESSIONID = {Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
               + (this.EntryID_1 == null ? "" : @", @EntryID_1 = " + Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                        + (this.EntryID_2 == null ? "" : @", @EntryID_2 = " + Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
                        + (this.Id_1 == null ? "" : @", @Id_1 = " + Services.MyCode.Utils.valNull(this.Id_1.ToString(), true))
                        + (this.Id_2 == null ? "" : @", @Id_2 = " + Services.MyCode.Utils.valNull(this.Id_2.ToString(), true))
                        + (this.AllatiaBankAccountId_1 == null ? "" : @", @AllatiaBankAccountId_1 = " + Services.MyCode.Utils.valNull(this.AllatiaBankAccountId_1.ToString(), true))
                        + (this.AllatiaBankAccountId_2 == null ? "" : @", @AllatiaBankAccountId_2 = " + Services.MyCode.Utils.valNull(this.AllatiaBankAccountId_2.ToString(), true))
                        + (this.AllatiaBankAccountFK_1 == null ? "" : @", @AllatiaBankAccountFK_1 = " + Services.MyCode.Utils.valNull(this.AllatiaBankAccountFK_1.ToString(), true))
                        + (this.AllatiaBankAccountFK_2 == null ? "" : @", @AllatiaBankAccountFK_2 = " + Services.MyCode.Utils.valNull(this.AllatiaBankAccountFK_2.ToString(), true))
                        + (this.SignatoryBVN_1 == null ? "" : @", @SignatoryBVN_1 = " + Services.MyCode.Utils.valNull(this.SignatoryBVN_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (this.SignatoryBVN_2 == null ? "" : @", @SignatoryBVN_2 = " + Services.MyCode.Utils.valNull(this.SignatoryBVN_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (this.SignatoryFullname_1 == null ? "" : @", @SignatoryFullname_1 = " + Services.MyCode.Utils.valNull(this.SignatoryFullname_1, false))
                        + (this.SignatoryIdDoc_1 == null ? "" : @", @SignatoryIdDoc_1 = " + Services.MyCode.Utils.valNull(this.SignatoryIdDoc_1, false))
                        + (this.SignatoryIdDocNumber_1 == null ? "" : @", @SignatoryIdDocNumber_1 = " + Services.MyCode.Utils.valNull(this.SignatoryIdDocNumber_1, false))
                        + (this.SignatoryIdDocExpiryDate_1 == null ? "" : @", @SignatoryIdDocExpiryDate_1 = " + Services.MyCode.Utils.valNull(this.SignatoryIdDocExpiryDate_1.ToDateString()))
                        + (this.SignatoryIdDocExpiryDate_2 == null ? "" : @", @SignatoryIdDocExpiryDate_2 = " + Services.MyCode.Utils.valNull(this.SignatoryIdDocExpiryDate_2.ToDateString()))
                        + (this.SignatoryTIN_1 == null ? "" : @", @SignatoryTIN_1 = " + Services.MyCode.Utils.valNull(this.SignatoryTIN_1, false))
                        + (this.SignatoryStartedDate_1 == null ? "" : @", @SignatoryStartedDate_1 = " + Services.MyCode.Utils.valNull(this.SignatoryStartedDate_1.ToDateString()))
                        + (this.SignatoryStartedDate_2 == null ? "" : @", @SignatoryStartedDate_2 = " + Services.MyCode.Utils.valNull(this.SignatoryStartedDate_2.ToDateString()))
                        + (this.SignatoryStoppedDate_1 == null ? "" : @", @SignatoryStoppedDate_1 = " + Services.MyCode.Utils.valNull(this.SignatoryStoppedDate_1.ToDateString()))
                        + (this.SignatoryStoppedDate_2 == null ? "" : @", @SignatoryStoppedDate_2 = " + Services.MyCode.Utils.valNull(this.SignatoryStoppedDate_2.ToDateString()))
                        + "";
        }



    }

}
