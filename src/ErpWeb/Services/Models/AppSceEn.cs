// Hidden strings of the program: the mail templates that the notifiers fill with values (AppSceEn.OTW.MailTemplate_EntryBodyField(...),
// AppSceURL.OTW.MailTemplate_EntryURL(...) in BusinessLogic_Created.cs, BusinessLogic_Crewer.cs, BusinessLogic_Edited.cs).
// They are declared only so that their callers compile; the templates are not decoded or written here, so each member
// throws when called (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppSceEn
	{
		internal static class @OTW
		{
			internal static string @MailMessageNotice(object site) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @MailMessageSubject(object site, object entity) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @MailTemplate_EntryAttachmentItem(object name, object url) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @MailTemplate_EntryAttachmentView() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @MailTemplate_EntryBodyField(object field, object value) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @MailTemplate_EntryCreatedBy(object user) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @MailTemplate_EntryDeletedBy(object user) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
			internal static string @MailTemplate_EntryUpdatedBy(object user) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		}
	}

	internal static class @AppSceURL
	{
		internal static class @OTW
		{
			internal static string @MailTemplate_EntryURL(object module, object entryID) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		}
	}
}
