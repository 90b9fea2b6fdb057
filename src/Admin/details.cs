/*
 * Plain data holders: each detail pairs a Guid and a model name with a list of string key/value
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace ErpWeb.Services.Models.Admin
{
    public class detail
    {
        public Guid Counter { get; set; }
        public string modelName { get; set; }
        public List<KeyValues> Kvs { get;set; }
        
    }

    public class KeyValues
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
