// Hidden strings of the program: the field labels of the change notices in BusinessLogic.CsvTaxTrans-AllatiaBankTrans.cs (HdId, HdCreatedBy,
// EcTaxOfficeCode ...), taken by name and written before each value of the mail body. No file holds their text (the
// notices of other files word such labels differently: "Created by :", "CreatedBy:", "Created By User ID:"). They are
// declared only so that their callers compile; the texts are not decoded or written here, so each throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		/// <summary>
		/// These members join the other parts of the partial class BusinessLogic at compile time,
		/// so declaring a member of the same name in any other part is a compile error. Each is
		/// reached as BusinessLogic.EcAccountName, with no instance needed.
		/// </summary>
		internal static string @EcAccountCurrency { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Being internal on a public class, the labels are visible only inside this assembly, even
		/// though BusinessLogic itself is public.
		/// </summary>
		internal static string @EcAccountName { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcAccountNumber { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcAllatiaBankAccountFK { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcAllatiaBankAccountId { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcAllatiaBankReportFK { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcAllatiaBankReportId { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// System.NotSupportedException is written without global:: here. If a type or namespace
		/// called System were declared inside ErpWeb.Services.Models, ErpWeb.Services or ErpWeb,
		/// the name would bind to that instead. The other tables spell it global::System, which
		/// avoids this.
		/// </summary>
		internal static string @EcCurrencyName { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcDateClosed { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcDateOpened { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcId { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcIncomeAmount { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcNotes { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcNuban { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// EcPayeeNuban and EcPayeesNuban, like EcPayerNuban and EcPayersNuban, are four distinct
		/// members. A caller that reads the wrong spelling still compiles, and since all of them
		/// throw the same way, the exception does not reveal the mix-up.
		/// </summary>
		internal static string @EcPayeeNuban { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcPayeesNuban { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcPayerNuban { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcPayersNuban { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A label read inside a builder chain, such as sb.Append(EcSignatoryBVN).Append(value),
		/// throws before that Append runs. The builder keeps the text appended before it, so a
		/// caught exception leaves a half-written body in it.
		/// </summary>
		internal static string @EcSignatoryBVN { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcSignatoryFullname { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcSignatoryIdDoc { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcSignatoryIdDocExpiryDate { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcSignatoryIdDocNumber { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcSignatoryStartedDate { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcSignatoryStoppedDate { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The members are stateless and independent. Reading EcSignatoryTIN does not depend on
		/// reading any other label first, and no order of reads changes what any of them does.
		/// </summary>
		internal static string @EcSignatoryTIN { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcSysRef { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTaxAmount { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTaxOfficeCode { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTaxPayersName { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTaxTransRef { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTaxTypeName { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTransactionAmount { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTransactionCurrency { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Date labels such as EcTransactionDate are plain strings like the rest; nothing here
		/// formats a date or checks the value written after the label.
		/// </summary>
		internal static string @EcTransactionDate { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcTransactionNotes { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcUniqueSystemId { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EcUniqueTransactionID { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// HdCreatedBy and HdUpdatedBy are separate from AppResources.CreatedBy and
		/// AppResources.UpdatedBy, which live in a different class, so the same-sounding names do
		/// not share a value.
		/// </summary>
		internal static string @HdCreatedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @HdId { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Each read builds a new NotSupportedException object, so two reads never throw the same
		/// instance.
		/// </summary>
		internal static string @HdUpdatedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
