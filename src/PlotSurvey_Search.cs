using System;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public partial class PlotSurvey_Search
    {
        #region Declarations      
        private int? _EntryID_1 = null;
        private int? _EntryID_2 = null;
        private int? _PlotFK_1 = null;
        private int? _PlotFK_2 = null;
        private DateTime? _SurveyDate_1 = null;
        private DateTime? _SurveyDate_2 = null;
        private int? _LandSize_1 = null;
        private int? _LandSize_2 = null;
        private int? _LandSizeUnitFK_1 = null;
        private int? _LandSizeUnitFK_2 = null;
        private bool? _IsGPSComplete_1 = null;
        private bool? _IsGPSComplete_2 = null;
        #endregion
        
        #if REPEAT // built in PlotSurvey_Search.Criteria.cs
        public PlotSurvey_Search()
        {
        }
        #endif

        public string Search()
        {
            string sqlFilter = "" +
                "exec dbo.tbPlotSurvey_ALL " + SysDataSP + ", " +
                "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
                "" + ((EntryID_1 == null) ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") + "" +
                "" + ((EntryID_2 == null) ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") + "" +
                "" + ((PlotFK_1 == null) ? "" : ", @PlotFK_1 = " + MyCode.Utils.valNull(PlotFK_1.ToString(), true) + "") + "" +
                "" + ((PlotFK_2 == null) ? "" : ", @PlotFK_2 = " + MyCode.Utils.valNull(PlotFK_2.ToString(), true) + "") + "" +
                "" + ((SurveyDate_1 == null) ? "" : ", @SurveyDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(SurveyDate_1))) + "" +
                "" + ((SurveyDate_2 == null) ? "" : ", @SurveyDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(SurveyDate_2))) + "" +
                "" + ((LandSize_1 == null) ? "" : ", @LandSize_1 = " + MyCode.Utils.valNull(LandSize_1.ToString(), true) + "") + "" +
                "" + ((LandSize_2 == null) ? "" : ", @LandSize_2 = " + MyCode.Utils.valNull(LandSize_2.ToString(), true) + "") + "" +
                "" + ((LandSizeUnitFK_1 == null) ? "" : ", @LandSizeUnitFK_1 = " + MyCode.Utils.valNull(LandSizeUnitFK_1.ToString(), true) + "") + "" +
                "" + ((LandSizeUnitFK_2 == null) ? "" : ", @LandSizeUnitFK_2 = " + MyCode.Utils.valNull(LandSizeUnitFK_2.ToString(), true) + "") + "" +
                "" + ((IsGPSComplete_1 == null) ? "" : ", @IsGPSComplete_1 = " + MyCode.Utils.valNull(IsGPSComplete_1.ToString(), true) + "") + "";
            return (sqlFilter);
        }

        #region List Properties
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }
        public int? PlotFK_1
        {
            get { return this._PlotFK_1; }
            set { this._PlotFK_1 = value; }
        }
        public int? PlotFK_2
        {
            get { return this._PlotFK_2; }
            set { this._PlotFK_2 = value; }
        }
        public DateTime? SurveyDate_1
        {
            get { return this._SurveyDate_1; }
            set { this._SurveyDate_1 = value; }
        }
        #if REPEAT // built in PlotSurvey_Search.Criteria.cs
        public DateTime? SurveyDate_2
        {
            get { return this._SurveyDate_2; }
            set { this._SurveyDate_2 = value; }
        }
        #endif
        public int? LandSize_1
        {
            get { return this._LandSize_1; }
            set { this._LandSize_1 = value; }
        }
        public int? LandSize_2
        {
            get { return this._LandSize_2; }
            set { this._LandSize_2 = value; }
        }
        public int? LandSizeUnitFK_1
        {
            get { return this._LandSizeUnitFK_1; }
            set { this._LandSizeUnitFK_1 = value; }
        }
        public int? LandSizeUnitFK_2
        {
            get { return this._LandSizeUnitFK_2; }
            set { this._LandSizeUnitFK_2 = value; }
        }
        public bool? IsGPSComplete_1
        {
            get { return this._IsGPSComplete_1; }
            set { this._IsGPSComplete_1 = value; }
        }
        public bool? IsGPSComplete_2
        {
            get { return this._IsGPSComplete_2; }
            set { this._IsGPSComplete_2 = value; }
        }
        #endregion
    }
}
