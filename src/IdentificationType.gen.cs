using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[Table("tbIdentificationType", Schema = "dbo")]
	public partial class IdentificationType
	{
		#region fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _IdentificationTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _IssueCountryFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _IssuerFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _SysRef;

		#endregion

		#region parents

		/// <summary>
		///Parent of this IdentificationType
		/// </summary>
		private AddressCountry _AddressCountryIssueCountryFK;
		#if REPEAT // built in Identification_Type.cs
		[ForeignKey("IssueCountryFK")]
		[InverseProperty("IdentificationTypeIssueCountryFKs")]
		public virtual AddressCountry AddressCountryIssueCountryFK
		{
			get 
			{ 
				return IssueCountryFK.HasValue ? 
				_AddressCountryIssueCountryFK ??
				(_AddressCountryIssueCountryFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID=" + IssueCountryFK.ToString()).FirstOrDefault()) : null;
			}
		}
		#endif
		/// <summary>
		///Parent of this IdentificationType
		/// </summary>
		private Customer _CustomerIssuerFK;
		#if REPEAT // built in Identification_Type.cs
		[ForeignKey("IssuerFK")]
		[InverseProperty("IdentificationTypeIssuerFKs")]
		public virtual Customer CustomerIssuerFK
		{
			get 
			{ 
				return IssuerFK.HasValue ? 
				_CustomerIssuerFK ??
				(_CustomerIssuerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + IssuerFK.ToString()).FirstOrDefault()) : null;
			}
		}
		#endif
		#endregion

		#region Db

		private static string _Schema = "dbo";

		/// <summary>
		/// Gets model Name
		/// </summary>
		#if REPEAT // built in Identification_Type.cs
		public string _ModelName => nameof(IdentificationType);
		#endif


		/// <summary>
		/// Gets table name 
		/// </summary>
		#if REPEAT // built in Identification_Type.cs
		public string _TableName => "tbIdentificationType";
		#endif

		/// <summary>
		/// Gets the SELECT TOP 1000 SQL command for this table.
		/// </summary>
		#if REPEAT // built in Identification_Type.cs
		public string _SelectSQL => $@"SELECT TOP 1000 * FROM [{_Schema}].[{_TableName}]";
		#endif


		#endregion

		public override string ToString()
		{
			string s=this.ToStringUrlParameters();
			s = s.Replace(@"new IdentificationType_X(",@"IdentificationType_X.SQL(");
			s = s.Replace("&EntryID", "?EntryID");
			s = s.Replace("&","");

			return s;
		}

		/// <summary>
		/// Converts this object to a string that can be used to create this object using AJAX/ JSON.
		/// </summary>
		/// <returns>A string containing JSON code that can be used by HTTP AJAX calls to create this object on the server.</returns>
		public string ToStringJson(bool withParents = true)
		{
			string s = ToStringUrlParameters(withParents);

			s = s.Replace(@"new IdentificationType_X(",@"IdentificationType_X.SQL(");
			s=s.Replace("&EntryID","?EntryID");
			s=s.Replace("&","'");
			s=s.Replace("?","'");
			s=s.Replace("=","':'");

			return s;
		}
		
		/// <summary>
		/// Converts this object to a string that can be used to create this object using QueryString.
		/// </summary>
		/// <returns>A string containing URL Parameters that can be used by HTTP AJAX calls to create this object on the server.
		/// </returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return	$@"new IdentificationType_X("+
				(EntryID>=1 ? "&EntryID="+ EntryID.ToString()+"&" : "&EntryID=")+
				(string.IsNullOrEmpty(IdentificationTypeName) ? "&IdentificationTypeName=NULL&" : "&IdentificationTypeName=" + IdentificationTypeName + "&") +
				(CreatedBy==null?"&CreatedBy=NULL":"&CreatedBy="+CreatedBy.ToString()+"&")+
				(CreatedOn==null?"&CreatedOn=NULL":"&CreatedOn="+CreatedOn.ToString()+"&")+
				(UpdatedBy==null?"&UpdatedBy=NULL":"&UpdatedBy="+UpdatedBy.ToString()+"&")+
				(UpdatedOn==null?"&UpdatedOn=NULL":"&UpdatedOn="+UpdatedOn.ToString()+"&")+
				"&IsDeleted="+ IsDeleted+"&"+
				"&SysRowVersion="+ SysRowVersion+"&"+
				(IssueCountryFK==null?"":(withParents? $@"&IssueCountryFK=AddressCountry_X("+AddressCountryIssueCountryFK.ToStringUrlParameters(withParents)+"&" : "&IssueCountryFK="+IssueCountryFK.ToString()+"&"))+
				(IssuerFK==null?"":(withParents? $@"&IssuerFK=Customer_X("+CustomerIssuerFK.ToStringUrlParameters(withParents)+"&" : "&IssuerFK="+IssuerFK.ToString()+"&"))+
				(string.IsNullOrEmpty(SysRef) ? "SysRef=NULL" : "SysRef=" + SysRef+"&")+
				")";
		}
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("new IdentificationType_X(", "").Replace(")", "").Replace("&",""); 
		}
			
		#region Joins

		/// <summary>
		/// Gets the collection of CorporateIdentification  where IdentificationTypeFK equals this.EntryID.
		/// <para>Optionally it takes a string argument to add more command to the SQL query used to create the collection.
		/// </para>
		/// </summary>
		/// <param name="sqlFilter">
		///		Set to the string inside the WHERE part of a SQL query:
		///		For example: SELECT * FROM table WHERE "&lt;sqlFilter&gt;".
		///</param>
		#if REPEAT // built in Identification_Type.cs
		public virtual async Task<ICollection<CorporateIdentification>> CorporateIdentificationIdentificationTypeFKs(string sqlFilter="")
		{
			return null;
}
		#endif
		/// <summary>
		/// Gets the collection of CustomerIdentification  where IdentificationTypeFK equals this.EntryID.
		/// <para>Optionally it takes a string argument to add more command to the SQL query used to create the collection.
		/// </para>
		/// </summary>
		/// <param name="sqlFilter">
		///		Set to the string inside the WHERE part of a SQL query:
		///		For example: SELECT * FROM table WHERE "&lt;sqlFilter&gt;".
		///</param>
		#if REPEAT // built in Identification_Type.cs
		public virtual async Task<ICollection<CustomerIdentification>> CustomerIdentificationIdentificationTypeFKs(string sqlFilter="")
		{
			return null;
}
		#endif
		/// <summary>
		/// Gets the collection of NoncorporateIdentification  where IdentificationTypeFK equals this.EntryID.
		/// <para>Optionally it takes a string argument to add more command to the SQL query used to create the collection.
		/// </para>
		/// </summary>
		/// <param name="sqlFilter">
		///		Set to the string inside the WHERE part of a SQL query:
		///		For example: SELECT * FROM table WHERE "&lt;sqlFilter&gt;".
		///</param>
		#if REPEAT // built in Identification_Type.cs
		public virtual async Task<ICollection<NoncorporateIdentification>> NoncorporateIdentificationIdentificationTypeFKs(string sqlFilter="")
		{
			return null;
}
		#endif
		#endregion

		#region SP Calls
		/// <summary>
		/// Gets a command to call the stored procedure that returns a JSON response for many records
		/// </summary>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		/// <param name="pageNo">
		///		Page number return data for
		///</param>
		/// <param name="pageSize">
		///		 Page size. Value of 0 will return all records.
		///</param>
		public static string ALL(string search = "", int pageNo=1, int pageSize = 25 ) 
		{
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+", "+ 
			"@PageSize = "+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Gets command to call the stored procedure that returns a JSON response for the first record.
		/// </summary>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowFirst(int id, string search = "") 
		{
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 1, "+
			"@PageSize = 1";
		}
		/// <summary>
		/// Gets the SQL command to call the stored procedure that returns a JSON response for the last record.
		/// </summary>
		/// <param name="id">
		///		Row identifier
		///</param>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowLast(int id, string search = "") 
		{
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 0, "+
			"@PageSize = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Gets the SQL command to call the stored procedure that returns a JSON response for the previous record.
		/// </summary>
		/// <param name="id">
		///		Row identifier
		///</param>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowPrevious(int id, string search = "") 
		{
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 0, "+ 
			"@PageSize = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Gets the SQL command to call the stored procedure that returns a JSON response for the next record.
		/// </summary>
		/// <param name="id">
		///		Row identifier
		///</param>
		/// <param name="search">
		///		Search text. Allows for multiple column search using. i.e. "FirstName: John and LastName: Doe"
		///</param>
		public static string RowNext(int id, string search = "") 
		{
			return "EXEC "+ SysDataSP +
			" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
			"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+", "+
			"@Search = "+ Utils.valNull(search)+", "+
			"@PageNo = 0, "+ 
			"@PageSize = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);

		}
		#endregion
		public static string TableName { get; set; } = "tbIdentificationType";
	} // End Class
} // End Namespace
