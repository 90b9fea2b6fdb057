// The SQL pieces that CRUD.TaxableTransaction.cs builds its statements for TaxableTransactionAuthority from; that file reaches them
// with "using static" (Equals by its class name, as inside CRUD the bare name is object.Equals). Those whose name and use
// give their text have it: the ", " between list items (cut off with Substring(2)), the space and the empty text it is
// replaced with, "=", "null" (compared with a lower-cased argument; the value of an empty column), the "0" of a false
// bit and the names of the table's columns. LeftPar, whose uses do not agree on one text (a "(" by its name, a
// 5-character condition prefix by its use), is a hidden string of the program, declared only so that its callers
// compile: it is not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @TaxableTransactionAuthorityTexts
	{
		internal const string Comma = ", ";
		internal const string Space = " ";
		internal const string Empty = "";
		internal new const string Equals = "=";
		internal const string _Null = "null";
		internal const string False = "0";
		internal const string TaxableTransactionFK = "TaxableTransactionFK";
		internal const string TaxAuthorityFK = "TaxAuthorityFK";
		internal const string ReportingFormUrl = "ReportingFormUrl";
		internal const string Notes = "Notes";
		internal const string CreatedBy = "CreatedBy";
		internal const string CreatedOn = "CreatedOn";
		internal const string UpdatedBy = "UpdatedBy";
		internal const string UpdatedOn = "UpdatedOn";
		internal const string IsDeleted = "IsDeleted";
		internal static string @LeftPar { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
