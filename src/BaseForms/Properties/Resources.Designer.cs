using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BaseForms.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx (embedded as BaseForms.Properties.Resources), by name.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new ResourceManager("BaseForms.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap Get(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap Barcode { get { return Get("Barcode"); } }
        internal static Bitmap BillingHead { get { return Get("BillingHead"); } }
        internal static Bitmap CancelChanges { get { return Get("CancelChanges"); } }
        internal static Bitmap CancelEntry { get { return Get("CancelEntry"); } }
        internal static Bitmap Cancelled { get { return Get("Cancelled"); } }
        internal static Bitmap CheckList { get { return Get("CheckList"); } }
        internal static Bitmap CtrlAltL { get { return Get("CtrlAltL"); } }
        internal static Bitmap Ctrl_Alt_A_16_ { get { return Get("Ctrl_Alt_A_16_"); } }
        internal static Bitmap Ctrl_Alt_B_16_ { get { return Get("Ctrl_Alt_B_16_"); } }
        internal static Bitmap Ctrl_Alt_C_16_ { get { return Get("Ctrl_Alt_C_16_"); } }
        internal static Bitmap Ctrl_Alt_D_16_ { get { return Get("Ctrl_Alt_D_16_"); } }
        internal static Bitmap Ctrl_Alt_E_16_ { get { return Get("Ctrl_Alt_E_16_"); } }
        internal static Bitmap Ctrl_Alt_F_16_ { get { return Get("Ctrl_Alt_F_16_"); } }
        internal static Bitmap Ctrl_Alt_G_16_ { get { return Get("Ctrl_Alt_G_16_"); } }
        internal static Bitmap Ctrl_Alt_H_16_ { get { return Get("Ctrl_Alt_H_16_"); } }
        internal static Bitmap Ctrl_Alt_I_16_ { get { return Get("Ctrl_Alt_I_16_"); } }
        internal static Bitmap Ctrl_Alt_J_16_ { get { return Get("Ctrl_Alt_J_16_"); } }
        internal static Bitmap Ctrl_Alt_L_16_ { get { return Get("Ctrl_Alt_L_16_"); } }
        internal static Bitmap Ctrl_Alt_M_16_ { get { return Get("Ctrl_Alt_M_16_"); } }
        internal static Bitmap Ctrl_Alt_N_16_ { get { return Get("Ctrl_Alt_N_16_"); } }
        internal static Bitmap Ctrl_Alt_O_16_ { get { return Get("Ctrl_Alt_O_16_"); } }
        internal static Bitmap Ctrl_Alt_P_16_ { get { return Get("Ctrl_Alt_P_16_"); } }
        internal static Bitmap Ctrl_Alt_R_16_ { get { return Get("Ctrl_Alt_R_16_"); } }
        internal static Bitmap Ctrl_Alt_S_16_ { get { return Get("Ctrl_Alt_S_16_"); } }
        internal static Bitmap Ctrl_Alt_T_16_ { get { return Get("Ctrl_Alt_T_16_"); } }
        internal static Bitmap Ctrl_Alt_U_16_ { get { return Get("Ctrl_Alt_U_16_"); } }
        internal static Bitmap Ctrl_Alt_W_16_ { get { return Get("Ctrl_Alt_W_16_"); } }
        internal static Bitmap Ctrl_Alt_Y_16_ { get { return Get("Ctrl_Alt_Y_16_"); } }
        internal static Bitmap Ctrl_Alt_Z_16_ { get { return Get("Ctrl_Alt_Z_16_"); } }
        internal static Bitmap Ctrl_D { get { return Get("Ctrl_D"); } }
        internal static Bitmap CustomerMaster { get { return Get("CustomerMaster"); } }
        internal static Bitmap CustomerProdWiseSales { get { return Get("CustomerProdWiseSales"); } }
        internal static Bitmap Delete2 { get { return Get("Delete2"); } }
        internal static Bitmap Draft3 { get { return Get("Draft3"); } }
        internal static Bitmap Drafted { get { return Get("Drafted"); } }
        internal static Bitmap Export2Excel { get { return Get("Export2Excel"); } }
        internal static Bitmap ExportImportFormats { get { return Get("ExportImportFormats"); } }
        internal static Bitmap ExportImportVouchers { get { return Get("ExportImportVouchers"); } }
        internal static Bitmap GRAPH07 { get { return Get("GRAPH07"); } }
        internal static Bitmap Information___Asterisk { get { return Get("Information___Asterisk"); } }
        internal static Bitmap Lock6 { get { return Get("Lock6"); } }
        internal static Bitmap New21 { get { return Get("New21"); } }
        internal static Bitmap Options5 { get { return Get("Options5"); } }
        internal static Bitmap Options6 { get { return Get("Options6"); } }
        internal static Bitmap Options7 { get { return Get("Options7"); } }
        internal static Bitmap Options8 { get { return Get("Options8"); } }
        internal static Bitmap Preview { get { return Get("Preview"); } }
        internal static Bitmap Print1 { get { return Get("Print1"); } }
        internal static Bitmap PrintOptions { get { return Get("PrintOptions"); } }
        internal static Bitmap ProdCustWiseSales { get { return Get("ProdCustWiseSales"); } }
        internal static Bitmap ProductVendorWisePurchase { get { return Get("ProductVendorWisePurchase"); } }
        internal static Bitmap ReferByMaster { get { return Get("ReferByMaster"); } }
        internal static Bitmap Report6 { get { return Get("Report6"); } }
        internal static Bitmap Reports0 { get { return Get("Reports0"); } }
        internal static Bitmap Reports1 { get { return Get("Reports1"); } }
        internal static Bitmap Reports2 { get { return Get("Reports2"); } }
        internal static Bitmap Reports3 { get { return Get("Reports3"); } }
        internal static Bitmap Reports4 { get { return Get("Reports4"); } }
        internal static Bitmap Reports5 { get { return Get("Reports5"); } }
        internal static Bitmap Reports7 { get { return Get("Reports7"); } }
        internal static Bitmap Reports8 { get { return Get("Reports8"); } }
        internal static Bitmap Save1 { get { return Get("Save1"); } }
        internal static Bitmap SaveLayout { get { return Get("SaveLayout"); } }
        internal static Bitmap SendSMS { get { return Get("SendSMS"); } }
        internal static Bitmap SetGridLayout { get { return Get("SetGridLayout"); } }
        internal static Bitmap TaxCategory { get { return Get("TaxCategory"); } }
        internal static Bitmap TransactionLogs { get { return Get("TransactionLogs"); } }
        internal static Bitmap TransactionSeries { get { return Get("TransactionSeries"); } }
        internal static Bitmap Unsaved { get { return Get("Unsaved"); } }
        internal static Bitmap UserCheckList { get { return Get("UserCheckList"); } }
        internal static Bitmap VendorMaster { get { return Get("VendorMaster"); } }
        internal static Bitmap VendorProductWisePurchase { get { return Get("VendorProductWisePurchase"); } }
        internal static Bitmap add { get { return Get("add"); } }
        internal static Bitmap help { get { return Get("help"); } }
        internal static Bitmap image { get { return Get("image"); } }
        internal static Bitmap sbPrint_large { get { return Get("sbPrint_large"); } }
        internal static Bitmap search { get { return Get("search"); } }
    }
}
