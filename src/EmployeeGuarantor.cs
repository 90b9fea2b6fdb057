/*
 * Maps rows of dbo.tbEmployeeGuarantor to objects; each row refers to one tbEmployee row and to a
 * tbNoncorporate row through Guarantor, plus a second one through VerifiedBy when that is set. The
 * parent objects are fetched lazily through DTO on first access and cached in private fields.
 * ToStringUrlParameters reads them when withParents is true, so serializing with parents can start
 * up to three lookups. ToString, ToStringJson and ToStringUrl post-process that string. The static
 * query builders select from the row source named in the static SysDataSP, so SysDataSP must be
 * set first.
 */
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Net.Http;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using System.Globalization;
namespace ErpWeb.Services.Models {
	[Table( "tbEmployeeGuarantor",Schema ="dbo")]
	public partial class EmployeeGuarantor {

		#region Table and Property Definition: -------------------
		//----------------------------------------------------------------------
		//
		// Table and Property Definition
		//
		//----------------------------------------------------------------------

		Employee mEmployeeEmployeeFK;
		/// <summary>
		/// Cache for NoncorporateGuarantor, which works like mEmployeeEmployeeFK does for
		/// EmployeeEmployeeFK. It is filled on the first lookup that finds a row and is not reset
		/// when Guarantor changes, so it keeps returning the earlier row. A lookup that finds
		/// nothing stores null, so the next access looks again.
		/// </summary>
		Noncorporate mNoncorporateGuarantor;
		/// <summary>
		/// Cache for NoncorporateVerifiedBy, under the same rules.
		/// </summary>
		Noncorporate mNoncorporateVerifiedBy;


		//---------------------
		
		public string _ModelName { get { return "EmployeeGuarantor"; }  }
		public string _TableName { get { return "tbEmployeeGuarantor"; } }
		public string _SelectSQL { get { return @"Select * from tbEmployeeGuarantor";
			} 
		}

		//---------------------
		public override string ToString() {
			// Joins the non-parent URL form with commas and removes every =, as in
			// EntryID7,EmployeeFK3,Guarantor12,VerifiedOn,...
			return ToStringUrlParameters(false).Replace("&","~").Replace("?","").Replace("=", "").Replace("~",",");
		}

		//---------------------
		public string ToStringJson(bool withParents=true) {
			// Defaults to withParents true, so each set foreign key is replaced by the parent's
			// own serialized text and may start its lookup. The replacements then turn ) and '
			// into double quotes and "> into '>.
			return (this.ToStringUrlParameters(withParents).Replace("&","~").Replace("?","").Replace("=", "").Replace("~",",")).Replace("(", "~").Replace(")", "\"").Replace("'", "\"").Replace("~","(").Replace("\">","'>");
		}

		//---------------------
		public string ToStringUrlParameters(bool withParents=false) {
			// A foreign key below 1, or a null VerifiedBy, drops its key entirely. With
			// withParents false, EmployeeFK 3 and Guarantor 12 give EmployeeFK=3&Guarantor=12&.
			// With withParents true, these become EmployeeEmployeeFK= and NoncorporateGuarantor=,
			// each followed by the parent's own ToStringUrlParameters text. SysRef comes last: an
			// empty SysRef leaves a bare SysRef= at the end, and a set one is followed by &.
			return "?"+
("EntryID=" + (EntryID<1? "" : EntryID.ToString())+"&")+
(EmployeeFK<1? "" : (withParents? "EmployeeEmployeeFK="+EmployeeEmployeeFK.ToStringUrlParameters(withParents)+"&" : "EmployeeFK=" + EmployeeFK.ToString() +"&"))+
(Guarantor<1? "" : (withParents? "NoncorporateGuarantor="+NoncorporateGuarantor.ToStringUrlParameters(withParents)+"&" : "Guarantor=" + Guarantor.ToString() +"&"))+
(VerifiedBy==null? "" : (withParents? "NoncorporateVerifiedBy="+NoncorporateVerifiedBy.ToStringUrlParameters(withParents)+"&" : "VerifiedBy=" + VerifiedBy.ToString() +"&"))+
("VerifiedOn=" + (VerifiedOn==null? "" : VerifiedOn.ToString())+"&")+
("CreatedBy=" + (CreatedBy==null? "" : CreatedBy.ToString())+"&")+
("CreatedOn=" + (CreatedOn==null? "" : CreatedOn.ToString())+"&")+
("UpdatedBy=" + (UpdatedBy==null? "" : UpdatedBy.ToString())+"&")+
("UpdatedOn=" + (UpdatedOn==null? "" : UpdatedOn.ToString())+"&")+
"IsDeleted=" + IsDeleted.ToString() +"&"+
"SysRowVersion=" + SysRowVersion.ToString() +"&"+
("SysRef=" + (string.IsNullOrEmpty(SysRef)? "" : SysRef+"&"))+
"";
		}

		//---------------------
		public string ToStringUrl() {
			// Removes only ? and &, giving EntryID=7EmployeeFK=3Guarantor=12... with no
			// separators.
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
		}

		//----------------------------------------------------------------------
		//
		// Methods
		//
		//----------------------------------------------------------------------

		#endregion Table and Property Definition: -------------------
		//<<<<<----  Relationship  --->>>>>

		//<----  Friends  ---->

		//[]  EmployeeFK is required.
		#region Reference Methods: -------------------
		//  <<<<<<-------------------- References -------------------->>>>>>>>>>>

		[ForeignKey("EmployeeFK")]
		[InverseProperty("EmployeeGuarantorEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK { get { return EmployeeFK<1? null : (mEmployeeEmployeeFK!=null? mEmployeeEmployeeFK : mEmployeeEmployeeFK=DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID="+EmployeeFK.ToString() ).FirstOrDefault()); } }

		/// <summary>
		/// Returns null when Guarantor is below 1. Otherwise it returns the cached row, or passes a
		/// SELECT on tbNoncorporate by EntryID to DTO.Noncorporate_X and keeps the first item or
		/// null. EmployeeEmployeeFK follows the same steps against tbEmployee, using EmployeeFK.
		/// </summary>
		[ForeignKey("Guarantor")]
		[InverseProperty("EmployeeGuarantorGuarantors")]
		public virtual Noncorporate NoncorporateGuarantor { get { return Guarantor<1? null : (mNoncorporateGuarantor!=null? mNoncorporateGuarantor : mNoncorporateGuarantor=DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID="+Guarantor.ToString() ).FirstOrDefault()); } }

		/// <summary>
		/// Only a null VerifiedBy skips the lookup; unlike Guarantor, a VerifiedBy of 0 still asks
		/// for EntryID=0.
		/// </summary>
		[ForeignKey("VerifiedBy")]
		[InverseProperty("EmployeeGuarantorVerifiedBys")]
		public virtual Noncorporate NoncorporateVerifiedBy { get { return VerifiedBy==null? null : (mNoncorporateVerifiedBy!=null? mNoncorporateVerifiedBy : mNoncorporateVerifiedBy=DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID="+VerifiedBy.ToString() ).FirstOrDefault()); } }

		#endregion Reference Methods: -------------------

		//####################################################################################
		//####################################################################################
		//####################################################################################
		#region Link Tables: -------------------
		//  <<<<<<-------------------- Link Tables -------------------->>>>>>>>>>>
		public virtual async Task<ICollection<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachmentEmployeeGuarantorFKs(string sqlFilter="")
		{
			return new List<EmployeeGuarantorAttachment>();
		}

		#endregion Link Tables: -------------------
		//####################################################################################
		//####################################################################################
		//####################################################################################

		#region Main Queries: -------------------

		#region  class Queries:-------------------
		public static string ALL (string search="", int pageNo=1, int pageSize=25) {
            // Lists the newest SysRowVersion first, because OFFSET needs an ORDER BY. pageNo
            // counts from 1, so pageNo 2 with pageSize 25 gives OFFSET 25 ROWS FETCH NEXT 25 ROWS
            // ONLY.
            return "Select *" +
                " from " + SysDataSP + "(" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            (MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ")" +
                " Where 1=1 " + (MyCode.Utils.valNull(search)) + " Order by SysRowVersion desc"
                + " OFFSET " + ((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture) + 
                " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY";
		}
//-------------------------
public static string RowFirst (int id, string search="") {
             // The four Row methods differ only in how they compare EntryID with id. There is no
             // ORDER BY or limit, so the caller orders the rows and picks one.
             return "Select *" +
                " from " + SysDataSP + "(" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            (MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ")" +
                " Where 1=1 " + (MyCode.Utils.valNull(search)) +
                " AND EntryID >=" + id.ToString(CultureInfo.InvariantCulture);
		}
//-------------------------
public static string RowLast (int id, string search="") {
			return "Select *" +
                " from " + SysDataSP + "(" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            (MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ")" +
                " Where 1=1 " + (MyCode.Utils.valNull(search)) +
                " AND EntryID <=" + id.ToString(CultureInfo.InvariantCulture);
		}
//-------------------------
public static string RowPrevious (int id, string search="") {
			return "Select *" +
                " from " + SysDataSP + "(" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            (MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ")" +
                " Where 1=1 " + (MyCode.Utils.valNull(search)) +
                " AND EntryID < " + id.ToString(CultureInfo.InvariantCulture);
			}
//-------------------------
public static string RowNext (int id, string search="") {
			return "Select *" +
                " from " + SysDataSP + "(" + (MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            (MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))) +
                ")" +
                " Where 1=1 " + (MyCode.Utils.valNull(search)) +
                " AND EntryID>" + id.ToString(CultureInfo.InvariantCulture);
			}
#endregion  class Queries:-------------------

		#endregion Main Queries: -------------------

		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value below 1 counts as unset, both in the URL text and in EmployeeEmployeeFK.
		/// </summary>
		public int EmployeeFK { get; set; }
		public int EntryID { get; set; }
		public int Guarantor { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// It is static, so one value serves every instance and every call to the query builders.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int? VerifiedBy { get; set; }
		public DateTime? VerifiedOn { get; set; }
	} //end of root class

}
