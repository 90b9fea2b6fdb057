using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
     [Bind(Exclude = "SysDataSP")]
     public partial class PgPayment_Search {
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_EntryID_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_Id_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_ActionId_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Decimal? m_Amount_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_CurrencyFK_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Boolean? m_IsApproved_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_Status_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_AuthCode_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_ResponseCode_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_ResponseSummary_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_ThreeDS_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Boolean? m_IsFlagged_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_PgSourceFK_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private DateTime? m_ProcessedOn_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_Reference_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_PgProcessingFK_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_Eci_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_SchemeId_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_PgLinksFK_1;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_EntryID_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_Id_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_ActionId_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Decimal? m_Amount_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_CurrencyFK_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Boolean? m_IsApproved_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_Status_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_AuthCode_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_ResponseCode_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_ResponseSummary_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_ThreeDS_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Boolean? m_IsFlagged_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_PgSourceFK_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private DateTime? m_ProcessedOn_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_Reference_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_PgProcessingFK_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_Eci_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private String m_SchemeId_2;

          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          private Int32? m_PgLinksFK_2;

          #if REPEAT // built in PgPayments.cs
          public PgPayment_Search() {
          }
          #endif

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "EntryID")]
          public Int32? EntryID_1 {
               get { return m_EntryID_1; }
               set { m_EntryID_1 = value; }
          }

          [MaxLength(150)]
          [Display(Name = "Id")]
          public String Id_1 {
               get { return m_Id_1; }
               set { m_Id_1 = value; }
          }

          [MaxLength(50)]
          [Display(Name = "ActionId")]
          public String ActionId_1 {
               get { return m_ActionId_1; }
               set { m_ActionId_1 = value; }
          }

          [DataType(DataType.Currency)]
          [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
          [Display(Name = "Amount")]
          public Decimal? Amount_1 {
               get { return m_Amount_1; }
               set { m_Amount_1 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "CurrencyFK")]
          public Int32? CurrencyFK_1 {
               get { return m_CurrencyFK_1; }
               set { m_CurrencyFK_1 = value; }
          }

          [Display(Name = "IsApproved")]
          public Boolean? IsApproved_1 {
               get { return m_IsApproved_1; }
               set { m_IsApproved_1 = value; }
          }

          [MaxLength(20)]
          [Display(Name = "Status")]
          public String Status_1 {
               get { return m_Status_1; }
               set { m_Status_1 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "AuthCode")]
          public Int32? AuthCode_1 {
               get { return m_AuthCode_1; }
               set { m_AuthCode_1 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "ResponseCode")]
          public Int32? ResponseCode_1 {
               get { return m_ResponseCode_1; }
               set { m_ResponseCode_1 = value; }
          }

          [MaxLength(150)]
          [Display(Name = "ResponseSummary")]
          public String ResponseSummary_1 {
               get { return m_ResponseSummary_1; }
               set { m_ResponseSummary_1 = value; }
          }

          [MaxLength(10)]
          [Display(Name = "ThreeDS")]
          public String ThreeDS_1 {
               get { return m_ThreeDS_1; }
               set { m_ThreeDS_1 = value; }
          }

          [Display(Name = "IsFlagged")]
          public Boolean? IsFlagged_1 {
               get { return m_IsFlagged_1; }
               set { m_IsFlagged_1 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "PgSourceFK")]
          public Int32? PgSourceFK_1 {
               get { return m_PgSourceFK_1; }
               set { m_PgSourceFK_1 = value; }
          }

          [DataType(DataType.Date)]
          [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
          [Display(Name = "ProcessedOn")]
          public DateTime? ProcessedOn_1 {
               get { return m_ProcessedOn_1; }
               set { m_ProcessedOn_1 = value; }
          }

          [MaxLength(50)]
          [Display(Name = "Reference")]
          public String Reference_1 {
               get { return m_Reference_1; }
               set { m_Reference_1 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "PgProcessingFK")]
          public Int32? PgProcessingFK_1 {
               get { return m_PgProcessingFK_1; }
               set { m_PgProcessingFK_1 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "Eci")]
          public Int32? Eci_1 {
               get { return m_Eci_1; }
               set { m_Eci_1 = value; }
          }

          [MaxLength(50)]
          [Display(Name = "SchemeId")]
          public String SchemeId_1 {
               get { return m_SchemeId_1; }
               set { m_SchemeId_1 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "PgLinksFK")]
          public Int32? PgLinksFK_1 {
               get { return m_PgLinksFK_1; }
               set { m_PgLinksFK_1 = value; }
          }

          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "EntryID")]
          public Int32? EntryID_2 {
               get { return m_EntryID_2; }
               set { m_EntryID_2 = value; }
          }

          [MaxLength(150)]
          [Display(Name = "Id")]
          public String Id_2 {
               get { return m_Id_2; }
               set { m_Id_2 = value; }
          }

          [MaxLength(50)]
          [Display(Name = "ActionId")]
          public String ActionId_2 {
               get { return m_ActionId_2; }
               set { m_ActionId_2 = value; }
          }

          [DataType(DataType.Currency)]
          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1")]
          [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
          [Display(Name = "Amount")]
          public Decimal? Amount_2 {
               get { return m_Amount_2; }
               set { m_Amount_2 = value; }
          }

          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "CurrencyFK")]
          public Int32? CurrencyFK_2 {
               get { return m_CurrencyFK_2; }
               set { m_CurrencyFK_2 = value; }
          }

          [Display(Name = "IsApproved")]
          public Boolean? IsApproved_2 {
               get { return m_IsApproved_2; }
               set { m_IsApproved_2 = value; }
          }

          [MaxLength(20)]
          [Display(Name = "Status")]
          public String Status_2 {
               get { return m_Status_2; }
               set { m_Status_2 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AuthCode_1")]
          [Display(Name = "AuthCode")]
          public Int32? AuthCode_2 {
               get { return m_AuthCode_2; }
               set { m_AuthCode_2 = value; }
          }

          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ResponseCode_1")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [Display(Name = "ResponseCode")]
          public Int32? ResponseCode_2 {
               get { return m_ResponseCode_2; }
               set { m_ResponseCode_2 = value; }
          }

          [MaxLength(150)]
          [Display(Name = "ResponseSummary")]
          public String ResponseSummary_2 {
               get { return m_ResponseSummary_2; }
               set { m_ResponseSummary_2 = value; }
          }

          [MaxLength(10)]
          [Display(Name = "ThreeDS")]
          public String ThreeDS_2 {
               get { return m_ThreeDS_2; }
               set { m_ThreeDS_2 = value; }
          }

          [Display(Name = "IsFlagged")]
          public Boolean? IsFlagged_2 {
               get { return m_IsFlagged_2; }
               set { m_IsFlagged_2 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PgSourceFK_1")]
          [Display(Name = "PgSourceFK")]
          public Int32? PgSourceFK_2 {
               get { return m_PgSourceFK_2; }
               set { m_PgSourceFK_2 = value; }
          }

          [DataType(DataType.Date)]
          [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessedOn_1")]
          [Display(Name = "ProcessedOn")]
          public DateTime? ProcessedOn_2 {
               get { return m_ProcessedOn_2; }
               set { m_ProcessedOn_2 = value; }
          }

          [MaxLength(50)]
          [Display(Name = "Reference")]
          public String Reference_2 {
               get { return m_Reference_2; }
               set { m_Reference_2 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PgProcessingFK_1")]
          [Display(Name = "PgProcessingFK")]
          public Int32? PgProcessingFK_2 {
               get { return m_PgProcessingFK_2; }
               set { m_PgProcessingFK_2 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Eci_1")]
          [Display(Name = "Eci")]
          public Int32? Eci_2 {
               get { return m_Eci_2; }
               set { m_Eci_2 = value; }
          }

          [MaxLength(50)]
          [Display(Name = "SchemeId")]
          public String SchemeId_2 {
               get { return m_SchemeId_2; }
               set { m_SchemeId_2 = value; }
          }

          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
          [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PgLinksFK_1")]
          [Display(Name = "PgLinksFK")]
          public Int32? PgLinksFK_2 {
               get { return m_PgLinksFK_2; }
               set { m_PgLinksFK_2 = value; }
          }

          private string m_SysDataSP = "PgPayment_Search";

          public string SysDataSP {
               private get { return m_SysDataSP; }
               set { m_SysDataSP = value; }
          }

          #if REPEAT // built in PgPayments.cs
          public String Search() {
               var search = " EXEC " + SysDataSP + " @Id_P = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'," +
               " @sid_P = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (EntryID_1 == null ? "" : ",@EntryID_1_P = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@EntryID_2_P = " + Utils.valNull(EntryID_2.ToString(), true)) + (Id_1 == null ? "" : ",@Id_1_P = " + Utils.valNull(Id_1, false)) + (ActionId_1 == null ? "" : ",@ActionId_1_P = " + Utils.valNull(ActionId_1, false)) + (Amount_1 == null ? "" : ",@Amount_1_P = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2 == null ? "" : ",@Amount_2_P = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1_P = " + Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2_P = " + Utils.valNull(CurrencyFK_2.ToString(), true)) + (IsApproved_1 == null ? "" : ",@IsApproved_1_P = " + Utils.valNull(IsApproved_1.ToString(), true)) + (Status_1 == null ? "" : ",@Status_1_P = " + Utils.valNull(Status_1, false)) + (AuthCode_1 == null ? "" : ",@AuthCode_1_P = " + Utils.valNull(AuthCode_1.ToString(), true)) + (AuthCode_2 == null ? "" : ",@AuthCode_2_P = " + Utils.valNull(AuthCode_2.ToString(), true)) + (ResponseCode_1 == null ? "" : ",@ResponseCode_1_P = " + Utils.valNull(ResponseCode_1.ToString(), true)) + (ResponseCode_2 == null ? "" : ",@ResponseCode_2_P = " + Utils.valNull(ResponseCode_2.ToString(), true)) + (ResponseSummary_1 == null ? "" : ",@ResponseSummary_1_P = " + Utils.valNull(ResponseSummary_1, false)) + (ThreeDS_1 == null ? "" : ",@ThreeDS_1_P = " + Utils.valNull(ThreeDS_1, false)) + (IsFlagged_1 == null ? "" : ",@IsFlagged_1_P = " + Utils.valNull(IsFlagged_1.ToString(), true)) + (PgSourceFK_1 == null ? "" : ",@PgSourceFK_1_P = " + Utils.valNull(PgSourceFK_1.ToString(), true)) + (PgSourceFK_2 == null ? "" : ",@PgSourceFK_2_P = " + Utils.valNull(PgSourceFK_2.ToString(), true)) + (ProcessedOn_1 == null ? "" : ",@ProcessedOn_1_P = " + Utils.valNull(Utils.ToDateString(ProcessedOn_1))) + (ProcessedOn_2 == null ? "" : ",@ProcessedOn_2_P = " + Utils.valNull(Utils.ToDateString(ProcessedOn_2))) + (Reference_1 == null ? "" : ",@Reference_1_P = " + Utils.valNull(Reference_1, false)) + (PgProcessingFK_1 == null ? "" : ",@PgProcessingFK_1_P = " + Utils.valNull(PgProcessingFK_1.ToString(), true)) + (PgProcessingFK_2 == null ? "" : ",@PgProcessingFK_2_P = " + Utils.valNull(PgProcessingFK_2.ToString(), true)) + (Eci_1 == null ? "" : ",@Eci_1_P = " + Utils.valNull(Eci_1.ToString(), true)) + (Eci_2 == null ? "" : ",@Eci_2_P = " + Utils.valNull(Eci_2.ToString(), true)) + (SchemeId_1 == null ? "" : ",@SchemeId_1_P = " + Utils.valNull(SchemeId_1, false)) + (PgLinksFK_1 == null ? "" : ",@PgLinksFK_1_P = " + Utils.valNull(PgLinksFK_1.ToString(), true)) + (PgLinksFK_2 == null ? "" : ",@PgLinksFK_2_P = " + Utils.valNull(PgLinksFK_2.ToString(), true)) + "";
               return search;
          }
          #endif
     }
}
