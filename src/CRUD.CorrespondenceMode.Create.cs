/*
 * Inserts one CorrespondenceMode after validation. It builds field, value, parameter and filter
 * strings from VZ constants and object values, passes them to Utils.I, and turns the result into a
 * list with DTO.CorrespondenceMode.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using A;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
public partial class CRUD {
   public static async Task<List<CorrespondenceMode>> CorrespondenceModeCreate(CorrespondenceMode c) {
       try {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            string fields = "";
            string filter = "";
            string field = "";
            string values = "";
            string parms = "";
            field = Utils.valNull(c.CorrespondenceModeName);
            // Only the mode name enters filter, so the condition given to Utils.I depends on the
            // name alone.
            filter = filter + VZ.KL + field;
            values = values + VZ.AM + field;
            fields = fields + VZ.Q;
            parms = parms + VZ.YN + field;
            field = Utils.valNull(c.CreatedBy.ToString(), true);
            values = values + VZ.AM + field;
            fields = fields + VZ.W;
            parms = parms + VZ.RN + field;
            field = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            values = values + VZ.AM + field;
            fields = fields + VZ.Y;
            parms = parms + VZ.UN + field;
            // The last three fields use fixed VZ values rather than values from c.
            field = VZ.S;
            values = values + VZ.AM + field;
            fields = fields + VZ.X;
            parms = parms + VZ.VN + field;
            field = VZ.S;
            values = values + VZ.AM + field;
            fields = fields + VZ.AA;
            parms = parms + VZ.WN + field;
            field = VZ.AB;
            values = values + VZ.AM + field;
            fields = fields + VZ.AC;
            parms = parms + VZ.XN + field;
            // The leading prefixes are cut with Substring(2) and Substring(5). Only filter goes
            // through the Replace.
            var reader = await Utils.I( VZ.AD, fields.Substring( 2), values.Substring( 2), parms.Substring( 2), filter.Substring( 5).Replace( VZ.I, VZ.J));
            return DTO.CorrespondenceMode( reader);
        } catch (Exception ex) {
            // throw; rethrows the same exception with its original stack trace.
            throw;
        }
   }
}
}
