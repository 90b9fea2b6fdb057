/*
 * Maps the dbo.tbFieldOfStudy table to a class and builds text from its values.
 * ToStringUrlParameters concatenates one segment per column, and ToString, ToStringJson and
 * ToStringUrl each rewrite that output with their own chain of Replace calls. The static ALL and
 * Row* methods build command text around the shared SysDataSP value, the current Utils session
 * values and a search string. The two FK methods assemble a longer query from the related class's
 * static join, column and where members and run it through Dapper on a new SqlConnection.
 * FieldOfStudy_Search builds the same kind of command but adds only the filters that have been
 * set.
 */
#region Auto Generated
using A;
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Data.SqlClient;
using System.Text;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
		
	// tbFieldOfStudy
	[Table("tbFieldOfStudy", Schema = "dbo")] 
	public partial class FieldOfStudy 
	{ 
		/// <summary>
		/// Backing field for EntryID; ToStringUrlParameters writes the number only when it is 1 or
		/// more, so the default 0 gets the fixed OTWB.B(15109) segment instead.
		/// </summary>
		private int _EntryID; 
		private string _FieldOfStudyName; 
		private int? _CreatedBy; 
		private DateTime? _CreatedOn; 
		private int? _UpdatedBy; 
		private DateTime? _UpdatedOn; 
		private bool _IsDeleted; 
		/// <summary>
		/// Backing field for SysRowVersion; ToStringUrlParameters writes it and IsDeleted
		/// unconditionally, because neither type can be null.
		/// </summary>
		private long _SysRowVersion; 
		/// <summary>
		/// Static, so every instance shares one value; ALL and the Row* methods all start with it,
		/// and FieldOfStudy_Search keeps its own copy from the same OTWB.B(417215) argument, so
		/// searches target the same value.
		/// </summary>
		private static string SysDataSP = OTWB.B(417215); 

		public string _ModelName 
		{ 
			get { return OTWB.B(417006); } 
		} 

		public string _TableName 
		{ 
			// Built on each get; the FK methods in other models read this through a throwaway
			// instance rather than a static member.
			get { return OTWB.B(417031); } 
		} 

		public string _SelectSQL 
		{ 
			get { return OTWB.B(417060); } 
		} 

#region Append_FieldOfStudy 

#endregion Append_FieldOfStudy 

        /// <summary>
        /// Starts from the withParents=false output and applies three replacements in sequence,
        /// each on the previous result; the last one deletes every OTWB.B(6461) piece, which
        /// ToStringUrlParameters appends after each present value.
        /// </summary>
        public override string ToString()  { 
            return ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), ""); 
		} 

        public string ToStringJson(bool withParents = true)  
        { 
            // Shares the first two replacements with ToString, but instead of deleting the
            // OTWB.B(6461) pieces it applies three further substitutions; reordering them can
            // change the output when one replacement produces text another one matches.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079)); 
        } 
        
		public string ToStringUrlParameters(bool withParents = false)  
		{ 
			// Each nullable column picks between a value segment (prefix, value, OTWB.B(6461)) and
			// a fixed missing-value segment. For example, EntryID 5 yields
			// OTWB.B(15084)+"5"+OTWB.B(6461). An empty FieldOfStudyName counts as missing, like
			// null. The int? and DateTime? values use the parameterless ToString, so CreatedOn
			// text follows the current culture.
			return OTWB.B(8419) +  
				((EntryID) >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) +  
				(string.IsNullOrEmpty(FieldOfStudyName) ? OTWB.B(417170) : OTWB.B(417127) + FieldOfStudyName + OTWB.B(6461)) +  
				(!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) +  
				(!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) +  
				(!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) +  
				(!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) +  
				OTWB.B(16108) + IsDeleted.ToString() +  
				OTWB.B(16137) + SysRowVersion.ToString() +  
             OTWB.B(24877) ; 
		} 
        
		public string ToStringUrl()  { 
            // Strips three pieces from the base output; because Replace removes every occurrence,
            // those pieces inside a value such as FieldOfStudyName are removed too.
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), ""); 
		} 

#region Append_FieldOfStudy_F_FKS 

#region NoncorporateQualification_FieldOfStudy 

		/// <summary>
		/// Returns the related NoncorporateQualification rows as a list. The query text is
		/// assembled in a fixed order: a header with session values, an empty search, page 1 and
		/// ALL_NoncorporateQualification; then the related class's SearchFieldJoin, ColumnList,
		/// table name and SearchFieldWhere; an optional filter; and a closing segment.
		/// </summary>
		public virtual async Task<ICollection<NoncorporateQualification>> NoncorporateQualificationFieldOfStudyFKs(string sqlFilter = "") 
		{ 
			var queryParams = new DynamicParameters(); 

			var sb = new StringBuilder(); 
			// The page number is written as a constant 1, formatted invariantly.
			sb.Append(OTWB.B(4178) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1516)) + OTWB.B(4856) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1516)) + OTWB.B(4892) + Utils.valNull("") + OTWB.B(4913) + 1.ToString(CultureInfo.InvariantCulture) + OTWB.B(4939) + ALL_NoncorporateQualification + OTWB.B(4961)); 
			sb.Append(OTWB.B(4995)); 
			sb.Append(NoncorporateQualification.SearchFieldJoin); 
			sb.Append(OTWB.B(5026)); 
			sb.Append(OTWB.B(5032)); 
			sb.Append(NoncorporateQualification.ColumnList); 
			sb.Append(OTWB.B(5041)); 
			sb.Append(new NoncorporateQualification()._TableName); 
			sb.Append(OTWB.B(5117)); 
			sb.Append(NoncorporateQualification.SearchFieldWhere); 
			sb.Append(OTWB.B(2114)); 
			// This closing piece, OTWB.B(5039), is the only place where this method's text differs
			// from the same position in QualificationFieldOfStudyFKs.
			sb.Append(OTWB.B(5039)); 

			// The filter is appended after OTWB.B(300) only when it is neither null nor empty, so
			// the default "" leaves the query unchanged.
			if (!string.IsNullOrEmpty(sqlFilter)) 
			{ 
				sb.Append(OTWB.B(300) + sqlFilter); 
			} 


			// ALL_NoncorporateQualification is a plain property that is null unless a caller sets
			// it. C# concatenation turns null into empty text here and in the header.
			sb.Append(OTWB.B(2919) + ALL_NoncorporateQualification + OTWB.B(5058)); 
			 
			// A new connection is opened on every call and disposed by the using block. ToList
			// materializes the rows into the ICollection the signature promises before disposal.
			using (var conn = new SqlConnection(Utils.GetDataSource())) 
			{ 
				await conn.OpenAsync(); 
				return (await conn.QueryAsync<NoncorporateQualification>(sb.ToString(), queryParams)).ToList(); 
			}; 
		} 

#endregion NoncorporateQualification_FieldOfStudy 

#region Qualification_FieldOfStudy 

		/// <summary>
		/// Follows the same steps as NoncorporateQualificationFieldOfStudyFKs, but uses
		/// Qualification's static members and ALL_Qualification.
		/// </summary>
		public virtual async Task<ICollection<Qualification>> QualificationFieldOfStudyFKs(string sqlFilter = "") 
		{ 
			var queryParams = new DynamicParameters(); 

			var sb = new StringBuilder(); 
			sb.Append(OTWB.B(4178) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1516)) + OTWB.B(4856) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1516)) + OTWB.B(4892) + Utils.valNull("") + OTWB.B(4913) + 1.ToString(CultureInfo.InvariantCulture) + OTWB.B(4939) + ALL_Qualification + OTWB.B(4961)); 
			sb.Append(OTWB.B(4995)); 
			sb.Append(Qualification.SearchFieldJoin); 
			sb.Append(OTWB.B(5026)); 
			sb.Append(OTWB.B(5032)); 
			sb.Append(Qualification.ColumnList); 
			sb.Append(OTWB.B(5041)); 
			sb.Append(new Qualification()._TableName); 
			sb.Append(OTWB.B(5117)); 
			sb.Append(Qualification.SearchFieldWhere); 
			sb.Append(OTWB.B(2114)); 
			// OTWB.B(5096) is the only piece that differs from the sibling method's sequence.
			sb.Append(OTWB.B(5096)); 

			if (!string.IsNullOrEmpty(sqlFilter)) 
			{ 
				sb.Append(OTWB.B(300) + sqlFilter); 
			} 

			sb.Append(OTWB.B(2919) + ALL_Qualification + OTWB.B(5058)); 
			 
			using (var conn = new SqlConnection(Utils.GetDataSource())) 
			{ 
				await conn.OpenAsync(); 
				return (await conn.QueryAsync<Qualification>(sb.ToString(), queryParams)).ToList(); 
			}; 
		} 

#endregion Qualification_FieldOfStudy 

#endregion Append_FieldOfStudy_F_FKS 

		/// <summary>
		/// Builds a paged listing command with defaults page 1 and size 25; ALL("x", 3, 10) ends
		/// with "3" and "10", formatted invariantly. No bounds are checked, so zero or negative
		/// values are passed through unchanged.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{ 
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); 
		} 
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share the same prefix and differ only in the
		/// piece before the id: 16506, 16535, 16562 or 16597. The id is formatted invariantly, so
		/// -3 becomes "-3".
		/// </summary>
		public static string RowFirst(int id, string search = "") 
		{ 
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); 
		} 

		public static string RowLast(int id, string search = "") 
        { 
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); 
        } 

        public static string RowPrevious(int id, string search = "") 
        { 
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); 
		} 

		public static string RowNext(int id, string search = "") 
        { 
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); 
		} 
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string FieldOfStudyName { get { return _FieldOfStudyName; } set { _FieldOfStudyName = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// Neither this property nor ALL_Qualification is filled by this class; each FK method
		/// writes its property into the query twice.
		/// </summary>
		public string ALL_NoncorporateQualification { get; set; }
		public string ALL_Qualification { get; set; }
	} 
	 
	public partial class FieldOfStudy_Search  
	{ 
		private int? _EntryID_1; 
		private string _SearchText; 
		private int? _EntryID_2; 
		private string _FieldOfStudyName_1; 
		private string SysDataSP = OTWB.B(417215); 

		/// <summary>
		/// All filters start null, so Search on a new instance returns only the prefix with the
		/// session values.
		/// </summary>
		public FieldOfStudy_Search() { } 

		/// <summary>
		/// Each filter is appended only when set: the IDs when HasValue is true, and the name when
		/// it is not null, so an empty name still adds its segment. For example, EntryID_1 = 3
		/// alone adds OTWB.B(16669) followed by valNull("3", true). The IDs pass true to valNull
		/// and the name passes false.
		/// </summary>
		public string Search()  
		{ 
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +  
				(!EntryID_1.HasValue ? "" : OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +  
				(!EntryID_2.HasValue ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +  
				(FieldOfStudyName_1 == null ? "" : OTWB.B(417252) + ErpWeb.Services.MyCode.Utils.valNull(FieldOfStudyName_1, false)); 
		} 
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string FieldOfStudyName_1 { get { return _FieldOfStudyName_1; } set { _FieldOfStudyName_1 = value; } }
	} 
} 
#endregion Auto Generated 
