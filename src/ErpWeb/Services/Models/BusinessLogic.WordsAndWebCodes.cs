// Hidden pieces of BusinessLogic code: Wrds(int) hands out strings by number
// (BusinessLogic.ClassAssignmentSubmitted-QuestionBank.cs) and gsWebCode / gsWebCodeEa are the web language codes that BusinessLogic.InvoiceRequestProcessing-InvoiceRequestQuotes.cs puts into
// its date-name SQL; _CommonTables is the prefix of the common tables in BusinessLogic.TaxFilingProcessing-TaxNotice.cs's SQL. No file
// shows their text; they are declared only so that their callers compile, and each throws when read (as A.OTWB
// does).
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		internal static string Wrds(int id) { throw new System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @gsWebCode { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @gsWebCodeEa { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_CommonTables { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
