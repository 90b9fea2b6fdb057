namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
    using System.Web;
    using System.Globalization;

	/*
 	  Table [dbo.WsSynenexUploadNewVendorsIn] is the DTO class for the table dbo.tbWsSynenexUploadNewVendorsIn
 	*/
    
    [Table(name: "tbWsSynenexUploadNewVendorsIn", Schema = "dbo")]
    public class WsSynenexUploadNewVendorsIn
	{
        // Foreign keys

		/// <summary>
		/// From Database (Parent Table "WsSynenexUploadNewVendorsIn_WsSynenexUploadNewVendorsHdrFKs", FK Name: "FK_tbWsSynenexUploadNewVendorsIn_tbWsSynenexUploadNewVendorsHdr")
		/// </summary>
		[ForeignKey("WsSynenexUploadNewVendorsHdrFK")]
		[InverseProperty("WsSynenexUploadNewVendorsInWsSynenexUploadNewVendorsHdrFKs")]
		public virtual WsSynenexUploadNewVendorsHdr WsSynenexUploadNewVendorsHdrWsSynenexUploadNewVendorsHdrFK
		{
			get
			{
				if (WsSynenexUploadNewVendorsHdrFK < 1) // OneToMany
                    return null;
				return _wsSynenexUploadNewVendorsHdrWsSynenexUploadNewVendorsHdrFK ?? (_wsSynenexUploadNewVendorsHdrWsSynenexUploadNewVendorsHdrFK =
                    DTO.WsSynenexUploadNewVendorsHdr_X("SELECT * FROM tbWsSynenexUploadNewVendorsHdr WHERE EntryID=" + WsSynenexUploadNewVendorsHdrFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// From Database (Parent Table "WsSynenexUploadNewVendorsIn_CustomerBankAccountVendorFKs", FK Name: "FK_tbWsSynenexUploadNewVendorsIn_tbApCustomerBankAccount")
		/// </summary>
		[ForeignKey("VendorFK")]
		[InverseProperty("WsSynenexUploadNewVendorsInVendorFKs")]
		public virtual CustomerBankAccount CustomerBankAccountVendorFK
		{
			get
			{
				if (VendorFK < 1) // OneToMany
                    return null;
				return _customerBankAccountVendorFK ?? (_customerBankAccountVendorFK =
                    DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + VendorFK.ToString()).FirstOrDefault());
			}
		}




		// Columns

		private int _entryID;
        [Column(name: "pkSysId", TypeName = "int")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int EntryID // pkSysId (Primary key, NOT NULL)
		{
		    get { return _entryID; }
            set
            {
                if (_entryID != value)
                {
                    _entryID = value;
                }
            }
		}

		private int _wsSynenexUploadNewVendorsHdrFK;
		[Column(name: "WsSynenexUploadNewVendorsHdrFK", TypeName = "int")]
		public int WsSynenexUploadNewVendorsHdrFK // WsSynenexUploadNewVendorsHdrFK (Foreign key, NOT NULL)
		{
		    get { return _wsSynenexUploadNewVendorsHdrFK; } 
            set            
			{
                if (_wsSynenexUploadNewVendorsHdrFK != value)
                {
                    _wsSynenexUploadNewVendorsHdrFK = value;
                    _wsSynenexUploadNewVendorsHdrWsSynenexUploadNewVendorsHdrFK = null;
                }
            }
		}

		private string _VendorNumber;
		[Column(name: "VendorNumber", TypeName = "nvarchar")]
		[StringLength(50)]
		public string VendorNumber // VendorNumber (Length: 50)
		{
		    get { return _VendorNumber; } 
			set             
			{ 
				if (_VendorNumber != value)
					_VendorNumber = value;
			}
		}

		private string _AccountName;
		[Column(name: "AccountName", TypeName = "nvarchar")]
		public string AccountName // AccountName
		{ 
		    get { return _AccountName; } 
			set             
			{ 
				if (_AccountName != value)
					_AccountName = value;
			}
		}

		private string _AccountNumber;
		[Column(name: "AccountNumber", TypeName = "nvarchar")]
		[StringLength(50)]
		public string AccountNumber // AccountNumber (Length: 50)
		{ 
		    get { return _AccountNumber; } 
			set             
			{ 
				if (_AccountNumber != value)
					_AccountNumber = value;
			}
		}

		private string _SortCode;
		[Column(name: "SortCode", TypeName = "nvarchar")]
		[StringLength(50)]
		public string SortCode // SortCode (Length: 50)
		{ 
		    get { return _SortCode; } 
			set             
			{ 
				if (_SortCode != value)
					_SortCode = value;
			}
		}

		private string _Status;
		[Column(name: "Status", TypeName = "nvarchar")]
		[StringLength(50)]
		public string Status // Status (Length: 50)
		{ 
		    get { return _Status; } 
			set             
			{
				if (_Status != value)
					_Status = value;
			}
		}

		private string _ErrorReason;
		[Column(name: "ErrorReason", TypeName = "nvarchar")]
		[StringLength(1000)]
		public string ErrorReason // ErrorReason (Length: 1000)
		{ 
		    get { return _ErrorReason; } 
			set             
			{
				if (_ErrorReason != value)
					_ErrorReason = value;
			}
		}

		private string _TransactionId;
		[Column(name: "TransactionId", TypeName = "nvarchar")]
		[StringLength(50)]
		public string TransactionId // TransactionId (Length: 50)
		{ 
		    get { return _TransactionId; } 
			set             
			{
				if (_TransactionId != value)
					_TransactionId = value;
			}
		}

		private int _vendorFK;
		[Column(name: "VendorFK", TypeName = "int")]
		public int VendorFK // VendorFK (Foreign key, NOT NULL)
		{
		    get { return _vendorFK; }
            set            
			{
                if (_vendorFK != value)
                {
                    _vendorFK = value;
                    _customerBankAccountVendorFK = null;
                }
            }
        }

		private int? _createdBy;
		[Column(name: "CreatedBy", TypeName = "int")]
		public int? CreatedBy // CreatedBy
        { 
		    get { return _createdBy; } 
			set             
			{ 
				if (_createdBy != value)
					_createdBy = value;
			}
		}

		private DateTime? _createdOn;
		[Column(name: "CreatedOn", TypeName = "datetime")]
		public DateTime? CreatedOn // CreatedOn
        { 
		    get { return _createdOn; } 
			set             
			{ 
				if (_createdOn != value)
					_createdOn = value;
			}
		}

		private int? _updatedBy;
		[Column(name: "UpdatedBy", TypeName = "int")]
		public int? UpdatedBy // UpdatedBy
        { 
		    get { return _updatedBy; } 
			set             
			{ 
				if (_updatedBy != value)
					_updatedBy = value;
			}
		}

		private DateTime? _updatedOn;
		[Column(name: "UpdatedOn", TypeName = "datetime")]
		public DateTime? UpdatedOn // UpdatedOn
        { 
		    get { return _updatedOn; } 
			set             
			{ 
				if (_updatedOn != value)
					_updatedOn = value;
			}
		}

		private bool _isDeleted;
		[Column(name: "IsDeleted", TypeName = "bit")]
		public bool IsDeleted // IsDeleted
        { 
		    get { return _isDeleted; } 
			set             
			{ 
				if (_isDeleted != value)
					_isDeleted = value;
			}
		}

		private long _sysRowVersion;
		[Column(name: "SysRowVersion", TypeName = "timestamp")]
        [Timestamp]
        public long SysRowVersion // timestamp (Length: 8)
        {
		    get { return _sysRowVersion; } 
			set             
			{ 
				if (_sysRowVersion != value)
					_sysRowVersion = value;
			}
		}

		private string _sysRef;
		[Column(name: "SysRef", TypeName = "nvarchar")]
		[Required(AllowEmptyStrings = false)]
        [StringLength(50)]
		public string SysRef // SysRef (Length: 50)
        { 
		    get { return _sysRef; } 
			set             
			{
				if (_sysRef != value)
					_sysRef = value;
			}
		}

        private WsSynenexUploadNewVendorsHdr _wsSynenexUploadNewVendorsHdrWsSynenexUploadNewVendorsHdrFK;
        private CustomerBankAccount _customerBankAccountVendorFK;

        public string _ModelName { get { return "WsSynenexUploadNewVendorsIn"; } }
        public string _TableName { get { return "tbWsSynenexUploadNewVendorsIn"; } }
        public string _SelectSQL { get { return @"A_tbWsSynenexUploadNewVendorsIn_X"; } }
        public static string SysDataSP { private get; set; } = @"SysData_SP";
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(" AND ", "&").Replace("=", "~").Replace("Â¬", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(" AND ", "&").Replace("=", "~")
                .Replace("Â¬", "").Replace("â®", "").Replace("â¯", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "~"
+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + " AND " : "EntryID Is Null AND ")
+ (WsSynenexUploadNewVendorsHdrFK < 1 ? "" : (withParents ? "[WsSynenexUploadNewVendorsHdrWsSynenexUploadNewVendorsHdrFK(" + WsSynenexUploadNewVendorsHdrWsSynenexUploadNewVendorsHdrFK.ToStringUrlParameters(withParents) + "]" : "WsSynenexUploadNewVendorsHdrFK=" + WsSynenexUploadNewVendorsHdrFK.ToString() + " AND "))
+ (string.IsNullOrEmpty(VendorNumber) ? "VendorNumber Is Null AND " : "VendorNumber=" + VendorNumber + " AND ")
+ (string.IsNullOrEmpty(AccountName) ? "AccountName Is Null AND " : "AccountName=" + AccountName + " AND ")
+ (string.IsNullOrEmpty(AccountNumber) ? "AccountNumber Is Null AND " : "AccountNumber=" + AccountNumber + " AND ")
+ (string.IsNullOrEmpty(SortCode) ? "SortCode Is Null AND " : "SortCode=" + SortCode + " AND ")
+ (string.IsNullOrEmpty(Status) ? "Status Is Null AND " : "Status=" + Status + " AND ")
+ (string.IsNullOrEmpty(ErrorReason) ? "ErrorReason Is Null AND " : "ErrorReason=" + ErrorReason + " AND ")
+ (string.IsNullOrEmpty(TransactionId) ? "TransactionId Is Null AND " : "TransactionId=" + TransactionId + " AND ")
+ (VendorFK < 1 ? "" : (withParents ? "[CustomerBankAccountVendorFK(" + CustomerBankAccountVendorFK.ToStringUrlParameters(withParents) + "]" : "VendorFK=" + VendorFK.ToString() + " AND "))
+ (!CreatedBy.HasValue ? "CreatedBy Is Null AND " : "CreatedBy=" + CreatedBy.ToString() + " AND ")
+ (!CreatedOn.HasValue ? "CreatedOn Is Null AND " : "CreatedOn=" + CreatedOn.ToString() + " AND ")
+ (!UpdatedBy.HasValue ? "UpdatedBy Is Null AND " : "UpdatedBy=" + UpdatedBy.ToString() + " AND ")
+ (!UpdatedOn.HasValue ? "UpdatedOn Is Null AND " : "UpdatedOn=" + UpdatedOn.ToString() + " AND ")
+ "IsDeleted=" + IsDeleted.ToString()
+ " AND SysRowVersion=" + SysRowVersion.ToString() + " AND "
+ (string.IsNullOrEmpty(SysRef) ? "SysRef Is Null AND " : "SysRef=" + SysRef + " AND ")
+ "Â¬";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("AND ", "").Replace("Â¬", "").Replace(" ", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
 + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
 + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
 + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
 + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
 + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
 + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
 + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
 + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
 + ", @RowFirstPKID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
 + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
 + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
 + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
 + ", @RowLastPKID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
 + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
 + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
 + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
 + ", @CurrentPKID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
 + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
 + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
 + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
 + ", @RowNextPKID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

	/*
 	  Search Class for X method
 	*/
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsSynenexUploadNewVendorsIn_Search
	{
        public string SysDataSP { private get; set; } = @"SysData_SP";
		#if REPEAT // built in WsSynenexUploadNewVendorsIn_Search.cs
		public int? EntryID_1 { get; set; } // EntryID (primary key) (>=)
		public int? EntryID_2 { get; set; } // EntryID (primary key) (<=)
		public int? WsSynenexUploadNewVendorsHdrFK_1 { get; set; } // WsSynenexUploadNewVendorsHdrFK (>=)
		public int? WsSynenexUploadNewVendorsHdrFK_2 { get; set; } // WsSynenexUploadNewVendorsHdrFK (<=)
		public string VendorNumber_1 { get; set; } // VendorNumber (Length: 50)
		public string AccountName_1 { get; set; } // AccountName (Length: 500)
		public string AccountNumber_1 { get; set; } // AccountNumber (Length: 50)
		public string SortCode_1 { get; set; } // SortCode (Length: 50)
		public string Status_1 { get; set; } // Status (Length: 50)
		public string ErrorReason_1 { get; set; } // ErrorReason (Length: 1000)
		public string TransactionId_1 { get; set; } // TransactionId (Length: 50)
		public int? VendorFK_1 { get; set; } // VendorFK (>=)
		public int? VendorFK_2 { get; set; } // VendorFK (<=)
		#endif

        public string Search()
        {
            var from = ""
            + (EntryID_1.HasValue ? $" AND  EntryID>={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")
            + (EntryID_2.HasValue ? $" AND  EntryID<={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}" : "")
            + (WsSynenexUploadNewVendorsHdrFK_1.HasValue ? $" AND  WsSynenexUploadNewVendorsHdrFK>={ErpWeb.Services.MyCode.Utils.valNull(WsSynenexUploadNewVendorsHdrFK_1.ToString(), true)}" : "")
            + (WsSynenexUploadNewVendorsHdrFK_2.HasValue ? $" AND  WsSynenexUploadNewVendorsHdrFK<={ErpWeb.Services.MyCode.Utils.valNull(WsSynenexUploadNewVendorsHdrFK_2.ToString(), true)}" : "")
            + (VendorNumber_1 != null ? $" AND  VendorNumber LIKE N{ErpWeb.Services.MyCode.Utils.valNull(VendorNumber_1, false)}" : "")
            + (AccountName_1 != null ? $" AND  AccountName LIKE N{ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false)}" : "")
            + (AccountNumber_1 != null ? $" AND  AccountNumber LIKE N{ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)}" : "")
            + (SortCode_1 != null ? $" AND  SortCode LIKE N{ErpWeb.Services.MyCode.Utils.valNull(SortCode_1, false)}" : "")
            + (Status_1 != null ? $" AND  Status LIKE N{ErpWeb.Services.MyCode.Utils.valNull(Status_1, false)}" : "")
            + (ErrorReason_1 != null ? $" AND  ErrorReason LIKE N{ErpWeb.Services.MyCode.Utils.valNull(ErrorReason_1, false)}" : "")
            + (TransactionId_1 != null ? $" AND  TransactionId LIKE N{ErpWeb.Services.MyCode.Utils.valNull(TransactionId_1, false)}" : "")
            + (VendorFK_1.HasValue ? $" AND  VendorFK>={ErpWeb.Services.MyCode.Utils.valNull(VendorFK_1.ToString(), true)}" : "")
            + (VendorFK_2.HasValue ? $" AND  VendorFK<={ErpWeb.Services.MyCode.Utils.valNull(VendorFK_2.ToString(), true)}" : "");
            return "EXEC " + SysDataSP
 + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
 + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
 + "" + from;
        }

	}

}// Namespace
