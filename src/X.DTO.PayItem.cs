using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
        /// <summary>
        /// Information about all types of payments 
        /// in the organisation. E.g Pay for normal employees, <br />
        /// Pay rates for normal employees, Deductions, Withholding tax <br />
        /// Employee medical aid, etc<br />
        [Table("tbPayItem", Schema = "dbo")]
        public partial class PayItem
        {
                #if REPEAT // built in PayItem.cs
                public string _ModelName => A.OTWB.B(530945);
                public string _TableName => A.OTWB.B(530960);
                public string _SelectSQL => A.OTWB.B(530979);
                #endif

                private static string _SysText = A.OTWB.B(532194);

                #if REPEAT // built in PayItem.cs
                public PayItem() 
		{}
                #endif

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32 _EntryID = -1;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string _PayItemName = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsTaxable = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsDeduction = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _ParentFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private decimal? _ParentPercent = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _FrequencyFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsMandatory = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _AccountChartFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _CustomerBankAccountFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth01 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth02 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth03 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth04 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth05 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth06 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth07 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth08 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth09 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth10 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth11 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth12 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidInMonth13 = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsPaidBySchedule = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _CurrencyFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _PostingChartFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _CreatedBy = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private DateTime? _CreatedOn = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _UpdatedBy = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private DateTime? _UpdatedOn = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsDeleted = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int64 _SysRowVersion = 0;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private string _SysRef = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsExcluded = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _IsApprovalRequired = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private bool _AllowZero = false;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _DeductionBeneficiaryObkectsFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private Int32? _DeductionBeneficiaryCustomerFK = null;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private DateTime _DateStarted = DateTime.Now;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private DateTime? _DateStopped = null;

                public override string ToString()
                {
                    return this.ToStringUrlParameters()
                        .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                        .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                        .Replace(A.OTWB.B(6461), "");
                }

                public string ToStringJson(bool withParents = true)
                {
                    return this.ToStringUrlParameters(withParents)
                        .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                        .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                        .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                        .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                        .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
                }

                public string ToStringUrlParameters(bool withParents = false)
                {
                    string parentString = A.OTWB.B(8419) +
                        (this.EntryID<1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461)) +
                        (string.IsNullOrEmpty(this.PayItemName) ? A.OTWB.B(531069) : A.OTWB.B(531036) + this.PayItemName + A.OTWB.B(6461)) +
                        A.OTWB.B(531104) + this.IsTaxable +
                        A.OTWB.B(531133) + this.IsDeduction + A.OTWB.B(6461) +
                        (this.ParentFK == null ? "" : (withParents ? A.OTWB.B(196864) + this.PayItemParentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(196837) + this.ParentFK + A.OTWB.B(6461) )) +
                        (this.ParentPercent == null ? A.OTWB.B(314382) : A.OTWB.B(314345) + this.ParentPercent + A.OTWB.B(6461)) +
                        (this.FrequencyFK == null ? "" : (withParents ? A.OTWB.B(194830) + this.FrequencyFrequencyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(194797) + this.FrequencyFK + A.OTWB.B(6461) )) +
                        A.OTWB.B(531168) + this.IsMandatory + A.OTWB.B(6461) +
                        (this.AccountChartFK == null ? "" : (withParents ? A.OTWB.B(236895) + this.GLChartAccountChartFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(236856) + this.AccountChartFK + A.OTWB.B(6461) )) +
                        (this.CustomerBankAccountFK == null ? "" : (withParents ? A.OTWB.B(21360) + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(21307) + this.CustomerBankAccountFK + A.OTWB.B(6461) )) +
                        A.OTWB.B(531201) + this.IsPaidInMonth01 +
                        A.OTWB.B(531242) + this.IsPaidInMonth02 +
                        A.OTWB.B(531285) + this.IsPaidInMonth03 +
                        A.OTWB.B(531328) + this.IsPaidInMonth04 +
                        A.OTWB.B(531371) + this.IsPaidInMonth05 +
                        A.OTWB.B(531414) + this.IsPaidInMonth06 +
                        A.OTWB.B(531457) + this.IsPaidInMonth07 +
                        A.OTWB.B(531500) + this.IsPaidInMonth08 +
                        A.OTWB.B(531543) + this.IsPaidInMonth09 +
                        A.OTWB.B(531586) + this.IsPaidInMonth10 +
                        A.OTWB.B(531629) + this.IsPaidInMonth11 +
                        A.OTWB.B(531672) + this.IsPaidInMonth12 +
                        A.OTWB.B(531715) + this.IsPaidInMonth13 +
                        A.OTWB.B(531758) + this.IsPaidBySchedule + A.OTWB.B(6461) +
                        (this.CurrencyFK == null ? "" : (withParents ? A.OTWB.B(189145) + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(189114) + this.CurrencyFK + A.OTWB.B(6461) )) +
                        (this.PostingChartFK == null ? "" : (withParents ? A.OTWB.B(15785) + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(15746) + this.PostingChartFK + A.OTWB.B(6461) )) +
                        (this.CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + this.CreatedBy + A.OTWB.B(6461)) +
                        (this.CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + this.CreatedOn + A.OTWB.B(6461)) +
                        (this.UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + this.UpdatedBy + A.OTWB.B(6461)) +
                        (this.UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + this.UpdatedOn + A.OTWB.B(6461)) +
                        A.OTWB.B(16108) + this.IsDeleted +
                        A.OTWB.B(16137) + this.SysRowVersion + A.OTWB.B(6461) +
                        (string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461)) +
                        A.OTWB.B(531803) + this.IsExcluded +
                        A.OTWB.B(531834) + this.IsApprovalRequired +
                        A.OTWB.B(531883) + this.AllowZero + A.OTWB.B(6461) +
                        (this.DeductionBeneficiaryObkectsFK == null ? "" : (withParents ? A.OTWB.B(531983) + this.ObjectsDeductionBeneficiaryObkectsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(531914) + this.DeductionBeneficiaryObkectsFK + A.OTWB.B(6461) )) +
                        (this.DeductionBeneficiaryCustomerFK == null ? "" : (withParents ? A.OTWB.B(532123) + this.CustomerDeductionBeneficiaryCustomerFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(532052) + this.DeductionBeneficiaryCustomerFK + A.OTWB.B(6461) )) +
                        A.OTWB.B(177704) + this.DateStarted + A.OTWB.B(6461) +
                        (this.DateStopped == null ? A.OTWB.B(177770) : A.OTWB.B(177737) + this.DateStopped + A.OTWB.B(6461)) +
                        A.OTWB.B(16224);

                    return parentString;
                }

                public string ToStringUrl()
                {
                    return this.ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
                }

                /// <summary>
                /// Primary key of the object<br />
                /// [MYS] - int(10)<br />
                [Key]
		public Int32 EntryID
		{
                        [DebuggerStepThrough]
			get { return _EntryID; }
                        [DebuggerStepThrough]
			set { _EntryID= value; }
		}

                /// <summary>
                /// Indicates if this pay item is taxable or not. 
                 ///               e.g Salary is taxable
                /// 
                /// 
                ///         Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsTaxable
		{
                        [DebuggerStepThrough]
			get { return _IsTaxable; }
                        [DebuggerStepThrough]
			set { _IsTaxable= value; }
		}

                /// <summary>
                /// Indicates if this is a deduction<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsDeduction
		{
                        [DebuggerStepThrough]
			get { return _IsDeduction; }
                        [DebuggerStepThrough]
			set { _IsDeduction= value; }
		}

                /// <summary>
                /// Inidicates if this is a mandatory item<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsMandatory
		{
                        [DebuggerStepThrough]
			get { return _IsMandatory; }
                        [DebuggerStepThrough]
			set { _IsMandatory= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth01
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth01; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth01= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth02
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth02; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth02= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth03
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth03; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth03= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth04
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth04; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth04= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth05
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth05; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth05= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth06
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth06; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth06= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth07
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth07; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth07= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth08
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth08; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth08= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth09
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth09; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth09= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth10
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth10; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth10= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth11
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth11; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth11= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth12
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth12; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth12= value; }
		}

                /// <summary>
                /// Indicates if this item is paid this month<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidInMonth13
		{
                        [DebuggerStepThrough]
			get { return _IsPaidInMonth13; }
                        [DebuggerStepThrough]
			set { _IsPaidInMonth13= value; }
		}

                /// <summary>
                /// Indicates if this item is paid by schedule<br />
                /// 
                /// Null possible value - no<br />
                /// [MYS] - bit(1)<br />
                [DataType(DataType.Text)]
		public bool IsPaidBySchedule
		{
                        [DebuggerStepThrough]
			get { return _IsPaidBySchedule; }
                        [DebuggerStepThrough]
			set { _IsPaidBySchedule= value; }
		}

                /// <summary>
                /// [MYS] - datetime(23,3)<br />
                [DataType(DataType.DateTime)]
		public DateTime DateStarted
		{
                        [DebuggerStepThrough]
			get { return _DateStarted; }
                        [DebuggerStepThrough]
			set { _DateStarted= value; }
		}

                /// <summary>
                /// [MYS] - datetime(23,3)<br />
                /// 
                /// Possible Null value<br />
                [DataType(DataType.DateTime)]
		public DateTime? DateStopped
		{
                        [DebuggerStepThrough]
			get { return _DateStopped; }
                        [DebuggerStepThrough]
			set { _DateStopped= value; }
		}
		
                /// <summary>
                /// Name of this paytem<br />
                /// 
                /// Possible Null value<br />
                /// [MYS] - varchar(50)<br />
                [StringLength(50)]
                [DataType(DataType.Text)]
		public string PayItemName
		{
                        [DebuggerStepThrough]
			get { return _PayItemName; }
                        [DebuggerStepThrough]
			set { _PayItemName= value; }
		}

                [ForeignKey("ParentFK")]
                [InverseProperty("PayItemParentFKs")]
                public virtual PayItem PayItemParentFK
		{
			get
			{ 
				if(ParentFK.HasValue)
					return _PayItemParentFK ?? 
						(_PayItemParentFK = DTO.PayItem_X(A.OTWB.B(227810) + ParentFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private PayItem _PayItemParentFK;

                /// <summary>
                /// Percentage of the parent pay item<br />
                /// 
                /// Possible Null value<br />
                /// [MYS] - decimal(10,4)<br />
                [DataType(DataType.Currency)]
		public decimal? ParentPercent
		{
                        [DebuggerStepThrough]
			get { return _ParentPercent; }
                        [DebuggerStepThrough]
			set { _ParentPercent= value; }
		}

                [ForeignKey("FrequencyFK")]
                [InverseProperty("PayItemFrequencyFKs")]
                public virtual Frequency FrequencyFrequencyFK
		{
			get
			{ 
				if(FrequencyFK.HasValue)
					return _FrequencyFrequencyFK ?? 
						(_FrequencyFrequencyFK = DTO.Frequency_X(A.OTWB.B(194944) + FrequencyFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private Frequency _FrequencyFrequencyFK;

                [ForeignKey("AccountChartFK")]
                [InverseProperty("PayItemAccountChartFKs")]
                public virtual GLChart GLChartAccountChartFK
		{
			get
			{ 
				if(AccountChartFK.HasValue)
					return _GLChartAccountChartFK ?? 
						(_GLChartAccountChartFK = DTO.GLChart_X(A.OTWB.B(236296) + AccountChartFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private GLChart _GLChartAccountChartFK;

                [ForeignKey("CustomerBankAccountFK")]
                [InverseProperty("PayItemCustomerBankAccountFKs")]
                public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{ 
				if(CustomerBankAccountFK.HasValue)
					return _CustomerBankAccountCustomerBankAccountFK ?? 
						(_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + CustomerBankAccountFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

                [ForeignKey("CurrencyFK")]
                [InverseProperty("PayItemCurrencyFKs")]
                public virtual Currency CurrencyCurrencyFK
		{
			get
			{ 
				if(CurrencyFK.HasValue)
					return _CurrencyCurrencyFK ?? 
						(_CurrencyCurrencyFK = DTO.Currency_X(A.OTWB.B(190021) + CurrencyFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private Currency _CurrencyCurrencyFK;

                [ForeignKey("PostingChartFK")]
                [InverseProperty("PayItemPostingChartFKs")]
                public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{ 
				if(PostingChartFK.HasValue)
					return _PostingChartPostingChartFK ?? 
						(_PostingChartPostingChartFK = DTO.PostingChart_X(A.OTWB.B(16270) + PostingChartFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private PostingChart _PostingChartPostingChartFK;

                [ForeignKey("DeductionBeneficiaryObkectsFK")]
                [InverseProperty("PayItemDeductionBeneficiaryObkectsFKs")]
                public virtual Objects ObjectsDeductionBeneficiaryObkectsFK
		{
			get
			{ 
				if(DeductionBeneficiaryObkectsFK.HasValue)
					return _ObjectsDeductionBeneficiaryObkectsFK ?? 
						(_ObjectsDeductionBeneficiaryObkectsFK = DTO.Objects_X(A.OTWB.B(257451) + DeductionBeneficiaryObkectsFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private Objects _ObjectsDeductionBeneficiaryObkectsFK;

                [ForeignKey("DeductionBeneficiaryCustomerFK")]
                [InverseProperty("PayItemDeductionBeneficiaryCustomerFKs")]
                public virtual Customer CustomerDeductionBeneficiaryCustomerFK
		{
			get
			{ 
				if(DeductionBeneficiaryCustomerFK.HasValue)
					return _CustomerDeductionBeneficiaryCustomerFK ?? 
						(_CustomerDeductionBeneficiaryCustomerFK = DTO.Customer_X(A.OTWB.B(182262) + DeductionBeneficiaryCustomerFK.ToString()).FirstOrDefault());
				return null;
			}
		}

		private Customer _CustomerDeductionBeneficiaryCustomerFK;

                /// <summary>
                /// Children EmployeeSuspendedPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<EmployeeSuspended>> EmployeeSuspendedPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.EmployeeSuspended(A.OTWB.B(227853) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children IcePaymentPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<IcePayment>> IcePaymentPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.IcePayment(A.OTWB.B(227875) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children LoanPurposePayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<LoanPurpose>> LoanPurposePayItemFKs(string sqlFilter = "") 
                {
			return await DTO.LoanPurpose(A.OTWB.B(227897) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayGradeAmountPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayGradeAmount>> PayGradeAmountPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayGradeAmount(A.OTWB.B(227919) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayGradeEmployeePayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayGradeEmployee>> PayGradeEmployeePayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayGradeEmployee(A.OTWB.B(227941) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayHistoryPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayHistory>> PayHistoryPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayHistory(A.OTWB.B(227963) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayHistoryPreviousYearsArrearsPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrearsPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayHistoryPreviousYearsArrears(A.OTWB.B(228001) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayHistoryRemittancePayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayHistoryRemittance>> PayHistoryRemittancePayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayHistoryRemittance(A.OTWB.B(228037) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayHistoryStagingPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayHistoryStaging>> PayHistoryStagingPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayHistoryStaging(A.OTWB.B(228071) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayItemParentFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayItem>> PayItemParentFKs(string sqlFilter = "") 
                {
			return await DTO.PayItem(A.OTWB.B(228098) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayItemApprovalPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayItemApproval>> PayItemApprovalPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayItemApproval(A.OTWB.B(228120) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayItemDeductionBeneficiaryPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayItemDeductionBeneficiary(A.OTWB.B(228143) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayItemDeductionBeneficiaryParentPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryParentPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayItemDeductionBeneficiary(A.OTWB.B(228177) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayItemSchedulePayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayItemSchedule>> PayItemSchedulePayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayItemSchedule(A.OTWB.B(228209) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayrollPaymentInstructionPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayrollPaymentInstruction>> PayrollPaymentInstructionPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayrollPaymentInstruction(A.OTWB.B(228245) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayrollServiceItemPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayrollServiceItem>> PayrollServiceItemPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayrollServiceItem(A.OTWB.B(228281) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayrollServicePaymentInstructionPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructionPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayrollServicePaymentInstruction(A.OTWB.B(228321) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children PayrollServiceRecurringMembersPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembersPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.PayrollServiceRecurringMembers(A.OTWB.B(228366) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children StaffLoanRepaymentPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<StaffLoanRepayment>> StaffLoanRepaymentPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.StaffLoanRepayment(A.OTWB.B(228415) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                /// <summary>
                /// Children StaffLoanRepmtPayItemFKs<br />
                /// </summary>
		[DebuggerStepThrough]
                public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtPayItemFKs(string sqlFilter = "") 
                {
			return await DTO.StaffLoanRepmt(A.OTWB.B(228449) + this.EntryID + (A.OTWB.B(5517) + sqlFilter));
                }

                public static string ALL(string search = "",
                         int pageNo = 1,
                         int pageSize = 25)
                {
                        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                public static string RowFirst(Int32 id, string search = "")
                {
                        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                public static string RowLast(Int32 id, string search = "")
                {
                        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                public static string RowPrevious(Int32 id, string search = "")
                {
                        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                public static string RowNext(Int32 id, string search = "")
                {
                        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            // Columns BusinessLogic.StaffAttendance-StaffLoanRepmt.cs reads on PayItem.
            public string _Credit { get; set; }
            public string _Debit { get; set; }
            public string _Description { get; set; }
        }
}
