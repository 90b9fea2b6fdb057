using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VendorCard_Search-ViolationType.cs
    [Table("tbViolationType", Schema = "dbo")]
    #endif
    public partial class ViolationType
    {
        #if REPEAT // built in VendorCard_Search-ViolationType.cs
        public string _ModelName => "ViolationType";
        public string _TableName => "tbViolationType";
        #endif
        public string _SelectSQL => "SELECT tbViolationType.* "
                +", UpdatedByUser_tbUser.FullName as 'UpdatedByUser'" // [UpdatedBy]; tbUser_UpdatedBy (tbUser)^p   
                +", CreatedByUser_tbUser.FullName as 'CreatedByUser'" // [CreatedBy]; tbUser_CreatedBy (tbUser)^p   
                +" FROM [tbViolationType]" 
                +" LEFT OUTER JOIN tbUser as UpdatedByUser_tbUser on UpdatedByUser_tbUser.[EntryID] = tbViolationType.[UpdatedBy]" 
                +" LEFT OUTER JOIN tbUser as CreatedByUser_tbUser on CreatedByUser_tbUser.[EntryID] = tbViolationType.[CreatedBy]" 
                +" WHERE (tbViolationType.IsDeleted=0) ";

        #region Properties
        #if REPEAT // built in VendorCard_Search-ViolationType.cs
        [AllowHtml]
		[Key]
		[Editable(true)]
		public int EntryID { get; set; }
        #endif


		#if REPEAT // built in VendorCard_Search-ViolationType.cs
		[AllowHtml]
		public string ViolationTypeName { get; set; }
		#endif


		#if REPEAT // built in VendorCard_Search-ViolationType.cs
		[AllowHtml]
		public Nullable<int> CreatedBy { get; set; }
		#endif


		#if REPEAT // built in VendorCard_Search-ViolationType.cs
		[AllowHtml]
		public Nullable<DateTime> CreatedOn { get; set; }
		#endif


		#if REPEAT // built in VendorCard_Search-ViolationType.cs
		[AllowHtml]
		public Nullable<int> UpdatedBy { get; set; }
		#endif


		#if REPEAT // built in VendorCard_Search-ViolationType.cs
		[AllowHtml]
		public Nullable<DateTime> UpdatedOn { get; set; }
		#endif


		#if REPEAT // built in VendorCard_Search-ViolationType.cs
		[AllowHtml]
		public bool IsDeleted { get; set; }
		#endif


		#if REPEAT // built in VendorCard_Search-ViolationType.cs
		[AllowHtml]
		public long SysRowVersion { get; set; }
		#endif


		#endregion  Properties

		#region Encodes

        public override string ToString()
        {
			return ToStringUrlParameters().Replace("\"", "&quot;").Replace("&", "&amp;").Replace("=null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "&quot;").Replace("&", "&amp;")
                .Replace("'","&#39;").Replace("<","&#60;").Replace(">","&#62;");
        }

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?EntryID=" + ((EntryID >= 1)?"" + EntryID + "":"auto")
				+ "&ViolationTypeName=" + ((string.IsNullOrEmpty(ViolationTypeName))?"null":"" + ViolationTypeName + "")
				+ "&CreatedBy=" + ((CreatedBy==null)?"null":"" + CreatedBy + "")
				+ "&CreatedOn=" + ((CreatedOn==null)?"null":"" + CreatedOn + "")
				+ "&UpdatedBy=" + ((UpdatedBy==null)?"null":"" + UpdatedBy + "")
				+ "&UpdatedOn=" + ((UpdatedOn==null)?"null":"" + UpdatedOn + "")
				+ "&IsDeleted=" + IsDeleted 
				+ "&SysRowVersion=" + SysRowVersion 
			;
		}

        public string ToStringUrl()
        {
			return ToStringUrlParameters().Replace("?", "").Replace("auto", "")
				.Replace("null", "");
        }

		#endregion Encodes

		#region AsyncChilds

        #if REPEAT // built in VendorCard_Search-ViolationType.cs
        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationViolationTypeFKs(string sqlFilter="")
        {
            var crudStrings = cSql.CRUD_Strings(sqlFilter.ToString(), this, "ViolationTypeFK", true);
            return await DTO.TrafficViolation_POST_Async(DL.Mode.COMPLEX, SysDataSP, crudStrings);
        }
        #endif


		public static string ALL(string search="", int pageNo=1, int pageSize=25){
            var y = "EXEC dbo.ViolationType_Json @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @Page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSz=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return y;
        }

        // The row of that key (CRUD.VendorCard-ViolationType.cs: ViolationType(entryID)).
        public static string ALL(int entryID)
        {
            return new ViolationType()._SelectSQL + " AND tbViolationType.EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search="")
		{
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
		{
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC dbo.ViolationType_FirstRow @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		#endregion AsyncChilds
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ViolationType_Search
    {
        #region Properties
		
		
		public int? EntryID_1 { get; set; } 
		public int? EntryID_2 { get; set; } 
		public string ViolationTypeName_1 { get; set; } 
		#endregion Properties
		
		public ViolationType_Search()
		{
		}
		
		public string Search()
        {
            return "EXEC dbo.ViolationType_Json @DataSP=" + SysDataSP
                + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ((EntryID_1.HasValue)?", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true):"")
				+ ((EntryID_2.HasValue)?", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true):"")
				+ ((ViolationTypeName_1 == null)?"":", @ViolationTypeName_1=" + Utils.valNull(ViolationTypeName_1))
			;
		}
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
