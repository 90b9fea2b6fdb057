/*
 * Maps the dbo.tbFilingRole table to a class and turns its values into text. ToStringUrlParameters
 * builds the base string, and ToString, ToStringJson and ToStringUrl post-process it with Replace
 * chains. The static ALL and Row* methods build command text from SysDataSP, the Utils session
 * values and a search string. TaxFilingPartiesFilingRoleFKs assembles a query from
 * TaxFilingParties' static members and runs it via Dapper. FilingRole_Search adds only the filters
 * that are set.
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
		
	// tbFilingRole
	[Table("tbFilingRole", Schema = "dbo")] 
	public partial class FilingRole 
	{ 
		/// <summary>
		/// A value below 1 makes ToStringUrlParameters emit the fixed OTWB.B(15109) segment instead
		/// of the number.
		/// </summary>
		private int _EntryID; 
		private string _FilingRoleName; 
		private int? _CreatedBy; 
		private DateTime? _CreatedOn; 
		private int? _UpdatedBy; 
		private DateTime? _UpdatedOn; 
		private bool _IsDeleted; 
		private long _SysRowVersion; 
		/// <summary>
		/// Static and shared by all instances; FilingRole_Search builds its own instance field from
		/// the same OTWB.B(417490) argument.
		/// </summary>
		private static string SysDataSP = OTWB.B(417490); 

		public string _ModelName 
		{ 
			get { return OTWB.B(417301); } 
		} 

		public string _TableName 
		{ 
			get { return OTWB.B(417322); } 
		} 

		public string _SelectSQL 
		{ 
			get { return OTWB.B(417347); } 
		} 

#region Append_FilingRole 

#endregion Append_FilingRole 

        public override string ToString()  { 
            // Replacements run in sequence on the previous result; the final one removes every
            // OTWB.B(6461) separator that ToStringUrlParameters wrote after each value.
            return ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), ""); 
		} 

        public string ToStringJson(bool withParents = true)  
        { 
            // Keeps the OTWB.B(6461) pieces that ToString deletes and applies three other
            // substitutions instead.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079)); 
        } 
        
		public string ToStringUrlParameters(bool withParents = false)  
		{ 
			// Uses the same segment scheme as FieldOfStudy; only the FilingRoleName pieces differ.
			// An empty name is treated like null. The DateTime? values format with the current
			// culture.
			return OTWB.B(8419) +  
				((EntryID) >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) +  
				(string.IsNullOrEmpty(FilingRoleName) ? OTWB.B(417449) : OTWB.B(417410) + FilingRoleName + OTWB.B(6461)) +  
				(!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) +  
				(!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) +  
				(!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) +  
				(!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) +  
				OTWB.B(16108) + IsDeleted.ToString() +  
				OTWB.B(16137) + SysRowVersion.ToString() +  
             OTWB.B(24877) ; 
		} 
        
		public string ToStringUrl()  { 
            // Replace strips every occurrence of the three pieces, including any inside
            // FilingRoleName.
            return ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), ""); 
		} 

#region Append_FilingRole_F_FKS 

#region TaxFilingParties_FilingRole 

		/// <summary>
		/// Builds the TaxFilingParties query in a fixed order: a header with session values, an
		/// empty search, page 1 and ALL_TaxFilingParties; then the join, columns, table name and
		/// where text; an optional filter; and a closing segment. It runs the query on a fresh
		/// connection per call.
		/// </summary>
		public virtual async Task<ICollection<TaxFilingParties>> TaxFilingPartiesFilingRoleFKs(string sqlFilter = "") 
		{ 
			var queryParams = new DynamicParameters(); 

			var sb = new StringBuilder(); 
			sb.Append(OTWB.B(4178) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1516)) + OTWB.B(4856) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1516)) + OTWB.B(4892) + Utils.valNull("") + OTWB.B(4913) + 1.ToString(CultureInfo.InvariantCulture) + OTWB.B(4939) + ALL_TaxFilingParties + OTWB.B(4961)); 
			sb.Append(OTWB.B(4995)); 
			sb.Append(TaxFilingParties.SearchFieldJoin); 
			sb.Append(OTWB.B(5026)); 
			sb.Append(OTWB.B(5032)); 
			sb.Append(TaxFilingParties.ColumnList); 
			sb.Append(OTWB.B(5041)); 
			// A new TaxFilingParties instance is created only to read its _TableName.
			sb.Append(new TaxFilingParties()._TableName); 
			sb.Append(OTWB.B(5117)); 
			sb.Append(TaxFilingParties.SearchFieldWhere); 
			sb.Append(OTWB.B(2114)); 
			sb.Append(OTWB.B(5039)); 

			// A null or empty filter adds nothing; any other text follows OTWB.B(300) verbatim.
			if (!string.IsNullOrEmpty(sqlFilter)) 
			{ 
				sb.Append(OTWB.B(300) + sqlFilter); 
			} 


			// A null ALL_TaxFilingParties adds empty text, because C# concatenation treats null as
			// empty.
			sb.Append(OTWB.B(2919) + ALL_TaxFilingParties + OTWB.B(5058)); 
			 
			using (var conn = new SqlConnection(Utils.GetDataSource())) 
			{ 
				await conn.OpenAsync(); 
				// ToList materializes the rows into the ICollection the signature returns before
				// the using block disposes the connection.
				return (await conn.QueryAsync<TaxFilingParties>(sb.ToString(), queryParams)).ToList(); 
			}; 
		} 

#endregion TaxFilingParties_FilingRole 

#endregion Append_FilingRole_F_FKS 

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{ 
			// Defaults to page 1 and size 25. The numbers are formatted invariantly, and no range
			// check is applied.
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); 
		} 
		public static string RowFirst(int id, string search = "") 
		{ 
			// The four Row* builders differ only in the piece placed before the invariantly
			// formatted id.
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
		public string FilingRoleName { get { return _FilingRoleName; } set { _FilingRoleName = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// Not assigned by this class; TaxFilingPartiesFilingRoleFKs inserts it into the query
		/// twice.
		/// </summary>
		public string ALL_TaxFilingParties { get; set; }
	} 
	 
	public partial class FilingRole_Search  
	{ 
		private int? _EntryID_1; 
		private string _SearchText; 
		private int? _EntryID_2; 
		private string _FilingRoleName_1; 
		private string SysDataSP = OTWB.B(417490); 

		public FilingRole_Search() { } 

		public string Search()  
		{ 
			// Appends each filter only when set; a FilingRoleName_1 of "" still counts as set
			// because only null is tested. The IDs call valNull with true and the name with false.
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +  
				(!EntryID_1.HasValue ? "" : OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +  
				(!EntryID_2.HasValue ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +  
				(FilingRoleName_1 == null ? "" : OTWB.B(417523) + ErpWeb.Services.MyCode.Utils.valNull(FilingRoleName_1, false)); 
		} 
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string FilingRoleName_1 { get { return _FilingRoleName_1; } set { _FilingRoleName_1 = value; } }
	} 
} 
#endregion Auto Generated 
