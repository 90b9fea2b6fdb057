using ErpWeb.Services.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<System.Collections.Generic.List<VesselOwnershipAppn>> GALLByOwnerFK_StatusFK_ApplicationDate(string OwnerFK, string StatusFK, string ApplicationDate)
        {
            if (OwnerFK.ToLower() != "null" && !int.TryParse(OwnerFK, out int i))
                throw new Exception("invalid OwnerFK value");
            if (StatusFK.ToLower() != "null" && !int.TryParse(StatusFK, out int j))
                throw new Exception("invalid StatusFK value");
            if (ApplicationDate.ToLower() != "null" && !DateTime.TryParse(ApplicationDate, out DateTime k))
                throw new Exception("invalid ApplicationDate value");

            var reader = await Utils.V("express1.VesselOwnershipAppn_ALLByOwnerFK_StatusFK_ApplicationDate @OwnerFK = " + OwnerFK + ", @StatusFK = " + StatusFK + ", @ApplicationDate = " + Utils.SingleQuotesExceptNull(ApplicationDate));
            return DTO.VesselOwnershipAppn(reader);
        }


        public static async Task<System.Collections.Generic.List<VesselOwnershipAppn>> GALL(string SortExpression, int StartIndex, int PageSize)
        {
            var reader = await Utils.V(Models.VesselOwnershipAppn.ALL(SortExpression, StartIndex, PageSize));
            return DTO.VesselOwnershipAppn(reader);
        }

        public static async Task<System.Collections.Generic.List<VesselOwnershipAppn>> GALLBy(string SortExpression, string Column, int Value, int StartIndex, int PageSize)
        {
            var reader = await Utils.V(Models.VesselOwnershipAppn.ALL(SortExpression, StartIndex, PageSize) + ", @" + Column + " = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselOwnershipAppn(reader);
        }

        public static async Task<System.Collections.Generic.List<VesselOwnershipAppn>> GALL(string SortExpression, int StartIndex, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.VesselOwnershipAppn.ALL(SortExpression, StartIndex, PageSize) + Filter);
            return DTO.VesselOwnershipAppn(reader);
        }

        public static async Task<System.Collections.Generic.List<VesselOwnershipAppnAttachment>> Create(VesselOwnershipAppnAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            string Columns = "", Where = "";
            string NewValue = "", Values = "", Updates = "";
            NewValue = Utils.valNull(entity.VesselOwnershipAppnFK.ToString(CultureInfo.InvariantCulture), true);
            Where += " AND [VesselOwnershipAppnFK] = " + NewValue;
            Values += ", " + NewValue;
            Columns += ", [VesselOwnershipAppnFK]";
            Updates += ", [VesselOwnershipAppnFK]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.Filename);
            Where += " AND [Filename] = " + NewValue;
            Values += ", " + NewValue;
            Columns += ", [Filename]";
            Updates += ", [Filename]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.FileSize.ToString(), true);
            Values += ", " + NewValue;
            Columns += ", [FileSize]";
            Updates += ", [FileSize]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.MimeType);
            Values += ", " + NewValue;
            Columns += ", [MimeType]";
            Updates += ", [MimeType]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.Notes);
            Values += ", " + NewValue;
            Columns += ", [Notes]";
            Updates += ", [Notes]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.AttachmentType.ToString(), true);
            Values += ", " + NewValue;
            Columns += ", [AttachmentType]";
            Updates += ", [AttachmentType]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.CreatedBy.ToString(), true);
            Values += ", " + NewValue;
            Columns += ", [CreatedBy]";
            Updates += ", [CreatedBy]" + " = " + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            Values += ", " + NewValue;
            Columns += ", [CreatedOn]";
            Updates += ", [CreatedOn]" + " = " + NewValue;
            NewValue = "null";
            Values += ", " + NewValue;
            Columns += ", [UpdatedBy]";
            Updates += ", [UpdatedBy]" + " = " + NewValue;
            NewValue = "null";
            Values += ", " + NewValue;
            Columns += ", [UpdatedOn]";
            Updates += ", [UpdatedOn]" + " = " + NewValue;
            NewValue = "0";
            Values += ", " + NewValue;
            Columns += ", [IsDeleted]";
            Updates += ", [IsDeleted]" + " = " + NewValue;

            var reader = await Utils.I("express1.VesselOwnershipAppnAttachment", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Where.Substring(5).Replace("'null'", "null"));
            return DTO.VesselOwnershipAppnAttachment(reader);
        }

        public static async Task<System.Collections.Generic.List<VesselOwnershipAppnAttachment>> Edit(VesselOwnershipAppnAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            string Columns = "", Values = "";
            string NewValue = "", OldValue = "";
            var OriginalEntity = await Get(entity);
            NewValue = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values += " AND [EntryID] = " + NewValue;
            NewValue = Utils.valNull(entity.VesselOwnershipAppnFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalEntity.VesselOwnershipAppnFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                Columns += ", [VesselOwnershipAppnFK]" + " = " + NewValue;

            NewValue = Utils.valNull(entity.Filename);
            OldValue = Utils.valNull(OriginalEntity.Filename);
            if (NewValue != OldValue)
                Columns += ", [Filename]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.FileSize.ToString(), true);
            OldValue = Utils.valNull(OriginalEntity.FileSize.ToString(), true);
            if (NewValue != OldValue)
                Columns += ", [FileSize]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.MimeType);
            OldValue = Utils.valNull(OriginalEntity.MimeType);
            if (NewValue != OldValue)
                Columns += ", [MimeType]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.Notes);
            OldValue = Utils.valNull(OriginalEntity.Notes);
            if (NewValue != OldValue)
                Columns += ", [Notes]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.AttachmentType.ToString(), true);
            OldValue = Utils.valNull(OriginalEntity.AttachmentType.ToString(), true);
            if (NewValue != OldValue)
                Columns += ", [AttachmentType]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OriginalEntity.UpdatedBy.ToString(), true);
            if (NewValue != OldValue)
                Columns += ", [UpdatedBy]" + " = " + NewValue;
            NewValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OriginalEntity.UpdatedOn));
            if (NewValue != OldValue)
                Columns += ", [UpdatedOn]" + " = " + NewValue;
            NewValue = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue)
                Columns += ", [IsDeleted]" + " = " + NewValue;

            if (Columns == "") return null;

            var reader = await Utils.K("express1.VesselOwnershipAppnAttachment", Columns.Substring(2), Values.Substring(5).Replace("'null'", "null"));
            return DTO.VesselOwnershipAppnAttachment(reader);
        }

        public static async Task<int> Delete(VesselOwnershipAppnAttachment entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            string Columns = "", EntryID = "";
            var previousEntity = await Get(entity);
            EntryID = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
                EntryID = "null";
            Columns += " AND [EntryID] = " + EntryID;

            return await Utils.M("express1.VesselOwnershipAppnAttachment", Columns.Substring(5).Replace("'null'", "null"));
        }

        public static async Task<VesselOwnershipAppnAttachment> Get(VesselOwnershipAppnAttachment entity)
        {
            return (await VesselOwnershipAppnAttachment(entity.EntryID)).FirstOrDefault();
        }

        #if REPEAT // built in CRUD.VesselOwnershipAppnAttachment.cs
        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(int EntryID)
        {
            var reader = await Utils.V("express1.VesselOwnershipAppnAttachment_SELECTWHERE @EntryID = " + EntryID);
            return DTO.VesselOwnershipAppnAttachment(reader);
        }
        #endif
    }
}
