/*
 * Deletes one correspondence-mode record. The entity first passes delete validation and a
 * stored-record check. Its EntryID is then rendered with the invariant culture into a key filter,
 * the first five characters of that filter are dropped, and Utils.M runs the delete and returns
 * its integer result.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using A;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
public partial class CRUD {

   public static async Task<int> CorrespondenceModeDelete(CorrespondenceMode c1) {
       try {
           await BusinessLogic.ValidateBeforePost(c1, Utils.CrudAction.Delete);
           string filter = "";
           string param = "";
           CorrespondenceMode c2 = await ValidateUpdate(c1);
           param = c1.EntryID.ToString( CultureInfo.InvariantCulture);
           if (string.IsNullOrEmpty( param)) param = VZ.S;
           filter = filter + VZ.G + param;
           return await Utils.M(VZ.AD, filter.Substring( 5).Replace( VZ.I, VZ.J));
        } catch (Exception ex) {
           throw;
       }
   }

}
}
