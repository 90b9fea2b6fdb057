using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// For search
    /// </summary>
    [Serializable]
    public partial class EmailReport_Search
    {
        #if REPEAT // built in EmailReport_Search.Criteria.cs
        private string _SysDataSP = "exec [dbo].[_App_EmailReport_Controller]";
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        #endif


    }
}
