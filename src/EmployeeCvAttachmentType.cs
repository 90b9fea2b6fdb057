/*
 * Maps rows of dbo.tbEmployeeCvAttachmentType to objects and turns a row into text or builds SQL
 * to fetch rows. ToStringUrlParameters is the base serializer: it writes every column as key=value
 * pairs joined by &. ToString, ToStringJson and ToStringUrl only post-process that string with
 * character replacements. The static query builders all select from the row source named in the
 * static SysDataSP, called with the session's user entry id and session id, so SysDataSP has to be
 * assigned before any of them is called.
 */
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
	[Table( "tbEmployeeCvAttachmentType",Schema ="dbo")]
	public partial class EmployeeCvAttachmentType {

		#region Table and Property Definition: -------------------
		//----------------------------------------------------------------------
		//
		// Table and Property Definition
		//
		//----------------------------------------------------------------------

		//---------------------
		
		public string _ModelName { get { return "EmployeeCvAttachmentType"; }  }
		public string _TableName { get { return "tbEmployeeCvAttachmentType"; } }
		public string _SelectSQL { get { return @"Select * from tbEmployeeCvAttachmentType";
			} 
		}

		//---------------------
		public override string ToString() {
			// Turns the URL form into a comma list with every = removed, so each key runs into its
			// value. EntryID 5 and name CV give
			// EntryID5,EmployeeCvAttachmentTypeNameCV,IsRequiredTrue,...
			return ToStringUrlParameters(false).Replace("&","~").Replace("?","").Replace("=", "").Replace("~",",");
		}

		//---------------------
		public string ToStringJson(bool withParents=true) {
			// Starts from the same comma list, then turns ) and ' into double quotes and turns ">
			// back into '>. Parentheses end up unchanged: ( goes to ~ and back, and no other ~ can
			// be caught up in this because every ~ was already turned into a comma. withParents is
			// passed on, but this class writes no parent entries.
			return (this.ToStringUrlParameters(withParents).Replace("&","~").Replace("?","").Replace("=", "").Replace("~",",")).Replace("(", "~").Replace(")", "\"").Replace("'", "\"").Replace("~","(").Replace("\">","'>");
		}

		//---------------------
		public string ToStringUrlParameters(bool withParents=false) {
			// Writes every column in a fixed order and always keeps the key. An EntryID below 1,
			// an empty name or a null value leaves the value blank, bools print as True or False,
			// and dates use the current culture's format. A default row gives
			// ?EntryID=&EmployeeCvAttachmentTypeName=&IsRequired=False&CreatedBy=&...&IsDeleted=False&SysRowVersion=0,
			// with no trailing &.
			return "?"+
("EntryID=" + (EntryID<1? "" : EntryID.ToString())+"&")+
("EmployeeCvAttachmentTypeName=" + (string.IsNullOrEmpty(EmployeeCvAttachmentTypeName)? "" : EmployeeCvAttachmentTypeName)+"&")+
"IsRequired=" + IsRequired.ToString() +"&"+
("CreatedBy=" + (CreatedBy==null? "" : CreatedBy.ToString())+"&")+
("CreatedOn=" + (CreatedOn==null? "" : CreatedOn.ToString())+"&")+
("UpdatedBy=" + (UpdatedBy==null? "" : UpdatedBy.ToString())+"&")+
("UpdatedOn=" + (UpdatedOn==null? "" : UpdatedOn.ToString())+"&")+
"IsDeleted=" + IsDeleted.ToString() +"&"+
"SysRowVersion=" + SysRowVersion.ToString() +"";
		}

		//---------------------
		public string ToStringUrl() {
			// Drops ? and & but keeps =, so the pairs run together, as in
			// EntryID=5EmployeeCvAttachmentTypeName=CVIsRequired=True...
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

		#region Reference Methods: -------------------
		//  <<<<<<-------------------- References -------------------->>>>>>>>>>>

		#endregion Reference Methods: -------------------

		//####################################################################################
		//####################################################################################
		//####################################################################################
		#region Link Tables: -------------------
		//  <<<<<<-------------------- Link Tables -------------------->>>>>>>>>>>
		public virtual async Task<ICollection<EmployeeCvAttachment>> EmployeeCvAttachmentAttachmentTypes(string sqlFilter="")
		{
			return new List<EmployeeCvAttachment>();
		}

		#endregion Link Tables: -------------------
		//####################################################################################
		//####################################################################################
		//####################################################################################

		#region Main Queries: -------------------

		#region  class Queries:-------------------
		public static string ALL (string search="", int pageNo=1, int pageSize=25) {
            // Pages through rows with the newest SysRowVersion first; SQL Server only accepts
            // OFFSET after an ORDER BY. pageNo counts from 1, so pageNo 3 with pageSize 25 skips
            // (3-1)*25 = 50 rows and fetches the next 25. Where 1=1 keeps the clause valid
            // whatever the search fragment adds.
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
             // RowFirst, RowLast, RowPrevious and RowNext differ only in how they compare EntryID
             // with id (>=, <=, <, >). None adds ORDER BY or a row limit, so the caller decides
             // which returned row counts as first, last, previous or next. An id of 10 here
             // appends AND EntryID >=10.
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
		public string EmployeeCvAttachmentTypeName { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public static string SysDataSP { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	} //end of root class

}
