/*
 * Reads and adds FsCard records, and creates, edits and deletes FsOwner records. The FsCard
 * methods build a query, through FsCard.ALL or directly, pass it to Utils.V and map the reader
 * with DTO.FsCard. Each FsOwner method first awaits BusinessLogic.ValidateBeforePost with the
 * matching CrudAction. It then builds its strings fragment by fragment, trims their leading
 * characters with Substring and hands them to Utils.I, Utils.K or Utils.M under the same first
 * argument. Edit and Destroy load the stored owner through GetForUpdate first, so a stale
 * SysRowVersion or a refused permission stops them before any write.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Select data
        public static async System.Threading.Tasks.Task<List<FsCard>> getAllProducts()
        {
            SqlDataReader rdr = await Utils.V(FsCard.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FsCard(rdr);
        }

        public static async System.Threading.Tasks.Task<List<FsCard>> getSelectedProduct(int EntryID)
        {
            // Rows whose IsDeleted is '1' are left out, so a deleted card comes back as an empty
            // list, the same as a missing EntryID.
            SqlDataReader rdr = await Utils.V("SELECT * FROM zalvavex.FsCard WHERE NOT IsDeleted = '1' AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FsCard(rdr);
        }

        // Insert data
        public static async System.Threading.Tasks.Task<List<FsCard>> AddProduct(string CardName)
        {
            // Names over 50 characters are refused, unless the lower-cased name equals the string
            // from A.OTWB.B(1525). That value is accepted at any length.
            if (CardName.ToLower() != global::A.OTWB.B(1525) && CardName.Length > 50) throw new Exception(global::A.OTWB.B(1497754));

            // The name is wrapped by SingleQuotesExceptNull before it is joined to the command
            // text.
            SqlDataReader rdr = await Utils.V(global::A.OTWB.B(1497865) + Utils.SingleQuotesExceptNull(CardName));
            return DTO.FsCard(rdr);
        }

        public static async System.Threading.Tasks.Task<List<FsCard>> ShowAll(string Filter, int PageIndex, int PageSize)
        {
            SqlDataReader rdr = await Utils.V(FsCard.ALL(Filter, PageIndex, PageSize));
            return DTO.FsCard(rdr);
        }

        public static async System.Threading.Tasks.Task<List<FsCard>> ShowFilter(string Filter, string FilterV, int FilterID, int PageNumber, int PageSize)
        {
            // FilterV must pass IsFilterCondition before it enters the query. FilterID is an int
            // formatted with the invariant culture.
            if (!IsFilterCondition(FilterV)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(FsCard.ALL(Filter, PageNumber, PageSize) + global::A.OTWB.B(1493668) + FilterV + global::A.OTWB.B(1493675) + FilterID.ToString(CultureInfo.InvariantCulture));
            return DTO.FsCard(rdr);
        }

        public static async System.Threading.Tasks.Task<List<FsCard>> ShowList(string Filter, int PageNumber, int PageSize, string OrderBy)
        {
            // OrderBy is appended directly after the text from ALL, so beyond passing
            // IsFilterCondition it must include its own leading space.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(FsCard.ALL(Filter, PageNumber, PageSize) + OrderBy);
            return DTO.FsCard(rdr);
        }

        public static async System.Threading.Tasks.Task<List<FsOwner>> Create(FsOwner fsOwner)
        {
            await BusinessLogic.ValidateBeforePost(fsOwner, Utils.CrudAction.Create);

            SqlDataReader rdr;
            // Column, Value and Join each gain one fragment per field in the same order, so the
            // nth column lines up with the nth value and the nth pair. Where only ever receives
            // the EmailAddress fragment.
            String Column = "", Join = "", Value = "", Where = "";
            String valFullName = Utils.valNull(fsOwner.FullName);
            Value = Value + global::A.OTWB.B(2226) + valFullName; Column = Column + global::A.OTWB.B(1497970);
            Join = Join + global::A.OTWB.B(1497991) + valFullName;
            String valEmailAddress = Utils.valNull(fsOwner.EmailAddress);
            Where = Where + global::A.OTWB.B(1498018) + valEmailAddress;
            Value = Value + global::A.OTWB.B(2226) + valEmailAddress; Column = Column + global::A.OTWB.B(1498059);
            Join = Join + global::A.OTWB.B(1498088) + valEmailAddress;
            // Numeric fields go through valNull with true as the second argument, while text
            // fields go through it without.
            String valPhoneNumber = Utils.valNull(fsOwner.PhoneNumber.ToString(), true);
            Value = Value + global::A.OTWB.B(2226) + valPhoneNumber; Column = Column + global::A.OTWB.B(1498123);
            Join = Join + global::A.OTWB.B(1498150) + valPhoneNumber;
            String valCustomerFK = Utils.valNull(fsOwner.CustomerFK.ToString(), true);
            Value = Value + global::A.OTWB.B(2226) + valCustomerFK; Column = Column + global::A.OTWB.B(1498183);
            Join = Join + global::A.OTWB.B(1498208) + valCustomerFK;
            String valCreatedBy = Utils.valNull(fsOwner.CreatedBy.ToString(), true);
            Value = Value + global::A.OTWB.B(2226) + valCreatedBy; Column = Column + global::A.OTWB.B(1492285);
            Join = Join + global::A.OTWB.B(1492308) + valCreatedBy;
            String valCreatedOn = Utils.valNull(Utils.ToDateString(fsOwner.CreatedOn));
            Value = Value + global::A.OTWB.B(2226) + valCreatedOn; Column = Column + global::A.OTWB.B(1492337);
            Join = Join + global::A.OTWB.B(1492360) + valCreatedOn;
            // UpdatedBy, UpdatedOn and IsDeleted are not taken from fsOwner. A new owner starts
            // with the fixed strings from A.OTWB.B(1525) and A.OTWB.B(1534).
            String valUpdatedBy = global::A.OTWB.B(1525);
            Value = Value + global::A.OTWB.B(2226) + valUpdatedBy; Column = Column + global::A.OTWB.B(1492389);
            Join = Join + global::A.OTWB.B(1492412) + valUpdatedBy;
            String valUpdatedOn = global::A.OTWB.B(1525);
            Value = Value + global::A.OTWB.B(2226) + valUpdatedOn; Column = Column + global::A.OTWB.B(1492441);
            Join = Join + global::A.OTWB.B(1492464) + valUpdatedOn;
            String valIsDeleted = global::A.OTWB.B(1534);
            Value = Value + global::A.OTWB.B(2226) + valIsDeleted; Column = Column + global::A.OTWB.B(1492493);
            Join = Join + global::A.OTWB.B(1492516) + valIsDeleted;
            // Substring(2) on the three lists and Substring(5) on Where cut a fixed number of
            // characters from the front. The first prefix added to each string must therefore keep
            // that length. Where always holds exactly one fragment here, so its Substring has text
            // to cut.
            rdr = await Utils.I(global::A.OTWB.B(1498239),
                        Column.Substring(2),
                        Value.Substring(2),
                        Join.Substring(2),
                        Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)))
                ;
            return DTO.FsOwner(rdr);
        }

        public static async System.Threading.Tasks.Task<List<FsOwner>> Edit(FsOwner fsOwner)
        {
            await BusinessLogic.ValidateBeforePost(fsOwner, Utils.CrudAction.Edit);

            String Column = "", Value = "";
            // GetForUpdate throws when the stored row is missing, its SysRowVersion differs or the
            // permission check fails. In those cases no change is built.
            var fsOwnerTRY = await GetForUpdate(fsOwner);
            FsOwner fsOwnerIN = fsOwnerTRY; fsOwnerTRY = null;

            // In Edit, Value holds only the EntryID criterion, and the changed fields collect in
            // Column.
            String ZZZ = Utils.valNull(fsOwner.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Value = Value + global::A.OTWB.B(1492638) + ZZZ;
            String fsOwnerFullName = Utils.valNull(fsOwner.FullName), fsOwnerINFullName = Utils.valNull(fsOwnerIN.FullName);
            // A field is added only when its valNull form differs from the stored row's. CreatedBy
            // and CreatedOn are never compared, so an edit cannot change them. Example: if only
            // EmailAddress differs, Column holds just that one fragment.
            if (fsOwnerFullName != fsOwnerINFullName)
                Column = Column + global::A.OTWB.B(1497991) + fsOwnerFullName;
            String fsOwnerEmailAddress = Utils.valNull(fsOwner.EmailAddress), fsOwnerINEmailAddress = Utils.valNull(fsOwnerIN.EmailAddress);
            if (fsOwnerEmailAddress != fsOwnerINEmailAddress)
                Column = Column + global::A.OTWB.B(1498088) + fsOwnerEmailAddress;
            String fsOwnerPhoneNumber = Utils.valNull(fsOwner.PhoneNumber.ToString(), true), fsOwnerINPhoneNumber = Utils.valNull(fsOwnerIN.PhoneNumber.ToString(), true);
            if (fsOwnerPhoneNumber != fsOwnerINPhoneNumber)
                Column = Column + global::A.OTWB.B(1498150) + fsOwnerPhoneNumber;
            String fsOwnerCustomerFK = Utils.valNull(fsOwner.CustomerFK.ToString(), true), fsOwnerINCustomerFK = Utils.valNull(fsOwnerIN.CustomerFK.ToString(), true);
            if (fsOwnerCustomerFK != fsOwnerINCustomerFK)
                Column = Column + global::A.OTWB.B(1498208) + fsOwnerCustomerFK;

            String fsOwnerUpdatedBy = Utils.valNull(fsOwner.UpdatedBy.ToString(), true), fsOwnerINUpdatedBy = Utils.valNull(fsOwnerIN.UpdatedBy.ToString(), true);
            if (fsOwnerUpdatedBy != fsOwnerINUpdatedBy)
                Column = Column + global::A.OTWB.B(1492412) + fsOwnerUpdatedBy;
            String fsOwnerUpdatedOn = Utils.valNull(Utils.ToDateString(fsOwner.UpdatedOn)), fsOwnerINUpdatedOn = Utils.valNull(Utils.ToDateString(fsOwnerIN.UpdatedOn));
            if (fsOwnerUpdatedOn != fsOwnerINUpdatedOn)
                Column = Column + global::A.OTWB.B(1492464) + fsOwnerUpdatedOn;
            String fsOwnerIsDeleted = Utils.valNull(fsOwner.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                fsOwnerINIsDeleted = Utils.valNull(fsOwnerIN.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fsOwnerIsDeleted != fsOwnerINIsDeleted)
                Column = Column + global::A.OTWB.B(1492516) + fsOwnerIsDeleted;
            // With nothing changed, Utils.K is never called and the caller receives null rather
            // than an empty list.
            if (Column == "") return null;

            SqlDataReader rdr = await Utils.K(global::A.OTWB.B(1498239),
                Column.Substring(2),
                Value.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)))
                ;
            return DTO.FsOwner(rdr);
        }

        public static async System.Threading.Tasks.Task<int> Destroy(FsOwner fsOwner)
        {
            await BusinessLogic.ValidateBeforePost(fsOwner, Utils.CrudAction.Delete);

            String Value = "";
            // The reload serves only its checks. The delete criterion uses the EntryID from
            // fsOwner.
            var fsOwnerTRY = await GetForUpdate(fsOwner);
            FsOwner fsOwnerIN = fsOwnerTRY; fsOwnerTRY = null;
            String ZZZ = fsOwner.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(ZZZ))
            {
                ZZZ = global::A.OTWB.B(1525);
            }
            Value = Value + global::A.OTWB.B(1492638) + ZZZ;

            // The int from Utils.M is returned unchanged.
            return await Utils.M(global::A.OTWB.B(1498239),
                Value.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
