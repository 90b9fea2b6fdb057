// Hidden pieces of BusinessLogic code: GKLB(...) is the coded name of the reader that
// BusinessLogic.WsAccessAccountBalance-SentChat.cs takes a sent chat's attachments from, and emailAttachmentHeaderPart1 and
// emailAttachmentPart2-4 are the HTML pieces around the attachment links of BusinessLogic.AppointmentRequest-BalanceCheck.cs. No file shows
// their text or body; they are declared only so that their callers
// compile, and each throws when read (as A.OTWB does).
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		internal static Task<ICollection<SentChatAttachment>> GKLB(ICollection<SentChatAttachment> list, int page, int pageSize, int entryID, string filter) { throw global::A.OTWB.Hidden(); }
		internal static string @emailAttachmentHeaderPart1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @emailAttachmentPart2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @emailAttachmentPart3 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @emailAttachmentPart4 { get { throw global::A.OTWB.Hidden(); } }
	}
}
