/*
 * Maps rows of tbTransTypeCredit, each pairing a transaction type with a general-ledger chart
 * account, and renders them as text in three shapes (key/value, JSON-like and URL query), all
 * derived from ToStringUrlParameters. Parent TransType and GLChart records are fetched by an
 * inline SELECT on first access and kept on the instance. The static builders return T-SQL EXEC
 * strings for paging and row moves; they read the class-wide SysDataSP and the current session's
 * user and session ids each time. TransTypeCredit_Search turns optional filter values into its own
 * EXEC string.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Maps the class to dbo.tbTransTypeCredit; TransTypeFK and AccountChartFK are the foreign keys
	/// that the navigation properties further down resolve.
	/// </summary>
	[Table("tbTransTypeCredit",Schema ="dbo")]
    public class TransTypeCredit
    {
        #region properties
        public int EntryID { get; set; }
        public int TransTypeFK { get; set; }
        public int AccountChartFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Unlike the nullable audit columns, this is always written by ToStringUrlParameters, even
        /// when it is zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Static, so one procedure name is shared by every instance and by all five EXEC builders;
        /// assigning SysDataSP changes every query built afterwards in the process.
        /// </summary>
        private static string _sysDataSP = "UIGentGetSysData";
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }

        public string _ModelName { get { return "TransTypeCredit"; } }
        public string _TableName { get { return "tbTransTypeCredit"; } }
        /// <summary>
        /// Lists the same columns as the properties above and ends with a space, so a WHERE or
        /// ORDER BY clause can be appended directly.
        /// </summary>
        public string _SelectSQL { get { return "select [EntryID], [TransTypeFK], [AccountChartFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM tbTransTypeCredit "; } }

	    
	    /// <summary>
	    /// Reuses the parameter string without parents: "&amp;" becomes ",", "?" is dropped and "="
	    /// becomes ":". For EntryID 5, TransTypeFK 2, AccountChartFK 0, IsDeleted false and
	    /// SysRowVersion 7 the result is
	    /// ",EntryID:5,TransTypeFK:2,IsDeleted:False,SysRowVersion:7", with a leading comma left by
	    /// the first "&amp;". The same characters inside SysRef are replaced too.
	    /// </summary>
	    public override string ToString()
	    {
		    return
			    ToStringUrlParameters().Replace("&", ",").Replace( "?", "").Replace("=", ":");
         }

         /// <summary>
         /// Includes parents by default, so each parent's own parameter string is nested in place
         /// and goes through the same replacements. "=" is kept here, single quotes are escaped
         /// with a backslash, and newlines and tabs are removed.
         /// </summary>
         public string ToStringJson(bool withParents = true)
         {
	         return
				ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "").Replace("'",@"\'").Replace("\n",String.Empty).Replace("\t",string.Empty);
         }
         
		/// <summary>
		/// Starts with "?" and appends "&amp;name=value" for each field. Keys below 1 are skipped,
		/// and so are nullable audit fields without a value; IsDeleted and SysRowVersion are always
		/// written. With withParents true, a key is replaced by the parent's own string under the
		/// navigation property's name, which loads that parent through its getter.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return

			    "?"
				+ (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
				+ (TransTypeFK < 1 ? "" : withParents ? "&TransTypeTransTypeFK=" + TransTypeTransTypeFK.ToStringUrlParameters(withParents) + "" : "&TransTypeFK=" + TransTypeFK.ToString() + "" )
				+ (AccountChartFK < 1 ? "" : withParents ? "&GLChartAccountChartFK=" + GLChartAccountChartFK.ToStringUrlParameters(withParents) + "" : "&AccountChartFK=" + AccountChartFK.ToString() + "" ) 

				+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "" )
				+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "" )
				+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "" )
				+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "" )
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString() + ""
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" )
				+ "";
		}

        /// <summary>
        /// Drops "?" and every "&amp;" but keeps "=", so the pairs run together:
        /// "?&amp;EntryID=5&amp;TransTypeFK=2" becomes "EntryID=5TransTypeFK=2".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","");
        }
		#endregion

        #region Naviagation Method Properties
        /// <summary>
        /// Read-only lazy parent. A key below 1 returns null without a query; otherwise the first
        /// read runs a SELECT through DTO.TransType_X and stores its first row.
        /// </summary>
        [InverseProperty("TransTypeCreditTransTypeFKs")]
        [ForeignKey("TransTypeFK")]
        public virtual TransType TransTypeTransTypeFK
        {
            get
            {
                // A stored non-null record keeps being returned even if TransTypeFK changes later.
                // When no row is found, null is stored, so the query runs again on the next read.
                return TransTypeFK < 1 ? null :
                    _TransTypeTransTypeFK ?? (_TransTypeTransTypeFK = DTO.TransType_X("SELECT * FROM tbTransType WHERE EntryID = " + TransTypeFK.ToString()).FirstOrDefault());
            } 
        }
        /// <summary>
        /// Cache for TransTypeTransTypeFK; only that getter fills it.
        /// </summary>
        TransType _TransTypeTransTypeFK;

        /// <summary>
        /// Same lazy, cached lookup as the TransType parent, run against tbGLChart by
        /// AccountChartFK.
        /// </summary>
        [ForeignKey("AccountChartFK")]
        [InverseProperty("TransTypeCreditAccountChartFKs")]
        public virtual GLChart GLChartAccountChartFK
        {
            get
            {
                return AccountChartFK < 1 ? null :
                    _GLChartAccountChartFK ?? (_GLChartAccountChartFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID = " + AccountChartFK.ToString()).FirstOrDefault());
            } 
        }
        GLChart _GLChartAccountChartFK;
		#endregion

		#region pagignation and row navigation 
	    // Pagignation and row navigation

        public static string ALL(string search ="", int pageNo = 1, int pageSize = 25)
        {
            // Builds the paged listing call but does not run it. pageNo and pageSize use the
            // invariant culture, so the defaults give " ,@PageNo = 1 ,@PageSize = 25" whatever the
            // server locale. Quoting of the search text is left to Utils.valNull.
            return @"EXEC " + SysDataSP
            + @" @UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" "
            + @" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"  "
            + @" ,@Search=" + Utils.valNull(search) + @" "
            + @" ,@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @" "
            + @" ,@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

		/// <summary>
		/// Each row move repeats ALL's prefix and ends with one parameter carrying id; the
		/// procedure decides which row comes back.
		/// </summary>
		public static string RowFirst(int id, string search="")
        {
            return @"EXEC " + SysDataSP
            + @" @UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" "
            + @" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"  "
            + @" ,@Search=" + Utils.valNull(search) + @" "
            + @" ,@First=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
            return @"EXEC " + SysDataSP
            + @" @UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" "
            + @" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"  "
            + @" ,@Search=" + Utils.valNull(search) + @" "
            + @" ,@Last=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {
            return @"EXEC " + SysDataSP
            + @" @UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" "
            + @" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"  "
            + @" ,@Search=" + Utils.valNull(search) + @" "
            + @" ,@Previous=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {
            return @"EXEC " + SysDataSP
            + @" @UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" "
            + @" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"  "
            + @" ,@Search=" + Utils.valNull(search) + @" "
            + @" ,@Next=" + id.ToString(CultureInfo.InvariantCulture);
        }

		#endregion

    }

    /// <summary>
    /// Bind(Exclude) stops MVC model binding from setting SysDataSP from request values, so it
    /// keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TransTypeCredit_Search
    {
        #region properties
        /// <summary>
        /// Per instance, unlike the static name on TransTypeCredit, so changing it affects only
        /// this search object.
        /// </summary>
        private string _sysDataSP = "UIGentGetSysData";
        public string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } } 
		/// <summary>
		/// Each filter comes as a _1/_2 pair sent under the same names; a null value leaves that
		/// parameter out of the call.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? TransTypeFK_1 { get; set; }
		public int? TransTypeFK_2 { get; set; }
		public int? AccountChartFK_1 { get; set; }
		public int? AccountChartFK_2 { get; set; }

        #endregion

        public TransTypeCredit_Search()
        {}

        public string Search()
        { 
            // Appends only filters that have a value, each as " ,@Name=" plus Utils.valNull(text,
            // true). With only TransTypeFK_1 = 3 set, the string ends with " ,@TransTypeFK_1=" and
            // Utils.valNull's result for "3"; with no filters it ends right after @SessionID.
            return @"EXEC " + SysDataSP
            + @" @UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" "
            + @" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
 			+ (!EntryID_1.HasValue ? "" : @" ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) )
 			+ (!EntryID_2.HasValue ? "" : @" ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) )
 			+ (!TransTypeFK_1.HasValue ? "" : @" ,@TransTypeFK_1=" + Utils.valNull(TransTypeFK_1.ToString(),true) )
 			+ (!TransTypeFK_2.HasValue ? "" : @" ,@TransTypeFK_2=" + Utils.valNull(TransTypeFK_2.ToString(),true) )
 			+ (!AccountChartFK_1.HasValue ? "" : @" ,@AccountChartFK_1=" + Utils.valNull(AccountChartFK_1.ToString(),true) )
 			+ (!AccountChartFK_2.HasValue ? "" : @" ,@AccountChartFK_2=" + Utils.valNull(AccountChartFK_2.ToString(),true) ) 
			+ "";
		}
    }
}
