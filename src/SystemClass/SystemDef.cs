using System;
using System.Drawing;

namespace SystemClass
{
    /// <summary>
    /// The system definitions of the logged-in user and branch (General.objSystemDef). Each field
    /// is filled by name from the program's settings and from the server's system-default rows
    /// (SysDefKey/SysDefValue), see General.SetSystemValue.
    /// </summary>
    public class SystemDef
    {
        // User and rights
        public long UserID;
        public bool IsAdmin;
        public string UserLocationID = "";
        public string RestrictedSeries = "";

        // Company and branch header
        public string CompanyName = "";
        public string BranchName = "";
        /// <summary>"S" consignee agent, "D" distributor.</summary>
        public string BranchType = "";
        public string BranchAdd = "";
        public string BranchContact1 = "";
        public string BranchContact2 = "";
        public string BranchPincode = "";
        public string BranchLIC1 = "";
        public string BranchGSTIN = "";
        public bool BranchHandling;
        public string RegBusinessType = "";
        public string HomeCurrencyName = "";

        // Formats and display
        public string DateFormat = "";
        public int AmountRoundOfFactor;
        public bool AmountOnFourDec;
        public int ProductCount;
        public bool UseCaptionMaster;
        public string LBLFont = "";
        public float LBLFontSize;
        public FontStyle LBLFontStyle;
        public int ImageSize;
        public int UploadImageWidth;
        public int UploadImageHeight;
        public bool MessageBoxSound;
        public bool PullDownMenu;
        public bool MinRibbon;
        public bool CarryFwdFilter;
        public DateTime LockDateMax;
        /// <summary>The in-app clipboard of ExportData: a table as XML, null when empty.</summary>
        public string ExportXML;

        // Printing
        public bool LaserPrinter;
        public bool DotMatrixPrinter;
        public bool ThermalPrinter;
        public string DotMatrixPort = "";
        public string CutCommand = "";
        public int NoofColumns;
        public int LeftMargin;
        public int RightMargin;
        public bool PrintDate;
        public bool PrintPageNo;
        public bool FixedLengthFormat;
        public bool UseZeroTearFacility;
        public int NoOfLinesToMoveForward;

        // Products, rates and discounts
        public bool ProdBarcode;
        public bool ProdBatch;
        public bool ProdColor;
        public bool ProdExpiryDt;
        public bool ProdMfgDt;
        public bool TradeRate;
        public bool DistributionRate;
        public bool RateOnColourBasis;
        public bool UseCaseLotForExtRate;
        public bool TradeDisc;
        public bool SchemeDisc;
        public bool LotDisc;
        public bool EditDisc;
        public bool ShowMsgForAlreadyPurchased;
        /// <summary>'I' on item value, otherwise on net value.</summary>
        public char CashDiscCalcOn;

        // Units
        public string Unit1 = "";
        public string Unit2 = "";
        public string Unit4 = "";
        public string Unit5 = "";
        public string Unit6 = "";
        public string Unit7 = "";
        public string Unit8 = "";
        public string Unit9 = "";
        public string UnitCaseLot = "";
        public decimal Unit4RateFactor;
        public decimal Unit5RateFactor;
        public decimal Unit6RateFactor;
        public decimal Unit7RateFactor;
        public decimal Unit8RateFactor;
        public decimal Unit9RateFactor;
        public string RateFlagRateUnit4 = "";
        public string RateFlagRateUnit5 = "";
        public string RateFlagRateUnit6 = "";
        public string RateFlagRateUnit7 = "";
        public string RateFlagRateUnit8 = "";
        public string RateFlagRateUnit9 = "";
        public string RateFlagRateUnitCaseLot = "";

        // Account groups excluded from account lists
        public long CashGroup;
        public long BankGroup;
        public long SundryCreditors;
        public long SundryDebtors;
    }

    /// <summary>
    /// The IDs of the return types (General.objReturnTypes), filled by name like SystemDef.
    /// </summary>
    public class ReturnTypes
    {
        public long ExpiryID;
        public long ShelfExpiryID;
        public long DamagedID;
        public long SaleableID;
        public long RecdShortID;
    }
}
