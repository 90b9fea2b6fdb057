using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Name: Lien Type
    /// Description: Lien Type such as: MFG HOME
    /// </summary>
    [Table("tbCacCompanyLienAttachmentType", Schema = "dbo")]
    public partial class CacCompanyLienAttachmentType
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CacCompanyLienAttachmentTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        public CacCompanyLienAttachmentType()
        {
        }
        //------------------------------------------------------------------------------
        private static string _SysDataSP = ErpWeb.Services.MyCode.Consts.SysDataSP;
        public string _ModelName { get { return "CacCompanyLienAttachmentType"; } }
        public string _TableName{ get{ return "dbo.tbCacCompanyLienAttachmentType"; } }
        public string _SelectSQL{ get{ return "SELECT EntryID, CacCompanyLienAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM dbo.tbCacCompanyLienAttachmentType "; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=","")
                .Replace(ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_TableNameEquals, "").Replace("|", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=", "")
				.Replace(ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_TableNameEquals, "")
				.Replace("&", "{'").Replace("=","':'").Replace("|","','");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=" + "&EntryID=" + (EntryID < 1 ? " " : EntryID.ToString() + "|")
+ "&CacCompanyLienAttachmentTypeName=" + (string.IsNullOrEmpty(CacCompanyLienAttachmentTypeName) ? " " : CacCompanyLienAttachmentTypeName + "|")
+ "&IsRequired=" + IsRequired.ToString() + "|"
+ "&CreatedBy=" + (CreatedBy == null ? " " : CreatedBy.ToString() + "|")
+ "&CreatedOn=" + (CreatedOn == null ? " " : CreatedOn.ToString() + "|")
+ "&UpdatedBy=" + (UpdatedBy == null ? " " : UpdatedBy.ToString() + "|")
+ "&UpdatedOn=" + (UpdatedOn == null ? " " : UpdatedOn.ToString() + "|")
+ "&IsDeleted=" + IsDeleted.ToString() + "|"
+ "&SysRowVersion=" + SysRowVersion.ToString() + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&"+ErpWeb.Services.MyCode.Literals.PublicConstants.UrlParameter_Add_TableName+"=","")
                .Replace("&", "").Replace("|", "");
        }
        //------------------------------------------------------------------------------
        // FK - foreign keys
        //------------------------------------------------------------------------------
        
		/// <summary >
		/// Attachment Type
		/// Opens a filtered list
		/// </summary>
        public virtual async Task<ICollection<CacCompanyLienAttachment>> CacCompanyLienAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DTO.CacCompanyLienAttachment("SELECT * FROM tbCacCompanyLienAttachment WHERE AttachmentType=" + this.EntryID); 
        }
        //------------------------------------------------------------------------------
        // Common Methods
        //------------------------------------------------------------------------------
        /// <summary>
        /// Sets the source of the data access helper. 
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
    	/// <summary>
    	/// Gets the DataTable of 'CacCompanyLienAttachmentType' records that match the filter criteria.
    	/// </summary>
    	/// <param name="search">The filter criteria. An empty string returns all records.</param>
    	/// <param name="pageNo">The desired record page number based on the 'pageSize'.</param>
    	/// <param name="pageSize">The desired number of records per page.</param>
    	/// <returns>A SQL string command with filter and paramaters.</returns>
    	/// <remarks>
    	/// <para>For more information on <paramref name="search"/> filter strings see DataAccessHelper.FilterExpression.</para>
    	/// <para>For more information on <paramref name="pageNo"/> and <paramref name="pageNo"/> filtering see DataAccessHelper.CommandPagerPage.</para>
    	/// </remarks>        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableALL 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranFilter=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@TranID=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienAttachmentType' records that match a single id value, the first record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the first filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableFirst 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienAttachmentType' records that match a single id value, the last record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the last filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableLast 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienAttachmentType' records that match a single id value, the previous record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the previous filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TablePrevious 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


    	/// <summary>
    	/// Gets the DataTable row of 'CacCompanyLienAttachmentType' records that match a single id value, the next record in the filter list.
    	/// </summary>
    	/// <param name="id">The 'EntryID' property of the record you want to select.</param>
    	/// <param name="search">The filter criteria to apply to the name query</param>
    	/// <returns>A SQL string command to return the next filtered record. The command can be passed to a DataTable helper.</returns>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC "+ SysDataSP + Literals.PublicConstants.sp_TableNext 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@TranApplet=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@TranID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public string CacCompanyLienAttachmentTypeName { get { return _CacCompanyLienAttachmentTypeName; } set { _CacCompanyLienAttachmentTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

	/// <summary>
	/// A 'CacCompanyLienAttachmentType' filter object.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacCompanyLienAttachmentType_Search
	{
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CacCompanyLienAttachmentTypeName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CacCompanyLienAttachmentTypeName_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;
        private string _SysDataSP = ErpWeb.Services.MyCode.Consts.SysDataSP;
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
      /// <summary> 
       /// Returns a SQL Where Clause string based on property name and sets the object property.
       /// </summary>
		public string Search()
        {
            return "EXEC " + SysDataSP + Literals.PublicConstants.sp_TableALL 
                + "@u_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@u_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
			+ (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (CacCompanyLienAttachmentTypeName_1 == null ? "" : ",@CacCompanyLienAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyLienAttachmentTypeName_1.ToString(), false))
			+ (IsRequired_1 == null ? "" : ",@IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
            ;
		}
        public string CacCompanyLienAttachmentTypeName_1 { get { return _CacCompanyLienAttachmentTypeName_1; } set { _CacCompanyLienAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
	}
}
