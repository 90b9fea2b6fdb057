using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBillBoardSize", Schema="dbo")]
    public partial class BillBoardSize
    {
        public BillBoardSize()
        {
        }
    
        #region PK / FK 
        
        
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
		{
			get;
			set;
		}
		
		[Required]
        [Display(Name = "Size Name")]
        [MaxLength(150)]
        public string SizeName
		{
			get;
			set;
		}
		
		[Required]
        [Display(Name = "Height In Cm")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int HeightInCm
		{
			get;
			set;
		}
		
		[Required]
        [Display(Name = "Width In Cm")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int WidthInCm
		{
			get;
			set;
		}
		
		[Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
		{
			get;
			set;
		}
		
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn
		{
			get;
			set;
		}
		
		[Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
		{
			get;
			set;
		}
		
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
		{
			get;
			set;
		}
		
		[Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
		{
			get;
			set;
		}
		#endregion
		
		#region Other Members

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            set;
            get;
        }

        #region DTO

        public string _ModelName {
            get {
                return "BillBoardSize";
            }
        }
        
        public string _TableName {
            get {
                return "BillBoardSize";
            }
        }
        
        public string _SelectSQL {
            get {
                return @"SELECT
entry.EntryID
,entry.SizeName
,entry.HeightInCm
,entry.WidthInCm
,entry.CreatedBy
,entry.CreatedOn
,entry.UpdatedBy
,entry.UpdatedOn
,entry.IsDeleted
,entry.SysRowVersion
FROM tbBillBoardSize entry
";
            }
        }
        
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "<br />").Replace("?", "").Replace("'", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "<br />").Replace("?", "").Replace("\"", "'").Replace(", ",",").Replace("  ", " ");
        }
        
        /// <summary>
        /// Returs the object properties as parameters for an API call
        /// Useful while passing a GET request
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string parameters = "?"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + (!string.IsNullOrEmpty(SizeName) ? "SizeName=" + SizeName + "&" : "")
            + (HeightInCm < 1 ? "" : "HeightInCm=" + HeightInCm.ToString() + "&")
            + (WidthInCm < 1 ? "" : "WidthInCm=" + WidthInCm.ToString() + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion
            + "";
            return parameters;
        }
        
        /// <summary>
        /// Returns the object properties as parameters for an API call
        /// Useful while passing a URL to the View for hyperlink
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }
        #endregion
		
		#region FKs
        public virtual async Task<ICollection<BillBoardRate>> BillBoardRateBillBoardSizeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where ") ? sqlFilter.Trim().Substring(6) : sqlFilter);

            var entity = await DTO.BillBoardRate(@"SELECT entry.*, [BillBoardSize].SizeName AS zzBillBoardSize
                                                FROM tbBillBoardRate entry 
                                                LEFT JOIN BillBoardSize ON BillBoardSize.EntryID = entry.BillBoardSizeID
                                                WHERE BillBoardSize.EntryID = " + this.EntryID.ToString() + sqlFilter + "");
            return entity;
        }

        public virtual async Task<ICollection<BillBoardSizeAttachment>> BillBoardSizeAttachmentBillBoardSizeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where ") ? sqlFilter.Trim().Substring(6) : sqlFilter);

            var entity = await DTO.BillBoardSizeAttachment(@"SELECT entry.*
                                                FROM tbBillBoardSizeAttachment entry 
                                                LEFT JOIN BillBoardSize ON BillBoardSize.EntryID = entry.BillBoardSizeID
                                                WHERE BillBoardSize.EntryID = " + this.EntryID.ToString() + sqlFilter + "");
            return entity;
        }
        #endregion
        #region Parent Objects
        
        #region SYS DATA - REPORT SQL COMMAND
		private static string _sysDataSP = "BillBoardSize_List"; 
        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }
        
        #region Procs

        #if REPEAT // built in BillBoardSize.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
                + "null, N" + Utils.valNull(search) + ", "
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }
        #endif
        
        #if REPEAT // built in BillBoardSize.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " 
            + "null, N" + Utils.valNull(search) + ", "
            + "1, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillBoardSize.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " 
            + "null, N" + Utils.valNull(search) + ", "
            + "1, 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillBoardSize.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " 
            + "null, N" + Utils.valNull(search) + ", "
            + "1, 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BillBoardSize.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " 
            + "null, N" + Utils.valNull(search) + ", "
            + "1, 4, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);            
        }
        #endif
        #endregion
        
        #endregion
        
        #endregion
        #endregion
    }
}
