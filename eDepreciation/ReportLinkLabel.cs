/*
 * A link label that carries the settings of a report as designer-visible properties: a heading
 * name, the name of the report class, arrays of field names, types and formulas, and a string of
 * additional export fields. The class only stores these values and does no checking, so any code
 * that acts on the link must validate and interpret them.
 */
using System;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Summary description for CrystalReportLabel.
	/// </summary>
    public class ReportLinkLabel : MiraLix.MM.Main.Windows.Forms.mmLinkLabel
    {

        /// <summary>
        /// The string settings start as empty strings rather than null.
        /// </summary>
        private string _reportName = "";
        private string _reportClass = "";
        /// <summary>
        /// The three arrays start as null until set, so readers must test for null before indexing
        /// or reading Length.
        /// </summary>
        private string[] _reportFieldNames;
        private string[] _reportFieldTypes;
        private string[] _reportFieldFormulas;
        private string _additionalFields = "";

        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Name of the report displayed in the heading")]
        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        [System.ComponentModel.Description("Name of the Crystal Reports class with the report definition")]
        [System.ComponentModel.DefaultValue("")]
        public string ReportClass
        {
            get { return _reportClass; }
            set { _reportClass = value; }
        }

        [System.ComponentModel.Description("Array of report field names")]
        [System.ComponentModel.DefaultValue("")]
        public string[] ReportFieldNames
        {
            // The getter returns the stored array itself, so changing an element through it
            // changes the label's setting without calling the setter.
            get { return _reportFieldNames; }
            set { _reportFieldNames = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Array of report field types")]
        public string[] ReportFieldTypes
        {
            get { return _reportFieldTypes; }
            set { _reportFieldTypes = value; }
        }

        [System.ComponentModel.Description("Array of report field formulas")]
        [System.ComponentModel.DefaultValue("")]
        public string[] ReportFieldFormulas
        {
            get { return _reportFieldFormulas; }
            set { _reportFieldFormulas = value; }
        }

        [System.ComponentModel.Description("Additional fields for report export")]
        [System.ComponentModel.DefaultValue("")]
        public string AdditionalFields
        {
            // AdditionalFields is one string rather than an array, so any separator inside it is
            // up to its readers.
            get { return _additionalFields; }
            set { _additionalFields = value; }
        }

    }
}
