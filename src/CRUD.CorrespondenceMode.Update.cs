/*
 * Updates one CorrespondenceMode after validation and after ValidateUpdate confirms the row
 * exists, its SysRowVersion matches and the user may change it. Only fields that differ from the
 * stored row are passed to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using A;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
public partial class CRUD {
   public static async Task<List<CorrespondenceMode>> CorrespondenceModeUpdate(CorrespondenceMode c1) {
       try {
           await BusinessLogic.ValidateBeforePost(c1, Utils.CrudAction.Edit);
           var fields = "";
           var filter = "";
           // The stored row returned by ValidateUpdate is the baseline for every comparison below.
           var c2 = await ValidateUpdate(c1);
           var param = Utils.valNull(c1.EntryID.ToString( CultureInfo.InvariantCulture), true);
           // The filter is built only from EntryID.
           filter = filter + VZ.G + param;
           var field = Utils.valNull(c1.CorrespondenceModeName);
           var f2 = Utils.valNull(c2.CorrespondenceModeName);
           // A fragment is added only when the formatted new value differs from the stored one. If
           // only the name changes, fields holds one fragment.
           if (field != f2) fields = fields + VZ.YN + field;
           field = Utils.valNull(c1.UpdatedBy.ToString(), true);
           f2 = Utils.valNull(c2.UpdatedBy.ToString(), true);
           if (field != f2) fields = fields + VZ.VN + field;
           field = Utils.valNull(Utils.ToDateString(c1.UpdatedOn));
           f2 = Utils.valNull(Utils.ToDateString(c2.UpdatedOn));
           if (field != f2) fields = fields + VZ.WN + field;
           field = Utils.valNull(c1.IsDeleted.ToString(), true);
           f2 = Utils.valNull(c2.IsDeleted.ToString(), true);
           if (field != f2) fields = fields + VZ.XN + field;
           // When no field differs, Utils.K is not called and null is returned, so callers must
           // check for null.
           if (fields == "") return null;
           var reader = await Utils.K(VZ.AD, fields.Substring( 2), filter.Substring( 5).Replace( VZ.I, VZ.J));
           return DTO.CorrespondenceMode( reader);
       } catch (Exception ex) {
           throw;
       }
   }

}
}
