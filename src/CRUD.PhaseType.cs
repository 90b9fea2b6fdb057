/*
 * Creates and edits PhaseType rows by building SQL fragments from plain string literals. Create
 * adds every column to a field list, value list and assignment list, and adds PhaseTypeName alone
 * to a match clause. Edit sends only the columns that differ from the stored row, which it obtains
 * from VerifyRowVersion along with its concurrency checks. Both methods await
 * BusinessLogic.ValidateBeforePost first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PhaseType>> Create(PhaseType PhaseType)
        {
            await BusinessLogic.ValidateBeforePost(PhaseType, Utils.CrudAction.Create);

            string fs = "";
            string fm = "";
            string fi = "";
            string fv = "";
            string fd = "";

            // Only PhaseTypeName goes into fv, so the match clause is a single condition.
            fd = Utils.valNull(PhaseType.PhaseTypeName);
            fv += " AND PhaseTypeName=" + fd;
            fi += ", " + fd;
            fm += ", PhaseTypeName";
            fs += ", PhaseTypeName=" + fd;

            fd = Utils.valNull(PhaseType.CreatedBy.ToString(), true);
            fi += ", " + fd;
            fm += ", CreatedBy";
            fs += ", CreatedBy=" + fd;

            fd = Utils.valNull(Utils.ToDateString(PhaseType.CreatedOn));
            fi += ", " + fd;
            fm += ", CreatedOn";
            fs += ", CreatedOn=" + fd;

            // UpdatedBy and UpdatedOn are always written as null, and IsDeleted as 0, whatever the
            // object holds.
            fd = "null";
            fi += ", " + fd;
            fm += ", UpdatedBy";
            fs += ", UpdatedBy=" + fd;

            fd = "null";
            fi += ", " + fd;
            fm += ", UpdatedOn";
            fs += ", UpdatedOn=" + fd;

            fd = "0";
            fi += ", " + fd;
            fm += ", IsDeleted";
            fs += ", IsDeleted=" + fd;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". As a
            // result, fm becomes "PhaseTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn,
            // IsDeleted", and fv becomes "PhaseTypeName=" followed by the value.
            SqlDataReader dr = await Utils.I("PhaseType", fm.Substring(2), fi.Substring(2), fs.Substring(2), fv.Substring(5).Replace(",EntryID", " And EntryID"));
            return DTO.PhaseType(dr);
        }
        public static async Task<List<PhaseType>> Edit(PhaseType PhaseType)
        {
            await BusinessLogic.ValidateBeforePost(PhaseType, Utils.CrudAction.Edit);

            string f = "";
            string n = "";
            string t = "";
            string u = "";
            // VerifyRowVersion throws on a missing row, a changed SysRowVersion or a refused
            // cross-user change before any comparison is made.
            PhaseType PhaseType_DB = await CRUD.VerifyRowVersion(PhaseType);

            t = Utils.valNull(PhaseType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            u = u + " AND EntryID=" + t;

            t = Utils.valNull(PhaseType.PhaseTypeName);
            n = Utils.valNull(PhaseType_DB.PhaseTypeName);
            if (t != n) f = f + ", PhaseTypeName=" + t;

            t = Utils.valNull(PhaseType.UpdatedBy.ToString(), true);
            n = Utils.valNull(PhaseType_DB.UpdatedBy.ToString(), true);
            if (t != n) f = f + ", UpdatedBy=" + t;

            t = Utils.valNull(Utils.ToDateString(PhaseType.UpdatedOn));
            n = Utils.valNull(Utils.ToDateString(PhaseType_DB.UpdatedOn));
            if (t != n) f = f + ", UpdatedOn=" + t;

            t = Utils.valNull(PhaseType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            n = Utils.valNull(PhaseType_DB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (t != n) f = f + ", IsDeleted=" + t;
            // Only PhaseTypeName, UpdatedBy, UpdatedOn and IsDeleted are compared, and null is
            // returned when none differ. For EntryID 9, u is " AND EntryID=9", and Substring(5)
            // leaves "EntryID=9".
            if (f == "") return null;

            SqlDataReader dr = await Utils.K("PhaseType", f.Substring(2), u.Substring(5).Replace(",EntryID", " And EntryID"));
            return DTO.PhaseType(dr);
        }

    }
}
