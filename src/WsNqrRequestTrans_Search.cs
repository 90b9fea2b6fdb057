using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #region WsNqrRequestTrans_Search_Model

    public partial class WsNqrRequestTrans_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsNqrRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsNqrRequestFK_1 { get; set; }

        [Display(Name = "RowCnt")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RowCnt_1 { get; set; }

        [Display(Name = "account_name")]
        [MaxLength(150)]
        public string account_name_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "account_number")]
        public string account_number_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "bank_no")]
        public string bank_no_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "contact")]
        public string contact_1 { get; set; }

        [Display(Name = "email")]
        [MaxLength(150)]
        public string email_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "name")]
        public string name_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "phone")]
        [DataType(DataType.Currency)]
        public decimal? phone_1 { get; set; }

        [Display(Name = "sub_amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? sub_amount_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "sub_email")]
        public string sub_email_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "sub_fixed")]
        public byte? sub_fixed_1 { get; set; }

        [Display(Name = "sub_name")]
        [MaxLength(150)]
        public string sub_name_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "sub_phone_number")]
        public decimal? sub_phone_number_1 { get; set; }

        [Display(Name = "tin")]
        [MaxLength(50)]
        public string tin_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "usr_notes")]
        public string usr_notes_1 { get; set; }

        [Display(Name = "EdReference")]
        [MaxLength(150)]
        public string EdReference_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsNqrRequestFK")]
        [GenericCompare(CompareToPropertyName = "WsNqrRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsNqrRequestFK_2 { get; set; }

        [Display(Name = "RowCnt")]
        [GenericCompare(CompareToPropertyName = "RowCnt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RowCnt_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "account_name")]
        public string account_name_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "account_number")]
        public string account_number_2 { get; set; }

        [Display(Name = "bank_no")]
        [MaxLength(50)]
        public string bank_no_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "contact")]
        public string contact_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "email")]
        public string email_2 { get; set; }

        [Display(Name = "name")]
        [MaxLength(150)]
        public string name_2 { get; set; }

        [Display(Name = "phone")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "phone_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? phone_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "sub_amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "sub_amount")]
        [DataType(DataType.Currency)]
        public decimal? sub_amount_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "sub_email")]
        public string sub_email_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "sub_fixed")]
        [GenericCompare(CompareToPropertyName = "sub_fixed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public byte? sub_fixed_2 { get; set; }

        [Display(Name = "sub_name")]
        [MaxLength(150)]
        public string sub_name_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "sub_phone_number")]
        [GenericCompare(CompareToPropertyName = "sub_phone_number_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? sub_phone_number_2 { get; set; }

        [Display(Name = "tin")]
        [MaxLength(50)]
        public string tin_2 { get; set; }

        [Display(Name = "usr_notes")]
        [MaxLength(150)]
        public string usr_notes_2 { get; set; }

        [Display(Name = "EdReference")]
        [MaxLength(150)]
        public string EdReference_2 { get; set; }

        #if REPEAT // built in WsNqrRequestTrans.cs
        public string SysDataSP { private get; set; } = "QryNqrRequestTrans";
        #endif
        public string Search()
        {
            return SysDataSP
            +" "+ Utils.GetSessionValue(Sessions.UserEntryID,"0")
            +", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))
            + "," + Utils.valNull(EntryID_1?.ToString(),true )
            + "," + Utils.valNull(EntryID_2?.ToString(),true )
            + "," + Utils.valNull(WsNqrRequestFK_1?.ToString(),true )
            + "," + Utils.valNull(WsNqrRequestFK_2?.ToString(),true )
            + "," + Utils.valNull(RowCnt_1?.ToString(),true )
            + "," + Utils.valNull(RowCnt_2?.ToString(),true )
            + (account_name_1==null?",null":(",N" + Utils.valNull(account_name_1,false )))
            + (account_number_1==null?",null":(",N" + Utils.valNull(account_number_1,false )))
            + (bank_no_1==null?",null":(",N" + Utils.valNull(bank_no_1,false )))
            + (contact_1==null?",null":(",N" + Utils.valNull(contact_1,false )))
            + (email_1==null?",null":(",N" + Utils.valNull(email_1,false )))
            + (name_1==null?",null":(",N" + Utils.valNull(name_1,false )))
            + "," + Utils.valNull(phone_1?.ToString(CultureInfo.InvariantCulture) ?? "",true )
            + "," + Utils.valNull(phone_2?.ToString(CultureInfo.InvariantCulture) ?? "",true )
            + "," + Utils.valNull(sub_amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true )
            + "," + Utils.valNull(sub_amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true )
            + (sub_email_1==null?",null":(",N" + Utils.valNull(sub_email_1,false )))
            + "," + Utils.valNull(sub_fixed_1?.ToString(),true )
            + "," + Utils.valNull(sub_fixed_2?.ToString(),true )
            + (sub_name_1==null?",null":(",N" + Utils.valNull(sub_name_1,false )))
            + "," + Utils.valNull(sub_phone_number_1?.ToString(CultureInfo.InvariantCulture) ?? "",true )
            + "," + Utils.valNull(sub_phone_number_2?.ToString(CultureInfo.InvariantCulture) ?? "",true )
            + (tin_1==null?",null":(",N" + Utils.valNull(tin_1,false )))
            + (usr_notes_1==null?",null":(",N" + Utils.valNull(usr_notes_1,false )))
            + (EdReference_1==null?"":(",N" + Utils.valNull(EdReference_1,false )))
            ;
        }
    }
    #endregion

}
