/*
 * Inserts a PremiumFeature row after validation by building four strings from the entity: a column
 * list, a matching value list, a column=value assignment list and a name-only condition. All four
 * go with the table name to Utils.I, and DTO.PremiumFeature turns the reader it returns into the
 * result list. Each column block must append to Fields and FValues in the same order, so the nth
 * value lines up with the nth column.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //=============================================
        // 🔹 Create PremiumFeature (Insert)
        //=============================================
        public static async Task<List<PremiumFeature>> CreatePremiumFeature(PremiumFeature p)
        {
            //Validations
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            // Every block puts its separator before its item, so each string starts with one extra
            // separator, which is cut off once at the call.
            string Fields = "";
            string Values = "";
            string Value = "";
            string FValues = "";
            string UValues = "";

            //PremiumFeatureName
            Value = Utils.valNull(p.PremiumFeatureName);
            // Only the name feeds Values, so the condition string holds a single column=value
            // term.
            Values += Consts.And + CRUDColumns.PremiumFeatureName + Consts.Eq + Value;
            FValues += Consts.Comma + Value;
            Fields += Consts.Comma + CRUDColumns.PremiumFeatureName;
            UValues += Consts.Comma + CRUDColumns.PremiumFeatureName + Consts.Eq + Value;

            //ExcessOver
            Value = Utils.valNull(p.ExcessOver.ToString(), true);
            FValues += Consts.Comma + Value;
            Fields += Consts.Comma + CRUDColumns.ExcessOver;
            UValues += Consts.Comma + CRUDColumns.ExcessOver + Consts.Eq + Value;

            //CreatedBy
            Value = Utils.valNull(p.CreatedBy.ToString(), true);
            FValues += Consts.Comma + Value;
            Fields += Consts.Comma + CRUDColumns.CreatedBy;
            UValues += Consts.Comma + CRUDColumns.CreatedBy + Consts.Eq + Value;

            //CreatedOn
            Value = Utils.valNull(Utils.ToDateString(p.CreatedOn));
            FValues += Consts.Comma + Value;
            Fields += Consts.Comma + CRUDColumns.CreatedOn;
            UValues += Consts.Comma + CRUDColumns.CreatedOn + Consts.Eq + Value;

            //UpdatedBy
            Value = Consts.M;
            // On create, UpdatedBy and UpdatedOn ignore the entity and always take Consts.M.
            FValues += Consts.Comma + Value;
            Fields += Consts.Comma + CRUDColumns.UpdatedBy;
            UValues += Consts.Comma + CRUDColumns.UpdatedBy + Consts.Eq + Value;

            //UpdatedOn
            Value = Consts.M;
            FValues += Consts.Comma + Value;
            Fields += Consts.Comma + CRUDColumns.UpdatedOn;
            UValues += Consts.Comma + CRUDColumns.UpdatedOn + Consts.Eq + Value;

            //SysRowVersion
            Value = Consts.CRUDTurnOn;
            FValues += Consts.Comma + Value;
            Fields += Consts.Comma + CRUDColumns.SysRowVersion;
            UValues += Consts.Comma + CRUDColumns.SysRowVersion + Consts.Eq + Value;

            // Substring(2) and Substring(5) remove the leading Consts.Comma and Consts.And, which
            // assumes those are two and five characters long.
            using (SqlDataReader Rdr = await Utils.I(
                ErpWeb.Services.Models.PremiumFeature.TABLE,
                Fields.Substring(2),
                FValues.Substring(2),
                UValues.Substring(2),
                Values.Substring(5).Replace(Consts.CommaSp, Consts.Sp)
                ))
            {
                // The reader is disposed when the using block exits, after DTO.PremiumFeature has
                // built the list from it.
                return DTO.PremiumFeature(Rdr);
            }
        }
    } // End class
} // End namespace
