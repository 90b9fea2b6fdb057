/*
 * Holds one appraisal-period row and turns it into text in several forms. All of them start from
 * ToStringUrlParameters: ToString, ToStringJson and ToStringUrl each take that one concatenated
 * string and apply fixed substring replacements to it. The static ALL and Row* methods build
 * command strings from the shared static SysDataSP, the current user and session values, an
 * optional search text, and either paging numbers or a row id. StudentAssessmentPeriodFKs fetches,
 * through DTO, the assessments that point at this period by its EntryID. Because SysDataSP is
 * static, setting it changes every command this class builds afterwards.
 */
using System;
using Strings = global::A.OTWB;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace ErpWeb.Services.Models
{
	[Table("tbStudentAppraisalPeriod", Schema = "dbo")]
	public partial class StudentAppraisalPeriod
	{
		public String _ModelName
		{
			get{ return Strings.B(1228694);}
		}
		public String _TableName
		{
			get{ return Strings.B(1228739);}
		}
		public String _SelectSQL
		{
			get{ return Strings.B(1228788);}
		}
		/// <summary>
		/// Starting value of the command prefix. One static copy serves every instance and every
		/// static builder below.
		/// </summary>
		static String _SysDataSP = Strings.B(1229051);

		public StudentAppraisalPeriod()
		{
			
		}
		public override String ToString()
		{
			// Uses the parameter form with withParents false, then makes three replacements. The
			// last one deletes every occurrence of the separator that ToStringUrlParameters writes
			// after each present value.
			return ToStringUrlParameters().Replace(Strings.B(10112),Strings.B(4394))
				.Replace(Strings.B(15062),Strings.B(8419)).Replace(Strings.B(6461),"");			
		}
		
		public String ToStringJson(bool withParents=true)
		{
			// withParents defaults to true here, but this class's ToStringUrlParameters never
			// reads the flag, so it has no effect on the output. The five replacements run in
			// order, so a later one can act on text that an earlier one produced.
			return ToStringUrlParameters(withParents).Replace(Strings.B(10112),Strings.B(4394))
				.Replace(Strings.B(15062),Strings.B(8419)).Replace(Strings.B(3788),Strings.B(11900))
				.Replace(Strings.B(15067),Strings.B(3604)).Replace(Strings.B(15074),Strings.B(15079));
		}
		
		public String ToStringUrlParameters(bool withParents=false)
		{
			// Each optional column adds one of two fixed strings. If the value is missing it adds
			// a placeholder; otherwise it adds a prefix, the value and the separator. EntryID
			// counts as missing below 1, so a new row with EntryID 0 gets the placeholder, and an
			// empty AppraisalPeriodName is treated like null. IsDeleted and SysRowVersion are
			// always written. The dates and ints use plain ToString, so their text follows the
			// current culture.
			return (
			Strings.B(8419) + (EntryID<1?Strings.B(15109):Strings.B(15084) + EntryID.ToString() + Strings.B(6461)) 
+			(String.IsNullOrEmpty(AppraisalPeriodName)?Strings.B(1228924):Strings.B(1228875)+ AppraisalPeriodName + Strings.B(6461))
 +			(!AppraisalDate.HasValue ?Strings.B(1229012):Strings.B(1228975)+ AppraisalDate.ToString() + Strings.B(6461))
 +			(!CreatedBy.HasValue ?Strings.B(15897):Strings.B(15868)+ CreatedBy.ToString() + Strings.B(6461))
 +			(!CreatedOn.HasValue? Strings.B(15957):Strings.B(15928)+ CreatedOn.ToString() + Strings.B(6461))
 +			(!UpdatedBy.HasValue ?Strings.B(16017):Strings.B(15988)+ UpdatedBy.ToString() + Strings.B(6461))
 +			(!UpdatedOn.HasValue ? Strings.B(16077):Strings.B(16048)+ UpdatedOn.ToString() + Strings.B(6461))
 
+Strings.B(16108) + IsDeleted.ToString() +
Strings.B(16137) + SysRowVersion.ToString() +
Strings.B(24877));
		}
		
		
		
		public String ToStringUrl()
		{
			// Starts from the default parameter form and deletes every occurrence of three fixed
			// substrings, including the per-value separator.
			return ToStringUrlParameters()
				.Replace(Strings.B(8419),"")
				.Replace(Strings.B(16224),"")
				.Replace(Strings.B(6461),"");			
		}


		/// <summary>
		/// The filter is a fixed prefix, then this row's EntryID, then sqlFilter appended
		/// unchanged. Any extra filter text must therefore be written to follow directly after the
		/// id. EntryID is not checked before the call.
		/// </summary>
		public virtual async Task<ICollection<StudentAssessment>> StudentAssessmentPeriodFKs(String sqlFilter="")
		{
			return await DTO.StudentAssessment(Strings.B(16155) + EntryID.ToString() + sqlFilter);
		}

		/// <summary>
		/// Only this class can read it. A set replaces the prefix for all instances at once,
		/// because the backing field is static.
		/// </summary>
		static public String SysDataSP
		{
			private get{return _SysDataSP;}
			 set
			{
				_SysDataSP=value;
			}
		}
		/// <summary>
		/// Concatenates a fixed lead string, SysDataSP, the session's user id and session id,
		/// search passed through Utils.valNull, then the page number and size. Paging uses the
		/// invariant culture, so pageNo 1 and pageSize 25 always render as 1 and 25 whatever the
		/// server culture is.
		/// </summary>
		static public String ALL(String search="",int pageNo=1 ,int pageSize = 25)
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16452) + 
			pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + Strings.B(16477) +
			 pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same leading part as ALL, but it ends with a navigation marker and the id in place of
		/// the paging values. RowFirst, RowLast, RowPrevious and RowNext differ only in that marker
		/// string.
		/// </summary>
		static public String RowFirst(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16506) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public String RowLast(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16535) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public String RowPrevious(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16562) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The id is formatted with the invariant culture, as in the other builders, so the digits
		/// never pick up culture-specific formatting.
		/// </summary>
		static public String RowNext(int id,String search="")
		{
			return Strings.B(5722) + SysDataSP + Strings.B(16373) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,Strings.B(1525)) + Strings.B(16392) +
			ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,Strings.B(1525)) + Strings.B(16427) +
			ErpWeb.Services.MyCode.Utils.valNull(search) + Strings.B(16597) +
			id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime? AppraisalDate { get; set; }
		public string AppraisalPeriodName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Values below 1 are read as "no row yet" by ToStringUrlParameters and are written as a
		/// placeholder instead of a number.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
