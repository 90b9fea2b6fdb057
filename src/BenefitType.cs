using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // BenefitType
    #if REPEAT // built in BenefitType.Mapped.cs
    [Table("tbBenefitType", Schema="dbo")]
    #endif
    public partial class BenefitType
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BenefitTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        private static string _SearchText="tbBenefitType";

        public string _ModelName
        {
            get { return "BenefitType"; }
        }
        
        public string _TableName
        {
            get { return "tbBenefitType"; }
        }
        
        #if REPEAT // built in BenefitType.Mapped.cs
        public string _SelectSQL
        {
            get { return " SELECT * FROM tbBenefitType "; }
        }
        #endif
        
        #region Extensions

        public override string ToString()
        {
            string s = ToStringUrlParameters();
            s = s.Replace("𠏰", "=");
            s = s.Replace("𣎴", "?");
            s = s.Replace("𥇦", "");
            return s;
        }

        public string ToStringJson(bool withParents = true)
        {
            string s = ToStringUrlParameters(withParents);
            s = s.Replace("𠏰", "=");
            s = s.Replace("𣎴", "?");
            s = s.Replace("[","");
            s = s.Replace("]","");
            s = s.Replace("'","\\'");
            return s;
        }

        #if REPEAT // built in BenefitType.Mapped.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
           	string s = "?";
           	s += EntryID < 1 ? "" : (EntryID)<1 ? "" :"&EntryID𠏰" + EntryID + "𥇦";s += string.IsNullOrEmpty(BenefitTypeName) ? "" : "&BenefitTypeName𠏰" + BenefitTypeName + "𥇦";s += !CreatedBy.HasValue ? "" : "&CreatedBy𠏰" + CreatedBy + "𥇦";s += !CreatedOn.HasValue ? "" : "&CreatedOn𠏰" + CreatedOn + "𥇦";s += !UpdatedBy.HasValue ? "" : "&UpdatedBy𠏰" + UpdatedBy + "𥇦";s += !UpdatedOn.HasValue ? "" : "&UpdatedOn𠏰" + UpdatedOn + "𥇦";s += "&IsDeleted𠏰" + IsDeleted + "𥇦";s += "&SysRowVersion𠏰" + SysRowVersion + "𥇦";s += "&";
          	
           	return s;                
        }
        #endif

       public string ToStringUrl()
       {
        string s = ToStringUrlParameters();
            s = s.Replace("?", "");
            s = s.Replace("&", "");
            s = s.Replace("𥇦", "");
            return s;
       }


		public virtual async Task<ICollection<BenefitInKind>> BenefitInKindBenefitTypeFKs(string sqlFilter="")
		{
			if (this.EntryID < 1) { return null; }
			if (!string.IsNullOrEmpty(sqlFilter)) sqlFilter = " AND (" + sqlFilter + ")";

		    var v = DTO.BenefitInKind_X("SELECT * FROM tbBenefitInKind WHERE BenefitTypeFK=" + this.EntryID + sqlFilter);
			return v;
		}
		
        #endregion			
		

#region DATA ACCESS

        #if REPEAT // built in BenefitType.Mapped.cs
        public static string ALL(string search="",int pageNo=1,int pageSize=25)
        {
            return "exec " + SysDataSP + " 'BenefitType_ALL'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
            	+ ",@_SearchRowsView_BenefitType = N" + Utils.valNull(search)
            	+ ",@PageNumber="+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            	+ ",@PageSize="+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BenefitType.Mapped.cs
        public static string RowFirst(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitType_ROW_First'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
             	+ ",@_SearchRowsView_BenefitType = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BenefitType.Mapped.cs
        public static string RowLast(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitType_ROW_Last'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
             	+ ",@_SearchRowsView_BenefitType = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BenefitType.Mapped.cs
        public static string RowPrevious(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitType_ROW_Previous'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
             	+ ",@_SearchRowsView_BenefitType = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BenefitType.Mapped.cs
        public static string RowNext(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitType_ROW_Next'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
            	+ ",@_SearchRowsView_BenefitType = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

		#endregion			
     
    }
}
