using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GeneralClass;
using wsTrekkerWinServices;

namespace SystemClass
{
    /// <summary>
    /// The program's globals: system definitions, rights, captions, message texts, the filter
    /// choices carried between filter forms, and the settings-based values. LoadGlobals fills them
    /// once at start.
    /// </summary>
    public class General
    {
        /// <summary>The mode a screen or panel is opened in.</summary>
        public enum FormMode
        {
            New,
            Edit,
            View
        }

        public static SystemDef objSystemDef = new SystemDef();
        public static ReturnTypes objReturnTypes = new ReturnTypes();
        /// <summary>The main window (an MDI container with a public GetFormInfoByID(string)).</summary>
        public static Form gblMainForm;

        /// <summary>Tables[0]: one row a right, primary key on the rights ID.</summary>
        public static DataSet gbldsRights = KeyOnFirstColumn(NewDataSet("Rights",
            "RightID", typeof(long), "RightDesc", typeof(string), "RightNoAccess", typeof(bool), "RightAdd", typeof(bool),
            "Image", typeof(string), "ShortCut", typeof(string), "ToolTip", typeof(string), "RptParam", typeof(string),
            "FKFormID", typeof(long)));
        /// <summary>Tables[0]: ControlName, EnglishName.</summary>
        public static DataSet gbldsCaptions = NewDataSet("Captions", "ControlName", typeof(string), "EnglishName", typeof(string));
        /// <summary>Tables[0]: MessageKey, MessageText; read by MessageClass.</summary>
        public static DataSet gbldsMessages = NewDataSet("Messages", "MessageKey", typeof(string), "MessageText", typeof(string));
        /// <summary>Tables[0]: Word.</summary>
        public static DataSet gbldsWordList = NewDataSet("WordList", "Word", typeof(string));
        /// <summary>Tables[0]: the user's stock locations, FKLocationID and StockLocation.</summary>
        public static DataSet gbldsUserLocation = NewDataSet("UserLocation", "FKLocationID", typeof(long), "StockLocation", typeof(string));

        // Filter choices kept by the filter forms between openings; null until a form first closes.
        public static DataSet gbldsFilterAccount;
        public static DataSet gbldsFilterCustomer;
        public static DataSet gbldsFilterVendor;
        public static DataSet gbldsFilterReferby;
        public static DataSet gbldsFilterProduct;
        public static DataSet gbldsFilterLocation;
        // Attribute tables the filter forms add and replace; they must exist from the start.
        public static DataSet gbldsFilterAccAttribute = new DataSet();
        public static DataSet gbldsFilterPartyAttribute = new DataSet();
        public static DataSet gbldsFilterVendorAttribute = new DataSet();
        public static DataSet gbldsFilterReferbyAttribute = new DataSet();
        public static DataSet gbldsFilterProdAttribute = new DataSet();

        public static string gblstrExecutableDir = Application.StartupPath;
        public static string gblstrRGProductName = "";
        public static string gblstrDateFormat = "";
        public static string gblstrBarcodePort = "";
        // The report database of the C1 report fields (PrintData): server, database and login.
        public static string gblstrServerName = "";
        public static string gblstrDBName = "";
        public static string gblstrUID = "";
        public static string gblstrPassword = "";
        public static bool gblboolDotMatrixPrinter;
        public static bool gblboolThermalPrinter;
        public static bool gblboolProdUniqueID;

        /// <summary>
        /// Fills the globals at start. Every setting (appSettings) whose key names a member of
        /// objSystemDef or objReturnTypes sets that member; the keys ProductName, BarcodePort,
        /// ProdUniqueID, DBServerName, DBName, DBUserID and DBPassword set the gbl values. Then
        /// the application server's tables for the settings' UserID are taken (LoadServerTables).
        /// </summary>
        public static void LoadGlobals()
        {
            NameValueCollection Settings = ConfigurationManager.AppSettings;
            foreach (string Key in Settings.AllKeys)
            {
                SetSystemValue(Key, Settings[Key]);
            }
            // The folder of the program's files (its settings and data file), also when a host
            // such as a test runner starts it; exports and mail attachments go in its BRIRONEXTemp.
            gblstrExecutableDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(gblstrExecutableDir, "BRIRONEXTemp"));
            gblstrRGProductName = Settings["ProductName"] ?? "";
            gblstrBarcodePort = Settings["BarcodePort"] ?? "";
            gblboolProdUniqueID = BrironexConvert.ToBoolean(Settings["ProdUniqueID"]);
            gblstrServerName = Settings["DBServerName"] ?? "";
            gblstrDBName = Settings["DBName"] ?? "";
            gblstrUID = Settings["DBUserID"] ?? "";
            gblstrPassword = Settings["DBPassword"] ?? "";

            // Server tables: the user's system defaults, rights, captions and message texts.
            using (wsGeneralService Service = new wsGeneralService())
            {
                LoadServerTables(Service.wsGetSystemDefault(objSystemDef.UserID).Tables[0], Service.wsGetUserRights(objSystemDef.UserID).Tables[0],
                    Service.wsGetCaptions().Tables[0], Service.wsGetMessages().Tables[0]);
            }
        }

        /// <summary>
        /// Takes the server's tables: system-default rows (SysDefKey, SysDefValue) set the members
        /// they name; the rights (keyed on their first column when they have no primary key),
        /// captions and message texts replace the current ones. A null table leaves its part as is.
        /// </summary>
        public static void LoadServerTables(DataTable SystemDefaults, DataTable Rights, DataTable Captions, DataTable Messages)
        {
            if (SystemDefaults != null)
            {
                // Rows for all users (FKUserID 0) first, so that the user's own rows win.
                DataRow[] Rows = SystemDefaults.Columns.Contains("FKUserID") ? SystemDefaults.Select("", "FKUserID") : SystemDefaults.Select();
                foreach (DataRow Row in Rows)
                {
                    SetSystemValue(BrironexConvert.ToString(Row["SysDefKey"]), BrironexConvert.ToString(Row["SysDefValue"]));
                }
                SetSystemMirrors();
            }
            if (Rights != null)
            {
                DataSet dsRights = new DataSet();
                dsRights.Tables.Add(Rights.Copy());
                gbldsRights = KeyOnFirstColumn(dsRights);
            }
            if (Captions != null)
            {
                gbldsCaptions = new DataSet();
                gbldsCaptions.Tables.Add(Captions.Copy());
            }
            if (Messages != null)
            {
                gbldsMessages = new DataSet();
                gbldsMessages.Tables.Add(Messages.Copy());
            }
        }

        /// <summary>
        /// Sets the member of objSystemDef or objReturnTypes that Name names (any case) from its
        /// text; a name that is neither is ignored.
        /// </summary>
        public static void SetSystemValue(string Name, string Value)
        {
            foreach (object Target in new object[] { objSystemDef, objReturnTypes })
            {
                FieldInfo Field = Target.GetType().GetField(Name ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (Field != null)
                {
                    Field.SetValue(Target, ConvertText(Value, Field.FieldType));
                    return;
                }
            }
        }

        private static object ConvertText(string Value, Type FieldType)
        {
            if (FieldType == typeof(string)) return Value ?? "";
            if (FieldType == typeof(bool)) return BrironexConvert.ToBoolean(Value);
            if (FieldType == typeof(char)) return BrironexConvert.ToChar(Value);
            if (FieldType == typeof(int)) return BrironexConvert.ToInt32(Value);
            if (FieldType == typeof(long)) return BrironexConvert.ToInt64(Value);
            // Stored numbers and dates are read in the invariant culture first.
            decimal Number;
            if (FieldType == typeof(decimal) || FieldType == typeof(float))
            {
                if (!decimal.TryParse(Value, NumberStyles.Any, CultureInfo.InvariantCulture, out Number))
                {
                    Number = BrironexConvert.ToDecimal(Value);
                }
                return FieldType == typeof(float) ? (object)(float)Number : Number;
            }
            DateTime Date;
            if (FieldType == typeof(DateTime))
            {
                return DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out Date) ? Date : BrironexConvert.ToDateTime(Value);
            }
            if (FieldType.IsEnum)
            {
                try
                {
                    return Enum.Parse(FieldType, Value ?? "", true);
                }
                catch (ArgumentException)
                {
                    return Activator.CreateInstance(FieldType);
                }
            }
            return Convert.ChangeType(Value, FieldType);
        }

        /// <summary>The gbl values that repeat a system definition.</summary>
        private static void SetSystemMirrors()
        {
            gblstrDateFormat = objSystemDef.DateFormat;
            gblboolDotMatrixPrinter = objSystemDef.DotMatrixPrinter;
            gblboolThermalPrinter = objSystemDef.ThermalPrinter;
        }

        private static DataSet NewDataSet(string TableName, params object[] Columns)
        {
            DataTable Table = new DataTable(TableName);
            for (int i = 0; i < Columns.Length; i += 2)
            {
                Table.Columns.Add((string)Columns[i], (Type)Columns[i + 1]);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(Table);
            return ds;
        }

        /// <summary>Gives Tables[0] a primary key on its first column when it has none (for Rows.Find).</summary>
        private static DataSet KeyOnFirstColumn(DataSet ds)
        {
            DataTable Table = ds.Tables[0];
            if (Table.PrimaryKey.Length == 0)
            {
                Table.PrimaryKey = new DataColumn[] { Table.Columns[0] };
            }
            return ds;
        }

        /// <summary>
        /// The stored password as given: neither the tree nor its data shows an encryption
        /// scheme, so stored values are taken as plain text.
        /// </summary>
        public static string Decrypt(string Value)
        {
            return Value ?? "";
        }

        /// <summary>True when Value is not empty and holds only the digits 0-9.</summary>
        public static bool IsDigit(string Value)
        {
            if (string.IsNullOrEmpty(Value))
            {
                return false;
            }
            foreach (char c in Value)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Evaluates a DataColumn expression (e.g. "NetAmt - Discount") against one row and returns
        /// the result as text.
        /// </summary>
        public static string EvaluateExpression(string Expression, DataRow Row)
        {
            DataTable Table = Row.Table.Clone();
            Table.ImportRow(Row);
            DataColumn Result = Table.Columns.Add("__EvaluateExpression", typeof(string));
            Result.Expression = Expression;
            return BrironexConvert.ToString(Table.Rows[0][Result]);
        }

        private static readonly string[] Ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// An amount in words in the Indian numbering (crore, lakh, thousand, hundred), led by the
        /// home currency name, with the paise after "and": 1250.50 gives
        /// "Rupees One Thousand Two Hundred Fifty and Fifty Paise Only".
        /// </summary>
        public static string ConvertAmountinWords(decimal Amount)
        {
            decimal Rounded = Math.Round(Math.Abs(Amount), 2, MidpointRounding.AwayFromZero);
            long Whole = (long)decimal.Truncate(Rounded);
            int Paise = (int)((Rounded - Whole) * 100);
            StringBuilder Words = new StringBuilder();
            if (Amount < 0)
            {
                Words.Append("Minus ");
            }
            if (objSystemDef.HomeCurrencyName.Trim() != "")
            {
                Words.Append(objSystemDef.HomeCurrencyName.Trim()).Append(' ');
            }
            Words.Append(Whole == 0 ? "Zero" : NumberInWords(Whole));
            if (Paise > 0)
            {
                Words.Append(" and ").Append(NumberInWords(Paise)).Append(" Paise");
            }
            return Words.Append(" Only").ToString();
        }

        private static string NumberInWords(long Number)
        {
            StringBuilder Words = new StringBuilder();
            long Crore = Number / 10000000;
            Number %= 10000000;
            if (Crore > 0)
            {
                Words.Append(NumberInWords(Crore)).Append(" Crore ");
            }
            long[] Parts = { Number / 100000, Number / 1000 % 100, Number / 100 % 10, Number % 100 };
            string[] Names = { " Lakh ", " Thousand ", " Hundred ", "" };
            for (int i = 0; i < Parts.Length; i++)
            {
                if (Parts[i] > 0)
                {
                    Words.Append(Parts[i] < 20 ? Ones[Parts[i]] : (Tens[Parts[i] / 10] + " " + Ones[Parts[i] % 10]).Trim()).Append(Names[i]);
                }
            }
            return Words.ToString().Trim();
        }
    }
}
