/*
 * Maps one row of tbPayRollProcessProcessingException, linked to a payroll process and an
 * exception type through two int keys where a value below 1 means unset. It uses the same text
 * scheme as BankAccountGroup, with ToStringUrlParameters feeding ToString, ToStringJson and
 * ToStringUrl. The static ALL and Row methods build EXEC text for this class's own SysDataSP. Both
 * linked rows are fetched once through DTO with hand-built SELECT statements and then cached.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbPayRollProcessProcessingException", Schema="dbo")]
	public partial class PayRollProcessProcessingException
	{
		
		public PayRollProcessProcessingException()
		{
		}

		public string _ModelName
		{
			get  {
				return "PayRollProcessProcessingException";
			}
		}
		
		public string _TableName
		{
			get  {
				return "tbPayRollProcessProcessingException";
			}
		}
		
		/// <summary>
		/// Names the table without the tb prefix the Table attribute uses.
		/// </summary>
		public string _SelectSQL
		{
			get  {
				return "SELECT * FROM PayRollProcessProcessingException";
			}
		}
		
		/// <summary>
		/// EntryID 3, PayRollProcessFK 10 and ExceptionTypeFK 0 give
		/// EntryID::3;PayRollProcessFK::10;DateRaised::…;IsDeleted::False;SysRowVersion::0;END::END,
		/// with the date in the current culture's format.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(withParents: false).Replace("&", ";").Replace("=", "::").Replace("?", "");
		}
		
		/// <summary>
		/// Backslashes are doubled before quotes are escaped; with withParents each linked row's
		/// full text, including its own leading ?, is nested as the value.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return
				ToStringUrlParameters(withParents: withParents)
					.Replace("&", ";")
					.Replace("=", "::")
					.Replace(@"\", @"\\")
					.Replace("\"", @"\""")
					.Replace("\r\n", " ");
		}

		
		/// <summary>
		/// Keys below 1 are left out. With withParents the key name also changes, from
		/// PayRollProcessFK to PayRollProcessPayRollProcessFK and from ExceptionTypeFK to
		/// ExceptionTypeExceptionTypeFK, and the value becomes the linked row's text. DateRaised,
		/// IsDeleted and SysRowVersion are always written.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
				+ (PayRollProcessFK < 1 ? "" : (withParents ? "PayRollProcessPayRollProcessFK=" + PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + "&" : "PayRollProcessFK=" + PayRollProcessFK.ToString() + "&"))
				+ (ExceptionTypeFK < 1 ? "" : (withParents ? "ExceptionTypeExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&"))
				+ "DateRaised=" + DateRaised.ToString() + "&"
				+ (!DateResolved.HasValue ? "" : "DateResolved=" + DateResolved.ToString() + "&")
				+ (string.IsNullOrEmpty(ExceptionNotes) ? "" : "ExceptionNotes=" + ExceptionNotes + "&")
				+ (string.IsNullOrEmpty(ResolutionNotes) ? "" : "ResolutionNotes=" + ResolutionNotes + "&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "END=END"
			;
		}
		
		/// <summary>
		/// Drops the ?, END=END and every &amp;, so the pairs follow one another with no separator.
		/// </summary>
		public string ToStringUrl()
		{
			return
				ToStringUrlParameters()
					.Replace("?", "")
					.Replace("END=END", "")
					.Replace("&", "")
			;
		}

		/// <summary>
		/// Filled on the first read when PayRollProcessFK is 1 or more. It is not cleared when the
		/// key changes, and it stays null if no row matched, so the next read queries again.
		/// </summary>
		private PayRollProcess _payRollProcessPayRollProcessFK;
		
		[ForeignKey("PayRollProcessFK")]
		[InverseProperty("PayRollProcessProcessingExceptionPayRollProcessFKs")]
		public virtual PayRollProcess PayRollProcessPayRollProcessFK
		{
			get  {

				if (PayRollProcessFK >= 1)
				{
					if (_payRollProcessPayRollProcessFK == null)
					{
						_payRollProcessPayRollProcessFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID=" + PayRollProcessFK.ToString()).FirstOrDefault();
					}
					return _payRollProcessPayRollProcessFK;
				}
				else
				{
					return null;
				}

			}
			
		}

		/// <summary>
		/// Same caching for the exception type, read from tbExceptionType by ExceptionTypeFK.
		/// </summary>
		private ExceptionType _exceptionTypeExceptionTypeFK;
		
		[ForeignKey("ExceptionTypeFK")]
		[InverseProperty("PayRollProcessProcessingExceptionExceptionTypeFKs")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{
			get  {

				if (ExceptionTypeFK >= 1)
				{
					if (_exceptionTypeExceptionTypeFK == null)
					{
						_exceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK.ToString()).FirstOrDefault();
					}
					return _exceptionTypeExceptionTypeFK;
				}
				else
				{
					return null;
				}

			}
			
		}

		
		/// <summary>
		/// Kept apart from BankAccountGroup's field: each class has its own static procedure name
		/// shared by all its instances. It must be set before ALL or the Row methods are used.
		/// </summary>
		private static string _sysDataSP = "";
		public static string SysDataSP
		{
			private get  {
				return _sysDataSP;
			}
			set {
				_sysDataSP = value;
			}
		}
		
		/// <summary>
		/// Builds the statement without running it; numbers use the invariant culture, so pageSize
		/// 1000 is written as 1000 with no group separator.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @PageNo="
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize="
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowFirst(int id, string search = "")
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowFirstEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowLastEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowPreviousEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return ("EXEC " + SysDataSP + " @Mode='"
				+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "', @HKey='"
				+ MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "', @SearchBin="
				+ MyCode.Utils.valNull(search)
				+ ", @RowNextEntryID="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Non-nullable, so it is always written; an unset value is DateTime.MinValue.
		/// </summary>
		public DateTime DateRaised { get; set; }
		public DateTime? DateResolved { get; set; }
		public int EntryID { get; set; }
		public string ExceptionNotes { get; set; }
		/// <summary>
		/// A value below 1 makes the lookup return null and leaves the key out of the text.
		/// </summary>
		public int ExceptionTypeFK { get; set; }
		public bool IsDeleted { get; set; }
		public int PayRollProcessFK { get; set; }
		public string ResolutionNotes { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
