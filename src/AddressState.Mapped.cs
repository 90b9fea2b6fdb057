namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;
	using System.Globalization;
	using Newtonsoft.Json;
	using ErpWeb.Services.MyCode;
	
	[Table("tbAddressState", Schema = "dbo")]
	public partial class AddressState
	{
		#region Generated Properties
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int
		_EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int
		_AddressCountryFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string
		_StateName;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int>
		_CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<System.DateTime>
		_CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int>
		_UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<System.DateTime>
		_UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool
		_IsDeleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long
		_SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string
		_SysRef;
		
			/// <summary>
			/// ReferenceName: AddressCountryAddressCountryFK; ConceptualPropertyName: AddressCountryAddressCountryFK
			/// <para>Referenced by: 'AddressCountry'.'EntryID'</para>
			/// </summary>
			[ForeignKey("AddressCountryFK")]
			[InverseProperty("AddressStateAddressCountryFKs")]
			public virtual AddressCountry AddressCountryAddressCountryFK
			{
				get
				{
					if (this.AddressCountryFK < 1) return null;
					if(this._AddressCountryAddressCountryFK == null)
					{
						this._AddressCountryAddressCountryFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID=" + this.AddressCountryFK.ToString()).FirstOrDefault();
					}
					
					return this._AddressCountryAddressCountryFK;
				}
			}
			private AddressCountry _AddressCountryAddressCountryFK;
		
		#endregion Generated Properties
		
		private static string _SysDataSP = "[ups].[usp_System_tbAddressState_Search]";
		
		public string _ModelName { get { return "AddressState"; } }
        public string _TableName { get { return "tbAddressState"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbAddressState"; } }
        
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[(").Replace("}", "?").Replace("&", "");
        }
        #if REPEAT // built in AddressState.Columns.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "[(").Replace("}", "?").Replace("=", "<<eq>>").Replace("&", "<<amp>>").Replace("?", "");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?"
                + ((this.EntryID>=1)?"EntryID=" + this.EntryID.ToString() + "&":"")
				+ ((this.AddressCountryFK < 1)?
					"":
						(withParents?
							"AddressCountry_EntryIDFK" + "=" + this.AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "&"
						:"AddressCountryFK" + "=" + this.AddressCountryFK.ToString() + "&"))
				+ ((string.IsNullOrEmpty(this.StateName))?
					"": "StateName" + "=" + this.StateName + "&")
				+ ((!this.CreatedBy.HasValue)?
					"": "CreatedBy" + "=" + this.CreatedBy.ToString() + "&")
				+ ((!this.CreatedOn.HasValue)?
					"": "CreatedOn" + "=" + this.CreatedOn.ToString() + "&")
				+ ((!this.UpdatedBy.HasValue)?
					"": "UpdatedBy" + "=" + this.UpdatedBy.ToString() + "&")
				+ ((!this.UpdatedOn.HasValue)?
					"": "UpdatedOn" + "=" + this.UpdatedOn.ToString() + "&")
				+ "IsDeleted" + "=" + this.IsDeleted.ToString() + "&"
				+ "SysRowVersion" + "=" + this.SysRowVersion.ToString() + "&"
				+ ((string.IsNullOrEmpty(this.SysRef))?
					"": "SysRef" + "=" + this.SysRef + "&")
				+ "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        
		/// <summary>
		/// ReferenceName: AddressBookCustomerAddressStateFK; ConceptualPropertyName: AddressBookCustomerAddressStateFKs
		/// <para>Referencing: 'AddressBookCustomer'.'AddressStateFK'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressStateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.AddressBookCustomer_X("SELECT * FROM tbAddressBookCustomer WHERE AddressStateFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: AddressBookEmployeeAddressStateFK; ConceptualPropertyName: AddressBookEmployeeAddressStateFKs
		/// <para>Referencing: 'AddressBookEmployee'.'AddressStateFK'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressStateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.AddressBookEmployee_X("SELECT * FROM tbAddressBookEmployee WHERE AddressStateFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: AddressBookUserAddressStateFK; ConceptualPropertyName: AddressBookUserAddressStateFKs
		/// <para>Referencing: 'AddressBookUser'.'AddressStateFK'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressStateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.AddressBookUser_X("SELECT * FROM tbAddressBookUser WHERE AddressStateFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: AddressLocationAddressStateFK; ConceptualPropertyName: AddressLocationAddressStateFKs
		/// <para>Referencing: 'AddressLocation'.'AddressStateFK'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressStateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE AddressStateFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: AddressTownAddressStateFK; ConceptualPropertyName: AddressTownAddressStateFKs
		/// <para>Referencing: 'AddressTown'.'AddressStateFK'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<AddressTown>> AddressTownAddressStateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE AddressStateFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: CorporateIncorporationState; ConceptualPropertyName: CorporateIncorporationStates
		/// <para>Referencing: 'Corporate'.'IncorporationState'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<Corporate>> CorporateIncorporationStates(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.Corporate_X("SELECT * FROM tbCorporate WHERE IncorporationState=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: CorporateIdentificationStateOfIssue; ConceptualPropertyName: CorporateIdentificationStateOfIssues
		/// <para>Referencing: 'CorporateIdentification'.'StateOfIssue'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<CorporateIdentification>> CorporateIdentificationStateOfIssues(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.CorporateIdentification_X("SELECT * FROM tbCorporateIdentification WHERE StateOfIssue=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: DrivingLicenseStateOfIssue; ConceptualPropertyName: DrivingLicenseStateOfIssues
		/// <para>Referencing: 'DrivingLicense'.'StateOfIssue'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseStateOfIssues(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE StateOfIssue=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: EmployeeStateOfResidence; ConceptualPropertyName: EmployeeStateOfResidenceFKs
		/// <para>Referencing: 'Employee'.'StateOfResidence'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<Employee>> EmployeeStateOfResidenceFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.Employee_X("SELECT * FROM tbEmployee WHERE StateOfResidenceFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: NoncorporateStateOfBirth; ConceptualPropertyName: NoncorporateStateOfBirths
		/// <para>Referencing: 'Noncorporate'.'StateOfBirth'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<Noncorporate>> NoncorporateStateOfBirths(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE StateOfBirth=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: NoncorporateIdentificationStateOfIssue; ConceptualPropertyName: NoncorporateIdentificationStateOfIssues
		/// <para>Referencing: 'NoncorporateIdentification'.'StateOfIssue'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<NoncorporateIdentification>> NoncorporateIdentificationStateOfIssues(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.NoncorporateIdentification_X("SELECT * FROM tbNoncorporateIdentification WHERE StateOfIssue=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: TaxAuthorityAddressStateFK; ConceptualPropertyName: TaxAuthorityAddressStateFKs
		/// <para>Referencing: 'TaxAuthority'.'AddressStateFK'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<TaxAuthority>> TaxAuthorityAddressStateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE AddressStateFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: WhtOnBankInterestStateOfResidence; ConceptualPropertyName: WhtOnBankInterestStateOfResidences
		/// <para>Referencing: 'WhtOnBankInterest'.'StateOfResidence'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestStateOfResidences(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.WhtOnBankInterest_X("StateOfResidence=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: WhtOnContractStateOfResidence; ConceptualPropertyName: WhtOnContractStateOfResidences
		/// <para>Referencing: 'WhtOnContract'.'StateOfResidence'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<WhtOnContract>> WhtOnContractStateOfResidences(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.WhtOnContract_X("StateOfResidence=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
		/// <summary>
		/// ReferenceName: WhtOnDividendBeneficiariesStateOfResidence; ConceptualPropertyName: WhtOnDividendBeneficiariesStateOfResidences
		/// <para>Referencing: 'WhtOnDividendBeneficiaries'.'StateOfResidence'</para>
		/// </summary>
		#if REPEAT // built in AddressState.Columns.cs
		public virtual async Task<ICollection<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiariesStateOfResidences(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.WhtOnDividendBeneficiaries_X("SELECT * FROM tbWhtOnDividendBeneficiaries WHERE StateOfResidence=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter));
		}
		#endif
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + _SysDataSP +
                " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search=" + Utils.valNull(search) +
                ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + _SysDataSP +
                " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "exec " + _SysDataSP +
                " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + _SysDataSP +
                " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "exec " + _SysDataSP +
                " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', @Search=" + Utils.valNull(search) +
                ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
