/*
 * Groups, in one serializable data contract, a grid panel, a row-count label, page and total-page
 * text boxes, and string and enum values for a prefilter, sort column, column filters and view
 * type.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace HttpDefault.App_Code
{
    /// <summary>
    /// Both serialization attributes are applied, and every property carries DataMember, so each
    /// one is part of the contract.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class ActiveControls
    {
        [DataMember]
        public Ext.Net.GridPanel rgv { get; set; }

        [DataMember]
        public System.Web.UI.WebControls.Label lblTotalRows { get; set; }

        [DataMember]
        public System.Web.UI.WebControls.TextBox txtPage { get; set; }

        [DataMember]
        public System.Web.UI.WebControls.TextBox txtTotalPages { get; set; }

        [DataMember]
        public string prefilter { get; set; }

        [DataMember]
        public DSLCommon.Add.PreFilter prefilterType { get; set; }

        [DataMember]
        public string sortColumn { get; set; }
        [DataMember]
        public string columnFilters { get; set; }


        [DataMember]
        public DSLCommon.Add.ViewType ViewType { get; set; }
    }


}
