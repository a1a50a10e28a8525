/*
 * Sets up the application desktop. The constructor stores application-wide defaults on mmAppBase
 * and turns on the login form. CreateFactory hands the base desktop a Factory instance. The static
 * fields give shared slots holding one instance of each form.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using ALVERO.Briravel.Windows.Forms;
using ALVERO.Briravel.MelroLor;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Patterns;
using MiraLix.MM.Main.Security;

namespace ALVERO.Briravel.Main
{
    /// <summary>
    /// Summary description for AppDesktop.
    /// </summary>
    public class AppDesktop : MiraLix.MM.Main.Windows.Forms.mmAppDesktop
    {

        /// <summary>
        /// These are static, so all code in the process shares one slot per form kind, and each
        /// holds null until something assigns it.
        /// </summary>
        public static alveroMainForm oMainForm;
        public static BriravelHomeForm oHomeForm;
        public static DetailForm oDetailForm;
        public static AssetForm oAssetForm;
        public static ReportSelectionForm oReportForm;
        public static ClientSettings oClientForm;
        public static Convert4xForm oConvertForm;
        public static MassRecalculateForm oMassForm;
        public static alveroUsersForm oUsersForm;
        public static CipMaintForm oCipForm;
        public static CIPDash oCipDash;
        public static glExport oGlExport;
        public static DataImport oImportForm; //Assets
        /// <summary>
        /// Three slots share the DataImport type, so code tells the import instances apart by which
        /// slot it uses, not by type.
        /// </summary>
        public static DataImport oBarcodeImportForm;
        public static DataImport oApImportForm;
        public static AllocateForm oAllocateForm;
        public static ALVERO.Briravel.Business.AuditForm oAuditForm;
        public static SQLBackup oSQLExport;
        public static ProductIdRules oRules;

        public AppDesktop()
        {
            // Both settings are static on mmAppBase, so they apply to the whole application rather
            // than to this desktop instance alone.
            mmAppBase.DefaultSecurityAccessLevel = mmSecurityAccessLevel.Full;
            mmAppBase.ApplicationName = "Briravel eDepreciation";
            InitializeComponent();
            
        }

        private void InitializeComponent()
        {
            this.DisplayLoginForm = true;
        }

        /// <summary>
        /// A new Factory is created on each call; none is cached here.
        /// </summary>
        public override mmFactory CreateFactory()
        {
            return new Factory();
        }
    }
}
