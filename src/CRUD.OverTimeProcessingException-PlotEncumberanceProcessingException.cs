namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.OverTimeProcessingException.cs
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<OverTimeProcessingException>> OverTimeProcessingException(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V("EXEC OTPE.Processing_Get " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.OverTimeProcessingException(dr);
        }
        #endif
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<OverTimeProcessingException>> OverTimeProcessingException(string CategoryId, string ItemId, string StatusDate)
        {
            int n;
            System.DateTime statusDate;
            if (CategoryId.ToLower() != "null" && !int.TryParse(CategoryId, out n)) throw new System.Exception("Invalid CategoryId");
            if (ItemId.ToLower() != "null" && !int.TryParse(ItemId, out n)) throw new System.Exception("Invalid ItemId");
            if (StatusDate.ToLower() != "null" && !System.DateTime.TryParse(StatusDate, out statusDate)) throw new System.Exception("Invalid StatusDate");

            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V("EXEC OTPE.Processing_GetAll " + CategoryId + ", " + ItemId + ", " + MyCode.Utils.SingleQuotesExceptNull(StatusDate));
            return DTO.OverTimeProcessingException(dr);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<OverTimeProcessingException>> OverTimeProcessingException(string LoginID, int CategoryId, int ItemId)
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.OverTimeProcessingException.ALL(LoginID, CategoryId, ItemId));
            return DTO.OverTimeProcessingException(dr);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<OverTimeProcessingException>> OverTimeProcessingException(string LoginID, string UtilizeDate, int AdjustedNoPayHours, int CategoryId, int ItemId)
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.OverTimeProcessingException.ALL(LoginID, CategoryId, ItemId) +
                ", @UtilizeDate='" + (UtilizeDate ?? "").Replace("'", "''") + "'," +
                "@AdjustedNoPayHours=" + AdjustedNoPayHours.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.OverTimeProcessingException(dr);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<OverTimeProcessingException>> OverTimeProcessingException(string LoginID, int CategoryId, int ItemId, string ExtraParameters)
        {
            if (!IsFilterCondition(ExtraParameters)) throw new System.Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.OverTimeProcessingException.ALL(LoginID, CategoryId, ItemId) + ExtraParameters);
            return DTO.OverTimeProcessingException(dr);
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<PlotEncumberanceProcessingException>> Insert(PlotEncumberanceProcessingException model)
        {
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Create);

            string sqlCommand = "",
                wv = "",
                valueToCompare = "",
                parameters = "",
                paramNames = "";

            //Must be assigned
            wv = MyCode.Utils.valNull(model.PlotEncumberanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            parameters += " AND PlotEncumberanceFK = " + wv;
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", PlotEncumberanceFK";
            paramNames = paramNames + ", PlotEncumberanceFK=" + wv;
            //Must be assigned
            wv = MyCode.Utils.valNull(model.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            parameters += " AND ExceptionTypeFK = " + wv;
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", ExceptionTypeFK";
            paramNames = paramNames + ", ExceptionTypeFK=" + wv;

            wv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.DateRaised));
            parameters += " AND DateRaised = " + wv;
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", DateRaised";
            paramNames = paramNames + ", DateRaised=" + wv;

            wv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.DateResolved));
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", DateResolved";
            paramNames = paramNames + ", DateResolved=" + wv;

            wv = MyCode.Utils.valNull(model.ExceptionNotes);
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", ExceptionNotes";
            paramNames = paramNames + ", ExceptionNotes=" + wv;

            wv = MyCode.Utils.valNull(model.ResolutionNotes);
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", ResolutionNotes";
            paramNames = paramNames + ", ResolutionNotes=" + wv;

            //Must be assigned
            wv = MyCode.Utils.valNull(model.CreatedBy.ToString(), true);
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", CreatedBy";
            paramNames = paramNames + ", CreatedBy=" + wv;

            //Must be assigned
            wv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.CreatedOn));
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", CreatedOn";
            paramNames = paramNames + ", CreatedOn=" + wv;

            wv = "null";
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", UpdatedBy";
            paramNames = paramNames + ", UpdatedBy=" + wv;

            wv = "null";
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", UpdatedOn";
            paramNames = paramNames + ", UpdatedOn=" + wv;
            //Must be assigned
            wv = "0";
            valueToCompare = valueToCompare + ", " + wv;
            sqlCommand = sqlCommand + ", IsDeleted";
            paramNames = paramNames + ", IsDeleted=" + wv;

            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.I("PlotEncumberanceProcessingException",
                sqlCommand.Substring(2), valueToCompare.Substring(2), paramNames.Substring(2), parameters.Substring(5).Replace(";", ""));
             
            return DTO.PlotEncumberanceProcessingException(dr);
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<PlotEncumberanceProcessingException>> Update(PlotEncumberanceProcessingException model)
        {
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Edit);
             
            string s = "", s2 = "", s3 ="", s4 ="";
            PlotEncumberanceProcessingException oldValue = await GetOldValue(model);
            PlotEncumberanceProcessingException oldValue2;
            oldValue2 = oldValue;
            oldValue = null;

            s3 = MyCode.Utils.valNull(model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            s = s + ", EntryID=" + s3;

            s3 = MyCode.Utils.valNull(model.PlotEncumberanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            s4 = MyCode.Utils.valNull(oldValue2.PlotEncumberanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (s3 != s4) s2 = s2 + ", PlotEncumberanceFK=" + s3;

            s3 = MyCode.Utils.valNull(model.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            s4 = MyCode.Utils.valNull(oldValue2.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (s3 != s4) s2 = s2 + ", ExceptionTypeFK=" + s3;

            s3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.DateRaised));
            s4 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldValue2.DateRaised));
            if (s3 != s4) s2 = s2 + ", DateRaised=" + s3;

            s3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.DateResolved));
            s4 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldValue2.DateResolved));
            if (s3 != s4) s2 = s2 + ", DateResolved=" + s3;

            s3 = MyCode.Utils.valNull(model.ExceptionNotes);
            s4 = MyCode.Utils.valNull(oldValue2.ExceptionNotes);
            if (s3 != s4) s2 = s2 + ", ExceptionNotes=" + s3;

            s3 = MyCode.Utils.valNull(model.ResolutionNotes);
            s4 = MyCode.Utils.valNull(oldValue2.ResolutionNotes);
            if (s3 != s4) s2 = s2 + ", ResolutionNotes=" + s3;

            s3 = MyCode.Utils.valNull(model.UpdatedBy.ToString(), true);
            s4 = MyCode.Utils.valNull(oldValue2.UpdatedBy.ToString(), true);
            if (s3 != s4) s2 = s2 + ", UpdatedBy=" + s3;

            s3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.UpdatedOn));
            s4 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldValue2.UpdatedOn));
            if (s3 != s4) s2 = s2 + ", UpdatedOn=" + s3;

            s3 = MyCode.Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            s4 = MyCode.Utils.valNull(oldValue2.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (s3 != s4) s2 = s2 + ", IsDeleted=" + s3;

            if (s2 == "")
                return null;

            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.K("PlotEncumberanceProcessingException", s2.Substring(2), s.Substring(2).Replace(";", ""));
            return DTO.PlotEncumberanceProcessingException(dr);
        }

        static async System.Threading.Tasks.Task<PlotEncumberanceProcessingException> GetOldValue(PlotEncumberanceProcessingException model)
        {
            PlotEncumberanceProcessingException found = await ErpWeb.Services.Models.PlotEncumberanceProcessingException.Get(model.EntryID);
            PlotEncumberanceProcessingException result;
            result = found;
            found = null;
            return result;
        }

        public static async System.Threading.Tasks.Task<int> Delete(PlotEncumberanceProcessingException model)
        {
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Delete);

            string s = "", s2;
            PlotEncumberanceProcessingException oldValue = await GetOldValue(model);
            s2 = model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s2))
                s2 = "null";
            s = s + ", EntryID=" + s2;

            int iQ = await MyCode.Utils.M("PlotEncumberanceProcessingException", s.Substring(2).Replace(";", ""));
            return iQ;
        }
    }
}
