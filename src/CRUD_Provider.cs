/*
 * Creates, updates and deletes RequestProvider rows, each first passing the entity to
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Create sends every column, Update
 * sends only the columns whose normalized value differs from the stored row, and Delete sends only
 * EntryID. Update and Delete both go through GetStoredRequestProvider, which reloads the row by
 * EntryID and throws when it is missing, when its SysRowVersion differs from the caller's, or when
 * a log check on the updating user fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RequestProvider>> CreateRequestProvider(RequestProvider Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, MyCode.Utils.CrudAction.Create);
            // Four parallel strings are built: quoted column names, values, column=value pairs and
            // valnvpList pairs; each entry starts with a separator, so Substring(1) at the end
            // drops the first one.
            string cols = "", vals = "", Val = "", colnvpList = "", valnvpList = "";

            //RequestTemplateFK
            Val = MyCode.Utils.valNull(Entity.RequestTemplateFK.ToString(CultureInfo.InvariantCulture), true);
            cols += "," + ((char)34) + "RequestTemplateFK" + ((char)34);
            // Only RequestTemplateFK and ProviderFK go into valnvpList, so only these two appear
            // in the last string passed to I, e.g. RequestTemplateFK=v1 and ProviderFK=v2 after &
            // becomes and.
            valnvpList += "&" + "RequestTemplateFK" + "=" + Val;
            colnvpList += ",";
            vals += "," + Val; colnvpList += ((char)34) + "RequestTemplateFK" + ((char)34) + "=" + Val;

            //ProviderFK
            Val = MyCode.Utils.valNull(Entity.ProviderFK.ToString(CultureInfo.InvariantCulture), true);
            cols += "," + ((char)34) + "ProviderFK" + ((char)34);
            valnvpList += "&" + "ProviderFK" + "=" + Val;
            colnvpList += ",";
            vals += "," + Val; colnvpList += ((char)34) + "ProviderFK" + ((char)34) + "=" + Val;

            //CreatedBy
            Val = MyCode.Utils.valNull(Entity.CreatedBy.ToString(),true);
            colnvpList += "," + ((char)34) + "CreatedBy" + ((char)34) + "=" + Val;
            cols += "," + ((char)34) + "CreatedBy" + ((char)34);
            vals += "," + Val;

            //CreatedOn
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Entity.CreatedOn));
            colnvpList += "," + ((char)34) + "CreatedOn" + ((char)34) + "=" + Val;
            cols += "," + ((char)34) + "CreatedOn" + ((char)34);
            vals += "," + Val;

            //UpdatedBy
            Val = MyCode.Utils.valNull(null);
            // A new row always gets null UpdatedBy and UpdatedOn and IsDeleted false, without
            // reading those fields from the entity.
            colnvpList += "," + ((char)34) + "UpdatedBy" + ((char)34) + "=" + Val;
            cols += "," + ((char)34) + "UpdatedBy" + ((char)34);
            vals += "," + Val;

            //UpdatedDate
            Val = MyCode.Utils.valNull(null);
            colnvpList += "," + ((char)34) + "UpdatedOn" + ((char)34) + "=" + Val;
            cols += "," + ((char)34) + "UpdatedOn" + ((char)34);
            vals += "," + Val;

            //IsDeleted
            Val = MyCode.Utils.valNull(false.ToString(CultureInfo.InvariantCulture), true);
            colnvpList += "," + ((char)34) + "IsDeleted" + ((char)34) + "=" + Val;
            cols += "," + ((char)34) + "IsDeleted" + ((char)34);
            vals += "," + Val;

            List<RequestProvider> returnValue = DTO.RequestProvider(await MyCode.Utils.I("RequestProvider", cols.Substring(1), vals.Substring(1), colnvpList.Substring(1), valnvpList.Substring(1).Replace("&", " and ")));
            return returnValue;
        }

        public static async Task<List<RequestProvider>> UpdateRequestProvider(RequestProvider Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, MyCode.Utils.CrudAction.Edit);
            string str = "", valnvpList = "", leftValue = "", rightValue = "";

            // Loading the stored row here enforces the existence and SysRowVersion checks before
            // any field is compared.
            RequestProvider Entity1 = await CRUD.GetStoredRequestProvider(Entity);

            // EntryID goes only into valnvpList, which K receives as its third argument; it is
            // never compared, so this method cannot change it.
            leftValue = MyCode.Utils.valNull(Entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            valnvpList += "&" + "EntryID" + "=" + leftValue;

            leftValue = MyCode.Utils.valNull(Entity.RequestTemplateFK.ToString(CultureInfo.InvariantCulture), true);
            rightValue = MyCode.Utils.valNull(Entity1.RequestTemplateFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same valNull call, so only a real value change adds a
            // column; CreatedBy and CreatedOn are never compared and keep their stored values.
            if (leftValue != rightValue)
                str += "&" + "RequestTemplateFK" + "=" + leftValue;

            leftValue = MyCode.Utils.valNull(Entity.ProviderFK.ToString(CultureInfo.InvariantCulture), true);
            rightValue = MyCode.Utils.valNull(Entity1.ProviderFK.ToString(CultureInfo.InvariantCulture), true);
            if (leftValue != rightValue)
                str += "&" + "ProviderFK" + "=" + leftValue;

            leftValue = MyCode.Utils.valNull(Entity.UpdatedBy.ToString(), true);
            rightValue = MyCode.Utils.valNull(Entity1.UpdatedBy.ToString(), true);
            if (leftValue != rightValue)
                str += "&" + "UpdatedBy" + "=" + leftValue;

            leftValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Entity.UpdatedOn));
            rightValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Entity1.UpdatedOn));
            if (leftValue != rightValue)
                str += "&" + "UpdatedOn" + "=" + leftValue;

            leftValue = MyCode.Utils.valNull(Entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            rightValue = MyCode.Utils.valNull(Entity1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (leftValue != rightValue)
                str += "&" + "IsDeleted" + "=" + leftValue;

            // When nothing differs, K is not called and null is returned, so callers must accept a
            // null result.
            if (str == "")
            {
                return null;
            }
            else
            {
                // Changed columns are joined with commas, e.g. &ProviderFK=v&IsDeleted=w becomes
                // ProviderFK=v, IsDeleted=w.
                return DTO.RequestProvider((await MyCode.Utils.K("RequestProvider", str.Substring(1).Replace("&", ", "), valnvpList.Substring(1).Replace("&", " and "))));
            }

        }

        public static async Task<int> DeleteRequestProvider(RequestProvider Entity)
        {
            string str = "", leftValue = "";
            await BusinessLogic.ValidateBeforePost(Entity, MyCode.Utils.CrudAction.Delete);
            // Awaited so that a missing row or stale SysRowVersion aborts the delete with an
            // exception before M is called.
            RequestProvider Entity1 =  await CRUD.GetStoredRequestProvider(Entity);

            leftValue = Entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(leftValue)) { leftValue = "null"; }
            str += "&EntryID=" + leftValue;

            int returnValue = await MyCode.Utils.M("RequestProvider", str.Substring(1).Replace("&", " and "));
            return returnValue;
        }

        public static async Task<RequestProvider> GetStoredRequestProvider(RequestProvider Entity)
        {
            List<RequestProvider> L = await RequestProvider(Entity.EntryID);
            // Exactly one row must come back for the EntryID; zero or several rows throw.
            if (L == null || L.Count != 1) throw new System.Exception("A OTWB-13-1492669");
            RequestProvider Entity1 = L[0];
            // A differing SysRowVersion means the caller's copy is stale, so the operation stops
            // here.
            if (Entity1.SysRowVersion != Entity.SysRowVersion) throw new System.Exception("A KVR-13-1492740");

            // The extra check runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ, that is, someone other than the creator is updating.
            if (Entity.UpdatedBy.HasValue && Entity1.CreatedBy.HasValue && Entity1.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                List<Config> LF = await DTO.Config("E={361c617f-8f1d-448f-a299-a2cbb4de088e},P=BRAVADEX,EntryId=" + Entity.UpdatedBy.Value.ToString() + ",Skip=0,Take=1");
                // It goes on only when the Config lookup for the updating user returns no row.
                if (LF == null || LF.Count == 0)
                {
                    List<UserData> U = await DTO.UserData("FormType=UserData,UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +
                    ",Search=" + Entity1.CreatedBy.Value.ToString() + ",PageIndex=" + 1.ToString() + ",PageSize=" + 1.ToString());
                    // The Log table is read only if the creator's UserData record was found and is
                    // active and not deleted.
                    if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await MyCode.Utils.GetDTAsync("select LogDetails from Log where LogBy=" + Entity.UpdatedBy.Value.ToString() + " and LogEntityEntryID=" + Entity1.CreatedBy.Value.ToString() + " and LogEntity='RequestProvider'", false, "", "");
                        // The change is refused when no Log row links the updater to the creator
                        // for RequestProvider, or when the first row's LogDetails equals
                        // IsDeleted.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "IsDeleted")
                        {
                            throw new System.Exception("A URVJ-13-1492988");
                        }
                        dt = null;
                    }
                    U = null;
                }
                LF = null;
            }
            return Entity1;
        }
    }
}
