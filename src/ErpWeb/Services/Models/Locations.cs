// A hidden-string table of the program: CRUD.SchoolCertificateIssued-SchoolCertificateIssuedAttachment.cs takes its SQL texts and messages by coded name
// (Utils.GetString(Locations.CALL), Utils.GetString(Locations.ROWS_NUM_ERR) ...). The codes and the accessor are declared
// only so that their callers compile; the strings are not decoded or written here, so the accessor throws when called
// (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public enum @Locations
	{
		@CALL,
		@CONFIG_ALLDELETIONS_IGNORECREATOR,
		@CONFIG_ALLDELETIONS_IGNORECREATOR_Y,
		@CONFIG_DATAUSERSC_EID,
		@CONFIG_DATAUSERSC_IAD,
		@CONFIG_DATAUSERSC_IDE,
		@CONFIG_DATAUSERSC_LNK,
		@CONFIG_DATAUSERSC_SID,
		@CONFIG_DELETE_IGNORECOUNT,
		@CONFIG_DELETE_IGNORECOUNT2,
		@CONFIG_DELETE_IGNORE_ERR,
		@GET_COL_VALS,
		@IUAV_COL_VALS,
		@IUAV_T_TXTF,
		@NUM_ZERO,
		@ROWS_NUM_ERR,
		@ROWS_UPDATE_USER_ERR,
	}
}

namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static string @GetString(global::ErpWeb.Services.Models.Locations code) { throw global::A.OTWB.Hidden(); }
	}
}
