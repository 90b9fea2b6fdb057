/*
 * Maps one row of tbBenefitInKind to an object, turns its values into marker-delimited text, loads
 * its three parent records by foreign key on first use, and builds stored-procedure exec strings
 * for paged listing and row navigation. ToString, ToStringJson and ToStringUrl all start from
 * ToStringUrlParameters and only swap or strip its marker characters. Each parent property runs a
 * query through DTO the first time it is read and keeps the result. The static SysDataSP name is
 * shared by every instance and is read by all DATA ACCESS builders.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // BenefitInKind
    [Table("tbBenefitInKind", Schema="dbo")]
    public partial class BenefitInKind
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CustomerTaxAuthorityFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Staff;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BenefitTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _MonthlyMonetaryEquivalent;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Caches for the three parent objects, one per foreign key; each is filled on first read
        /// of its property and never cleared by this class.
        /// </summary>
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
        private Noncorporate _NoncorporateStaff;
        private BenefitType _BenefitTypeBenefitTypeFK;
        private static string _SearchText="tbBenefitInKind";

        public string _ModelName
        {
            get { return "BenefitInKind"; }
        }
        
        public string _TableName
        {
            get { return "tbBenefitInKind"; }
        }
        
        /// <summary>
        /// The spaces on both sides let further SQL text be concatenated without joining words
        /// together.
        /// </summary>
        public string _SelectSQL
        {
            get { return " SELECT * FROM tbBenefitInKind "; }
        }
        
        #region Extensions

        public override string ToString()
        {
            // Uses the plain form, without parents, then turns the markers into '=' and '?' and
            // drops the end marker, e.g. EntryID 5 and Staff 7, with other keys 0 and nullables
            // unset, gives ?&EntryID=5&Staff=7&DateStarted=...&IsDeleted=False&SysRowVersion=0&.
            string s = ToStringUrlParameters();
            s = s.Replace("𠏰", "=");
            s = s.Replace("𣎴", "?");
            s = s.Replace("𥇦", "");
            return s;
        }

        /// <summary>
        /// withParents defaults to true here, so every foreign key of 1 or more loads its parent (a
        /// query if not yet cached) and embeds that parent's text; square brackets are removed and
        /// single quotes are escaped with a backslash.
        /// </summary>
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

        /// <summary>
        /// Each value is written as &amp;Name, a separator marker, the value, and an end marker.
        /// Int keys below 1, null nullables, a zero amount and an empty SysRef are left out, while
        /// DateStarted, IsDeleted and SysRowVersion always appear; the result starts with ? and
        /// ends with a lone &amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
           	string s = "?";
           	s += EntryID < 1 ? "" : (EntryID)<1 ? "" :"&EntryID𠏰" + EntryID + "𥇦";
			// With withParents set, the key is replaced by the parent property name followed by
			// whatever the parent's ToStringUrlParameters returns, with withParents passed on to
			// it.
			s += CustomerTaxAuthorityFK < 1 ? "" : withParents ? "&CustomerTaxAuthorityCustomerTaxAuthorityFK" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "" : "&CustomerTaxAuthorityFK𠏰" + CustomerTaxAuthorityFK + "𥇦";
			s += Staff < 1 ? "" : withParents ? "&NoncorporateStaff" + NoncorporateStaff.ToStringUrlParameters(withParents) + "" : "&Staff𠏰" + Staff + "𥇦";
			s += BenefitTypeFK < 1 ? "" : withParents ? "&BenefitTypeBenefitTypeFK" + BenefitTypeBenefitTypeFK.ToStringUrlParameters(withParents) + "" : "&BenefitTypeFK𠏰" + BenefitTypeFK + "𥇦";s += "&DateStarted𠏰" + DateStarted + "𥇦";s += !DateStopped.HasValue ? "" : "&DateStopped𠏰" + DateStopped + "𥇦";
			// Values are joined with default formatting, so the decimal amount and the dates
			// follow the current thread culture.
			s += MonthlyMonetaryEquivalent == 0 ? "" : "&MonthlyMonetaryEquivalent𠏰" + MonthlyMonetaryEquivalent + "𥇦";s += !CreatedBy.HasValue ? "" : "&CreatedBy𠏰" + CreatedBy + "𥇦";s += !CreatedOn.HasValue ? "" : "&CreatedOn𠏰" + CreatedOn + "𥇦";s += !UpdatedBy.HasValue ? "" : "&UpdatedBy𠏰" + UpdatedBy + "𥇦";s += !UpdatedOn.HasValue ? "" : "&UpdatedOn𠏰" + UpdatedOn + "𥇦";s += "&IsDeleted𠏰" + IsDeleted + "𥇦";s += "&SysRowVersion𠏰" + SysRowVersion + "𥇦";s += string.IsNullOrEmpty(SysRef) ? "" : "&SysRef𠏰" + SysRef + "𥇦";s += "&";
          	
           	return s;                
        }

       /// <summary>
       /// Strips ?, &amp; and the end marker but keeps the marker ToString turns into '=', so
       /// fields run together with no separator between one value and the next name.
       /// </summary>
       public string ToStringUrl()
       {
        string s = ToStringUrlParameters();
            s = s.Replace("?", "");
            s = s.Replace("&", "");
            s = s.Replace("𥇦", "");
            return s;
       }


        [ForeignKey("CustomerTaxAuthorityFK")]
		[InverseProperty("BenefitInKindCustomerTaxAuthorityFKs")]		
		public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
		{
			get { 
				// A key below 1 means no parent, so null is returned and no query is run.
				if (this.CustomerTaxAuthorityFK < 1){ return null; }	

				if (_CustomerTaxAuthorityCustomerTaxAuthorityFK == null)
				{
					// The key is appended to the query text; element 0 of the result is stored, so
					// later reads reuse it even if CustomerTaxAuthorityFK has changed since.
					var v = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID=" + this.CustomerTaxAuthorityFK);
					_CustomerTaxAuthorityCustomerTaxAuthorityFK = v[0];
				}
				return _CustomerTaxAuthorityCustomerTaxAuthorityFK;
			}
		}
		
        [ForeignKey("Staff")]
		[InverseProperty("BenefitInKindStaffs")]		
		public virtual Noncorporate NoncorporateStaff
		{
			get { 
				// Same load-once pattern, keyed on Staff against tbNoncorporate.
				if (this.Staff < 1){ return null; }	

				if (_NoncorporateStaff == null)
				{
					var v = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.Staff);
					_NoncorporateStaff = v[0];
				}
				return _NoncorporateStaff;
			}
		}


        [ForeignKey("BenefitTypeFK")]
		[InverseProperty("BenefitInKindBenefitTypeFKs")]		
		public virtual BenefitType BenefitTypeBenefitTypeFK
		{
			get { 
				// Same load-once pattern, keyed on BenefitTypeFK against tbBenefitType.
				if (this.BenefitTypeFK < 1){ return null; }	

				if (_BenefitTypeBenefitTypeFK == null)
				{
					var v = DTO.BenefitType_X("SELECT * FROM tbBenefitType WHERE EntryID=" + this.BenefitTypeFK);
					_BenefitTypeBenefitTypeFK = v[0];
				}
				return _BenefitTypeBenefitTypeFK;
			}
		}

        #endregion			
		

#region DATA ACCESS

        public static string ALL(string search="",int pageNo=1,int pageSize=25)
        {
            // If SysDataSP is unset, the null concatenates as empty and the text starts with "exec
            // " directly followed by the quoted selector.
            return "exec " + SysDataSP + " 'BenefitInKind_ALL'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
            	+ ",@_SearchRowsView_BenefitInKind = N" + Utils.valNull(search)
            	+ ",@PageNumber="+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            	+ ",@PageSize="+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitInKind_ROW_First'" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
             	+ ",@_SearchRowsView_BenefitInKind = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitInKind_ROW_Last'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
             	+ ",@_SearchRowsView_BenefitInKind = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitInKind_ROW_Previous'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
             	+ ",@_SearchRowsView_BenefitInKind = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id,string search="")
        {
            return "exec " + SysDataSP + " 'BenefitInKind_ROW_Next'"+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
            	+ ",@_SearchRowsView_BenefitInKind = N" + Utils.valNull(search)
            	+ ",@_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

		#endregion			
     
        /// <summary>
        /// Plain field-backed properties; setting a foreign key here does not reset the matching
        /// cached parent object.
        /// </summary>
        public int BenefitTypeFK { get { return _BenefitTypeFK; } set { _BenefitTypeFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int CustomerTaxAuthorityFK { get { return _CustomerTaxAuthorityFK; } set { _CustomerTaxAuthorityFK = value; } }
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public decimal MonthlyMonetaryEquivalent { get { return _MonthlyMonetaryEquivalent; } set { _MonthlyMonetaryEquivalent = value; } }
        public int Staff { get { return _Staff; } set { _Staff = value; } }
        /// <summary>
        /// Static, unlike every other property, so one procedure name serves all BenefitInKind
        /// instances.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
