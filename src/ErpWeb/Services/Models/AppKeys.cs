// Hidden strings of the program: the SQL pieces that CRUD.MedicalSpecialists-PatientProfileAttachment.cs puts around the user-variable filter of its select
// (AppKeys.appUserVariablesPrefix, AppKeys.appUserVariablesSuffixAndValue). No file shows their text. They are
// declared only so that their callers compile; the texts are not decoded or written here, so each throws when read
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @AppKeys
	{
		internal static string @appUserVariablesPrefix { get { throw global::A.OTWB.Hidden(); } }
		internal static string @appUserVariablesSuffixAndValue { get { throw global::A.OTWB.Hidden(); } }
	}
}
