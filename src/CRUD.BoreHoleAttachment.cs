using A;

using System.CodeDom;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The class that contains the CRUD methods.
	/// </summary>
	public partial class CRUD
	{
		#if REPEAT // built in CRUD__BoreHoleAttachment.cs
		public async static Task<List<BoreHoleAttachment>> BoreHoleAttachment(BoreHoleAttachment B)
		{
			await BusinessLogic.ValidateBeforePost(B, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
			string xi1 = string.Empty;
			string xi2 = string.Empty;
			string s = string.Empty;
			string xi3 = string.Empty;
			string xi4 = string.Empty;
			s = ErpWeb.Services.MyCode.Utils.valNull((B.BoreHoleFK).ToString(CultureInfo.InvariantCulture), true);
			xi1 += OTWB.B(1567259) + s;
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1567296);
			xi4 += OTWB.B(1567321) + s;
			s = ErpWeb.Services.MyCode.Utils.valNull(B.Filename);
			xi1 += OTWB.B(1510186) + s;
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1510219);
			xi4 += OTWB.B(1510240) + s;
			s = ErpWeb.Services.MyCode.Utils.valNull((B.FileSize).ToString(), true);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1510267);
			xi4 += OTWB.B(1510288) + s;
			s = ErpWeb.Services.MyCode.Utils.valNull(B.MimeType);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1510315);
			xi4 += OTWB.B(1510336) + s;
			s = ErpWeb.Services.MyCode.Utils.valNull(B.Notes);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1493949);
			xi4 += OTWB.B(1493964) + s;
			s = ErpWeb.Services.MyCode.Utils.valNull((B.AttachmentType).ToString(), true);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1510363);
			xi4 += OTWB.B(1510396) + s;
			s = ErpWeb.Services.MyCode.Utils.valNull((B.CreatedBy).ToString(), true);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1492285);
			xi4 += OTWB.B(1492308) + s;
			s = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(B.CreatedOn));
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1492337);
			xi4 += OTWB.B(1492360) + s;
			s = OTWB.B(1525);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1492389);
			xi4 += OTWB.B(1492412) + s;
			s = OTWB.B(1525);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1492441);
			xi4 += OTWB.B(1492464) + s;
			s = OTWB.B(1534);
			xi3 += OTWB.B(2226) + s;
			xi2 += OTWB.B(1492493);
			xi4 += OTWB.B(1492516) + s;
			SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1567352), xi2.Substring(2), xi3.Substring(2), xi4.Substring(2), xi1.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
			return DTO.BoreHoleAttachment(dr);
		}
		#endif
	}
}
