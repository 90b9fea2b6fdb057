/*
 * Represents one vehicle registration row, turns it into query-string style text, and builds the
 * parameter strings sent to the registrations stored procedure. ToStringUrlParameters produces the
 * base text, and ToString, ToStringJson and ToStringUrl only post-process it. Each parent property
 * runs one SELECT on first read and keeps the row in a private field, so later reads reuse it. The
 * static builders share SysDataSP and add the current session's user and session ids.
 */
using System.Linq;
using Dapper;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbVehicleRegistration", Schema = "dbo")]
	public partial class VehicleRegistration
	{
		/// <summary>
		/// This is static, so setting it changes the procedure name for every later ALL and Row*
		/// call. Only this class can read it.
		/// </summary>
		public static string SysDataSP { private get; set; } = "dbo.sp_tbVehicleRegistrations_API";
		public string _ModelName { get => "VehicleRegistrations";  }
		public string _TableName { get => "tbVehicleRegistrations_API";  }
		public string _SelectSQL { get => $"SELECT * FROM dbo.vwtbVehicleRegistrations_API "; }

		/// <summary>
		/// These stay null until the matching property loads a row. Once a row is stored, it is
		/// returned without checking the key again, even if the key has changed since.
		/// </summary>
		private Vehicle _VehicleVehicleFK;
		private Corporate _CorporateRegisterCompanyFK;
		private Customer _CustomerRegisteredByOwner;
		private BillItem _BillItemBillItemFK;
		private BillDetails _BillDetailsBillDetailsFK;

		/// <summary>
		/// For example, "?EntryID=5&amp;Amount=2;" becomes "EntryID=5&amp;amp;Amount=2/". Only a
		/// "?" is removed; the parameter text stays otherwise intact.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("&", "&amp;").Replace(";", "/").Replace("?", "");
		}

		/// <summary>
		/// Defaults to embedding parents, and each parent is loaded from the database on demand.
		/// Nested parent strings keep their leading "?" because this method does not remove it.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace(";", "/").Replace("'", "&apos;").Replace("<", "&#60;").Replace(">", "&#62;");
		}

		/// <summary>
		/// Every pair ends with "&amp;", including the last one. Integer keys below 1 are left out,
		/// and BillDetailsFK is left out when it is null. EntryID below 1, an Amount of 0 and unset
		/// nullable values print "undefined", and an empty RegistrationNumber prints "???". With
		/// withParents, a key's number is replaced by that parent's own parameter string.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return $"?EntryID={ (EntryID< 1 ? "undefined" : EntryID.ToString()) }&" +
				(VehicleFK< 1 ? "" : $"VehicleFK={ (withParents ?  this.VehicleVehicleFK.ToStringUrlParameters(withParents) : VehicleFK.ToString()) }&") +
				$"RegistrationDate={ RegistrationDate }&" +
				$"ExpirationDate={ (ExpirationDate is null ? "undefined" : ExpirationDate.ToString()) }&" +
				(RegisterCompanyFK< 1 ? "" : $"RegisterCompanyFK={ (withParents ?  this.CorporateRegisterCompanyFK.ToStringUrlParameters(withParents) : RegisterCompanyFK.ToString()) }&") +
				(RegisteredByOwner< 1 ? "" : $"RegisteredByOwner={ (withParents ?  this.CustomerRegisteredByOwner.ToStringUrlParameters(withParents) : RegisteredByOwner.ToString()) }&") +
				$"Amount={ (Amount== 0 ? "undefined" : Amount.ToString()) }&" +
				(BillItemFK< 1 ? "" : $"BillItemFK={ (withParents ?  this.BillItemBillItemFK.ToStringUrlParameters(withParents) : BillItemFK.ToString()) }&") +
				$"RegistrationNumber={ (string.IsNullOrEmpty(RegistrationNumber) ? "???" : RegistrationNumber) }&" +
				(BillDetailsFK is null ? "" : $"BillDetailsFK={ (withParents ?  this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) : BillDetailsFK.ToString()) }&") +
				$"CreatedBy={ (CreatedBy is null ? "undefined" : CreatedBy.ToString()) }&" +
				$"CreatedOn={ (CreatedOn is null ? "undefined" : CreatedOn.ToString()) }&" +
				$"UpdatedBy={ (UpdatedBy is null ? "undefined" : UpdatedBy.ToString()) }&" +
				$"UpdatedOn={ (UpdatedOn is null ? "undefined" : UpdatedOn.ToString()) }&" +
				$"IsDeleted={ IsDeleted }&" +
				$"SysRowVersion={ SysRowVersion }&" +
				$"SysRef={ (string.IsNullOrEmpty(SysRef) ? "undefined" : SysRef) }&" +
				"";
		}

		/// <summary>
		/// Removing every "&amp;" runs the pairs together, so "?EntryID=5&amp;VehicleFK=3&amp;"
		/// becomes "EntryID=5VehicleFK=3".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("?", "");
		}



		/// <summary>
		/// The database is queried only when the key is 1 or more. A query that finds no row leaves
		/// the cache null, so the next read queries again.
		/// </summary>
		[ForeignKey("VehicleFK")]
		[InverseProperty("VehicleRegistrationVehicleFKs")]
		public virtual Vehicle VehicleVehicleFK
		{
			get
			{
				if (VehicleFK >= 1)
					return _VehicleVehicleFK = _VehicleVehicleFK is null ? DTO.Vehicle_X($@"SELECT * FROM tbVehicle WHERE EntryID = {VehicleFK}").FirstOrDefault() : _VehicleVehicleFK;
				else
					return null;
			}
		}
		[ForeignKey("RegisterCompanyFK")]
		[InverseProperty("VehicleRegistrationRegisterCompanyFKs")]
		public virtual Corporate CorporateRegisterCompanyFK
		{
			get
			{
				if (RegisterCompanyFK >= 1)
					return _CorporateRegisterCompanyFK = _CorporateRegisterCompanyFK is null ? DTO.Corporate_X($@"SELECT * FROM tbCorporate WHERE EntryID = {RegisterCompanyFK}").FirstOrDefault() : _CorporateRegisterCompanyFK;
				else
					return null;
			}
		}
		/// <summary>
		/// This lookup matches tbCustomer on its Id column, not EntryID.
		/// </summary>
		[ForeignKey("RegisteredByOwner")]
		[InverseProperty("VehicleRegistrationRegisteredByOwners")]
		public virtual Customer CustomerRegisteredByOwner
		{
			get
			{
				if (RegisteredByOwner >= 1)
					return _CustomerRegisteredByOwner = _CustomerRegisteredByOwner is null ? DTO.Customer_X($@"SELECT * FROM tbCustomer WHERE Id={ RegisteredByOwner }").FirstOrDefault() : _CustomerRegisteredByOwner;
				else
					return null;
			}
		}
		[ForeignKey("BillItemFK")]
		[InverseProperty("VehicleRegistrationBillItemFKs")]
		public virtual BillItem BillItemBillItemFK
		{
			get
			{
				if (BillItemFK >= 1)
					return _BillItemBillItemFK = _BillItemBillItemFK is null ? DTO.BillItem_X($@"SELECT * FROM tbBillItem WHERE EntryID = {BillItemFK}").FirstOrDefault() : _BillItemBillItemFK;
				else
					return null;
			}
		}
		/// <summary>
		/// This test uses HasValue rather than &gt;= 1, so a stored 0 still runs a query.
		/// </summary>
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("VehicleRegistrationBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
				if (BillDetailsFK.HasValue)
					return _BillDetailsBillDetailsFK = _BillDetailsBillDetailsFK is null ? DTO.BillDetails_X($@"SELECT * FROM tbBillDetails WHERE EntryID = {BillDetailsFK}").FirstOrDefault() : _BillDetailsBillDetailsFK;
				else
					return null;
			}
		}

		/// <summary>
		/// The search text goes through Utils.valNull and is then URL-encoded. The page numbers use
		/// invariant culture, so ALL("ab", 2) ends in
		/// "&amp;search=ab&amp;pageNo=2&amp;pageSize=25". The procedure name is wrapped in single
		/// quotes.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"SP_Models='{SysDataSP}'" + 
				$@"&UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
				$@"&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// The four Row* builders share this layout and differ only in the final parameter name
		/// that carries id: rowFirst, rowLast, rowPrevious or rowNext.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $@"SP_Models='{SysDataSP}'" +
				$@"&UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
				$@"&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&rowFirst={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return $@"SP_Models='{SysDataSP}'" +
				$@"&UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
				$@"&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&rowLast={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return $@"SP_Models='{SysDataSP}'" +
				$@"&UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
				$@"&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&rowPrevious={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return $@"SP_Models='{SysDataSP}'" +
				$@"&UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
				$@"&SessionID={Utils.GetSessionValue(Sessions.SessionID)}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&rowNext={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal Amount { get; set; }
		/// <summary>
		/// This is the only nullable key, which is why ToStringUrlParameters tests it for null
		/// instead of comparing it with 1.
		/// </summary>
		public int? BillDetailsFK { get; set; }
		public int BillItemFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public DateTime? ExpirationDate { get; set; }
		public bool IsDeleted { get; set; }
		public int RegisterCompanyFK { get; set; }
		public int RegisteredByOwner { get; set; }
		/// <summary>
		/// This is not nullable, so ToStringUrlParameters always prints it, with no "undefined"
		/// fallback.
		/// </summary>
		public DateTime RegistrationDate { get; set; }
		public string RegistrationNumber { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int VehicleFK { get; set; }
	}
}
