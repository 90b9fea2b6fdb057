using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorAccountBalanceAll_Search
    {
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="WsElvedorApiFK")]
		public int? WsElvedorApiFK_1 { get; set; } 

		[MaxLength(50)]
		[Display(Name="BatchId")]
		public string BatchId_1 { get; set; } 

		[Display(Name="CustomerId")]
		[MaxLength(50)]
		public string CustomerId_1 { get; set; } 

		[Display(Name="Username")]
		[MaxLength(50)]
		public string Username_1 { get; set; } 

		[Display(Name="Password")]
		[MaxLength(50)]
		public string Password_1 { get; set; } 

		[Display(Name="Hash")]
		[MaxLength(250)]
		public string Hash_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Count")]
		public int? Count_1 { get; set; } 

		[MaxLength(10)]
		[Display(Name="Responsecode")]
		public string Responsecode_1 { get; set; } 

		[Display(Name="Responsedesc")]
		[MaxLength(250)]
		public string Responsedesc_1 { get; set; } 

		[Display(Name="SenderFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_1 { get; set; } 

		[Display(Name="DateConfirmed")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateConfirmed_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="CustomerMandateFK")]
		public int? CustomerMandateFK_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="WsElvedorApiFK")]
		[GenericCompare(CompareToPropertyName="WsElvedorApiFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? WsElvedorApiFK_2 { get; set; } 

		[MaxLength(50)]
		[Display(Name="BatchId")]
		public string BatchId_2 { get; set; } 

		[Display(Name="CustomerId")]
		[MaxLength(50)]
		public string CustomerId_2 { get; set; } 

		[MaxLength(50)]
		[Display(Name="Username")]
		public string Username_2 { get; set; } 

		[Display(Name="Password")]
		[MaxLength(50)]
		public string Password_2 { get; set; } 

		[Display(Name="Hash")]
		[MaxLength(250)]
		public string Hash_2 { get; set; } 

		[Display(Name="Count")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="Count_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? Count_2 { get; set; } 

		[MaxLength(10)]
		[Display(Name="Responsecode")]
		public string Responsecode_2 { get; set; } 

		[MaxLength(250)]
		[Display(Name="Responsedesc")]
		public string Responsedesc_2 { get; set; } 

		[Display(Name="SenderFK")]
		[GenericCompare(CompareToPropertyName="SenderFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_2 { get; set; } 

		[Display(Name="DateConfirmed")]
		[GenericCompare(CompareToPropertyName="DateConfirmed_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateConfirmed_2 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="CustomerMandateFK")]
		[GenericCompare(CompareToPropertyName="CustomerMandateFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? CustomerMandateFK_2 { get; set; } 


		#if REPEAT // built in WSElvedorAccountBalanceAllModels.cs
		private string _SysDataSP = "sd_WsElvedorAccountBalanceAll__Search";
		#endif

		#if REPEAT // built in WSElvedorAccountBalanceAllModels.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		#if REPEAT // built in WSElvedorAccountBalanceAllModels.cs
		public string Search()
		{
			return $"exec {SysDataSP}"
				 + $" @UserId={Utils.GetSessionValue(Sessions.UserEntryID, "null")}"
				 + $", @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}"
				 + (EntryID_1.HasValue ? $", @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}" : "")
				 + (EntryID_2.HasValue ? $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "")
				 + (WsElvedorApiFK_1.HasValue ? $", @WsElvedorApiFK_1={Utils.valNull(WsElvedorApiFK_1.ToString(), true)}" : "")
				 + (WsElvedorApiFK_2.HasValue ? $", @WsElvedorApiFK_2={Utils.valNull(WsElvedorApiFK_2.ToString(), true)}" : "")
				 + (BatchId_1 != null ? $", @BatchId_1={Utils.valNull(BatchId_1, false)}" : "")
				 + (CustomerId_1 != null ? $", @CustomerId_1={Utils.valNull(CustomerId_1, false)}" : "")
				 + (Username_1 != null ? $", @Username_1={Utils.valNull(Username_1, false)}" : "")
				 + (Password_1 != null ? $", @Password_1={Utils.valNull(Password_1, false)}" : "")
				 + (Hash_1 != null ? $", @Hash_1={Utils.valNull(Hash_1, false)}" : "")
				 + (Count_1.HasValue ? $", @Count_1={Utils.valNull(Count_1.ToString(), true)}" : "")
				 + (Count_2.HasValue ? $", @Count_2={Utils.valNull(Count_2.ToString(), true)}" : "")
				 + (Responsecode_1 != null ? $", @Responsecode_1={Utils.valNull(Responsecode_1, false)}" : "")
				 + (Responsedesc_1 != null ? $", @Responsedesc_1={Utils.valNull(Responsedesc_1, false)}" : "")
				 + (SenderFK_1.HasValue ? $", @SenderFK_1={Utils.valNull(SenderFK_1.ToString(), true)}" : "")
				 + (SenderFK_2.HasValue ? $", @SenderFK_2={Utils.valNull(SenderFK_2.ToString(), true)}" : "")
				 + (DateConfirmed_1.HasValue ? $", @DateConfirmed_1={Utils.valNull(Utils.ToDateString(DateConfirmed_1))}" : "")
				 + (DateConfirmed_2.HasValue ? $", @DateConfirmed_2={Utils.valNull(Utils.ToDateString(DateConfirmed_2))}" : "")
				 + (CustomerMandateFK_1.HasValue ? $", @CustomerMandateFK_1={Utils.valNull(CustomerMandateFK_1.ToString(), true)}" : "")
				 + (CustomerMandateFK_2.HasValue ? $", @CustomerMandateFK_2={Utils.valNull(CustomerMandateFK_2.ToString(), true)}" : "");
		}
		#endif
    }

}
