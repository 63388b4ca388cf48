/*
 * Turns a license key's option values into display strings for each product family. Each class
 * reads the Products option from QuestKeyData as a bit field. Edition takes the first set bit in a
 * fixed priority order, and Options joins the names of certain add-on bits with a comma and a
 * space. Names come from a string array indexed by the same enum value as the bit, so each array
 * must stay aligned with its enum. The Db2 and Sap classes also read the Platforms option, matched
 * as a whole value rather than bit by bit.
 */
using System;
using Quest.Licensing;
using System.Collections.Generic;

namespace Installer.BLL
{
    public class OracleKeyOptions
    {
        private QuestKeyData _keydata;

        /// <summary>
        /// Indexed by OracleEditionBits, and entries 7 and 8 are used only by Options.
        /// </summary>
        private string[] OracleEditionStrings = new string[] { "Base", "Professional", "Xpert", "Suite", "Development Suite", "DBA Suite", "DB Admin", "RAC", "Exadata" };

        public string Edition
        {
            get
            {
                return GetEdition();
            }
        }

        public string Options
        {
            get
            {
                return GetOptions();
            }
        }

        public OracleKeyOptions(QuestKeyData keydata)
        {
            _keydata = keydata;
        }

        /// <summary>
        /// Bits are tried in the order Base, Professional, Xpert, Development, then DBA, which RAC
        /// or ExaData also select, and Suite last. With bits 3 and 5 set (40) the result is DBA
        /// Suite rather than Suite, and with only RAC (128) it is also DBA Suite. No matching bit
        /// gives an empty string.
        /// </summary>
        private string GetEdition()
        {
            int val;
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)OracleEditionBits.Base))
                return OracleEditionStrings[(int)OracleEditionBits.Base];
            else if (GetBit(val, (byte)OracleEditionBits.Professional))
                return OracleEditionStrings[(int)OracleEditionBits.Professional];
            else if (GetBit(val, (byte)OracleEditionBits.Xpert))
                return OracleEditionStrings[(int)OracleEditionBits.Xpert];
            else if (GetBit(val, (byte)OracleEditionBits.Development))
                return OracleEditionStrings[(int)OracleEditionBits.Development];
            else if (GetBit(val, (byte)OracleEditionBits.DBA) || GetBit(val, (byte)OracleEditionBits.RAC) || GetBit(val, (byte)OracleEditionBits.ExaData))
                return OracleEditionStrings[(int)OracleEditionBits.DBA];
            else if (GetBit(val, (byte)OracleEditionBits.Suite))
                return OracleEditionStrings[(int)OracleEditionBits.Suite];
            else
                return "";
        }

        /// <summary>
        /// Lists DB Admin, RAC and Exadata in that order, one for each set bit. A key with bits 2
        /// and 7 set (132) gives the Edition Xpert and the Options RAC.
        /// </summary>
        public string GetOptions()
        {
            int val;

            var outStr = new List<string>();
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)OracleEditionBits.DBAdmin))
                outStr.Add(OracleEditionStrings[(int)OracleEditionBits.DBAdmin]);
            if (GetBit(val, (byte)OracleEditionBits.RAC))
                outStr.Add(OracleEditionStrings[(int)OracleEditionBits.RAC]);
            if (GetBit(val, (byte)OracleEditionBits.ExaData))
                outStr.Add(OracleEditionStrings[(int)OracleEditionBits.ExaData]);

            return string.Join(", ", outStr);
        }

        /// <summary>
        /// True when bit number bit is set; for example, GetBit(132, 7) tests 132 &amp; 128 and
        /// returns true.
        /// </summary>
        private bool GetBit(int value, byte bit)
        {
            return (value & (0x1 << bit)) != 0;
        }

        /// <summary>
        /// Values after Suite continue implicitly: Development is 4, DBA 5, DBAdmin 6, RAC 7 and
        /// ExaData 8.
        /// </summary>
        private enum OracleEditionBits
        {
            Base = 0,
            Professional = 1,
            Xpert = 2,
            Suite = 3,
            Development,
            DBA,
            DBAdmin,
            RAC,
            ExaData,
        }
    }

    public class Db2KeyOptions
    {
        private QuestKeyData _keydata;

        /// <summary>
        /// The order differs from the Oracle and SQL Server arrays, because DB Admin is bit 0 here.
        /// </summary>
        private string[] Db2EditionStrings = new string[] { "DB Admin", "Base", "Xpert", "Development Suite", "DBA Suite", "Professional" };
        /// <summary>
        /// Indexed by the Db2PlatformBits value, so index 3 is LUW z/OS.
        /// </summary>
        private string[] Db2PlatformStrings = new string[] { "", "LUW", "z/OS", "LUW z/OS", "iSeries","" };

        public string Edition
        {
            get
            {
                return GetEdition();
            }
        }

        public string Options
        {
            get
            {
                return GetOptions();
            }
        }

        public string Platform
        {
            get
            {
                return GetPlatform();
            }
        }

        public Db2KeyOptions(QuestKeyData keydata)
        {
            _keydata = keydata;
        }

        /// <summary>
        /// DBAdmin, bit 0, is never an edition; the other bits are tried in the order Base, Xpert,
        /// Development, DBA, Professional.
        /// </summary>
        private string GetEdition()
        {
            int val;
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)Db2EditionBits.Base))
                return Db2EditionStrings[(int)Db2EditionBits.Base];
            else if (GetBit(val, (byte)Db2EditionBits.Xpert))
                return Db2EditionStrings[(int)Db2EditionBits.Xpert];
            else if (GetBit(val, (byte)Db2EditionBits.Development))
                return Db2EditionStrings[(int)Db2EditionBits.Development];
            else if (GetBit(val, (byte)Db2EditionBits.DBA))
                return Db2EditionStrings[(int)Db2EditionBits.DBA];
            else if (GetBit(val, (byte)Db2EditionBits.Professional))
                return Db2EditionStrings[(int)Db2EditionBits.Professional];
            else
                return "";
        }

        /// <summary>
        /// DB Admin is listed whenever its bit is set, and DBA Suite and Development Suite are
        /// added only when the platform is exactly LUW z/OS. For example, Products 25 (bits 0, 3
        /// and 4) with Platforms 3 gives the Edition Development Suite and the Options DB Admin,
        /// DBA Suite, Development Suite. With Platforms 1, Options is only DB Admin.
        /// </summary>
        public string GetOptions()
        {
            int val;
            string outType = String.Empty;
            var outStr = new List<string>();
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            
            if (GetBit(val, (byte)Db2EditionBits.DBAdmin))
                outStr.Add(Db2EditionStrings[(int)Db2EditionBits.DBAdmin]);

            outType= GetPlatform();
            // GetPlatform returns LUW z/OS, which upper-cases to this literal.
            if (outType.ToUpperInvariant().Equals("LUW Z/OS"))
            {
                if (GetBit(val, (byte)Db2EditionBits.DBA))
                {
                    outStr.Add(Db2EditionStrings[(int)Db2EditionBits.DBA]);
                }

                if (GetBit(val, (byte)Db2EditionBits.Development)) 
                {
                    outStr.Add(Db2EditionStrings[(int)Db2EditionBits.Development]);
                }
            }

            return string.Join(", ", outStr);
        }

        /// <summary>
        /// Platforms is matched as a whole value rather than bit by bit: 1, 2, 3 and 4 map to
        /// names, and any other value, including 0, 5 or 6, gives an empty string.
        /// </summary>
        public string GetPlatform()
        {
            string outputstr = string.Empty;
            int val;
            _keydata.GetOptionValue((int)QuestKeyOptions.Platforms, out val);

            switch (val)
            {
                case (int)Db2PlatformBits.LUW:
                    outputstr = Db2PlatformStrings[(int)Db2PlatformBits.LUW];
                    break;
                case (int)Db2PlatformBits.zOS:
                    outputstr = Db2PlatformStrings[(int)Db2PlatformBits.zOS];
                    break;
                case (int)Db2PlatformBits.iSeries:
                    outputstr = Db2PlatformStrings[(int)Db2PlatformBits.iSeries];
                    break;
                case (int)Db2PlatformBits.LUW_zOS:
                    outputstr = Db2PlatformStrings[(int)Db2PlatformBits.LUW_zOS];
                    break;
            }
            return outputstr;
        }

        private bool GetBit(int value, byte bit)
        {
            return (value & (0x1 << bit)) != 0;
        }
        
        private enum Db2EditionBits
        {
            DBAdmin = 0,
            Base = 1,
            Xpert = 2,
            Development = 3,
            DBA = 4,
            Professional = 5
        }

        private enum Db2PlatformBits
        {
            LUW = 1,
            zOS = 2,
            LUW_zOS = 3,
            iSeries = 4
        }
    }

    public class SapKeyOptions
    {
        private QuestKeyData _keydata;
        /// <summary>
        /// Same layout and bit numbers as the Db2 edition names.
        /// </summary>
        private string[] SapEditionStrings = new string[] { "DB Admin", "Base", "Xpert", "Development Suite", "DBA Suite", "Professional" };
        /// <summary>
        /// Indexed by the SapPlatformBits value, so positions with no enum value hold empty strings
        /// and 7 maps to All.
        /// </summary>
        private string[] SapPlatformStrings = new string[] { "", "Sybase IQ", "SQL Anywhere", "", "ASE", "", "", "All" };

        public string Edition
        {
            get
            {
                return GetEdition();
            }
        }

        public string Options
        {
            get
            {
                return GetOptions();
            }
        }

        public string Platform
        {
            get
            {
                return GetPlatform();
            }
        }

        public SapKeyOptions(QuestKeyData keydata)
        {
            _keydata = keydata;
        }

        /// <summary>
        /// Uses the same priority as the Db2 class (Base, Xpert, Development, DBA, Professional),
        /// and DBAdmin is never an edition.
        /// </summary>
        private string GetEdition()
        {
            int val;
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)SapEditionBits.Base))
                return SapEditionStrings[(int)SapEditionBits.Base];
            else if (GetBit(val, (byte)SapEditionBits.Xpert))
                return SapEditionStrings[(int)SapEditionBits.Xpert];
            else if (GetBit(val, (byte)SapEditionBits.Development))
                return SapEditionStrings[(int)SapEditionBits.Development];
            else if (GetBit(val, (byte)SapEditionBits.DBA))
                return SapEditionStrings[(int)SapEditionBits.DBA];
            else if (GetBit(val, (byte)SapEditionBits.Professional))
                return SapEditionStrings[(int)SapEditionBits.Professional];
            else
                return "";
        }

        /// <summary>
        /// Only the DB Admin bit can appear here.
        /// </summary>
        public string GetOptions()
        {
            int val;
            var outStr = new List<string>();
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)SapEditionBits.DBAdmin))
                outStr.Add(SapEditionStrings[(int)SapEditionBits.DBAdmin]);

            return string.Join(", ", outStr);
        }

        /// <summary>
        /// Only exact values match: 3, meaning bits 1 and 2 together, gives an empty string rather
        /// than a combined name, while 7 gives All.
        /// </summary>
        public string GetPlatform()
        {
            string outputstr = string.Empty;
            int val;
            _keydata.GetOptionValue((int)QuestKeyOptions.Platforms, out val);

            switch (val)
            {
                case (int)SapPlatformBits.SybaseIQ:
                    outputstr = SapPlatformStrings[(int)SapPlatformBits.SybaseIQ];
                    break;
                case (int)SapPlatformBits.SQLAnywhere:
                    outputstr = SapPlatformStrings[(int)SapPlatformBits.SQLAnywhere];
                    break;
                case (int)SapPlatformBits.ASE:
                    outputstr = SapPlatformStrings[(int)SapPlatformBits.ASE];
                    break;
                case (int)SapPlatformBits.All:
                    outputstr = SapPlatformStrings[(int)SapPlatformBits.All];
                    break;
            }
            return outputstr;
        }

        private bool GetBit(int value, byte bit)
        {
            return (value & (0x1 << bit)) != 0;
        }

        private enum SapEditionBits
        {
            DBAdmin = 0,
            Base = 1,
            Xpert = 2,
            Development = 3,
            DBA = 4,
            Professional = 5
        }

        private enum SapPlatformBits
        {
            SybaseIQ = 1,
            SQLAnywhere = 2,
            ASE = 4,
            All = 7
        }
    }

    public class SQLServerkeyOptions
    {
        private QuestKeyData _keydata;
        /// <summary>
        /// Indexed by SQLServerEditionBits.
        /// </summary>
        private string[] SQLServerEditionStrings = new string[] { "Base", "Professional", "Xpert", "Suite", "Development Suite", "DBA Suite", "DB Admin" };

        public string Edition
        {
            get
            {
                return GetEdition();
            }
        }

        public string Options
        {
            get
            {
                return GetOptions();
            }
        }
   
        public SQLServerkeyOptions(QuestKeyData keydata)
        {
            _keydata = keydata;
        }

        /// <summary>
        /// Here DBAdmin can be the edition, tried after DBA and before Suite. Products 64 gives the
        /// Edition DB Admin, and 72 (bits 3 and 6) also gives DB Admin.
        /// </summary>
        private string GetEdition()
        {
            int val;
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)SQLServerEditionBits.Base))
                return SQLServerEditionStrings[(int)SQLServerEditionBits.Base];
            else if (GetBit(val, (byte)SQLServerEditionBits.Professional))
                return SQLServerEditionStrings[(int)SQLServerEditionBits.Professional];
            else if (GetBit(val, (byte)SQLServerEditionBits.Xpert))
                return SQLServerEditionStrings[(int)SQLServerEditionBits.Xpert];
            else if (GetBit(val, (byte)SQLServerEditionBits.Development))
                return SQLServerEditionStrings[(int)SQLServerEditionBits.Development];
            else if (GetBit(val, (byte)SQLServerEditionBits.DBA))
                return SQLServerEditionStrings[(int)SQLServerEditionBits.DBA];
            else if (GetBit(val, (byte)SQLServerEditionBits.DBAdmin))
                return SQLServerEditionStrings[(int)SQLServerEditionBits.DBAdmin];
            else if (GetBit(val, (byte)SQLServerEditionBits.Suite))
                return SQLServerEditionStrings[(int)SQLServerEditionBits.Suite];
            else
                return "";
        }

        /// <summary>
        /// Lists DB Admin when bit 6 is set, so it can repeat the edition name.
        /// </summary>
        public string GetOptions()
        {
            int val;
            var outStr = new List<string>();
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)SQLServerEditionBits.DBAdmin))
                outStr.Add(SQLServerEditionStrings[(int)SQLServerEditionBits.DBAdmin]);

            return string.Join(", ", outStr);
        }

        private bool GetBit(int value, byte bit)
        {
            return (value & (0x1 << bit)) != 0;
        }

        private enum SQLServerEditionBits
        {
            Base = 0,
            Professional = 1,
            Xpert = 2,
            Suite = 3,
            Development = 4,
            DBA = 5,
            DBAdmin = 6
        }
    }

    public class SQLNavigatorKeyOptions
    {
        private QuestKeyData _keydata;
        private string[] SQLNavigatorEditionStrings = new string[] { "Base", "Professional", "Xpert", "Development Suite" };

        public string Edition
        {
            get
            {
                return GetEdition();
            }
        }

        public string Options
        {
            get
            {
                return GetOptions();
            }
        }

        public SQLNavigatorKeyOptions(QuestKeyData keydata)
        {
            _keydata = keydata;
        }

        /// <summary>
        /// Bits 0 to 3 are tried in order, and the first set bit names the edition, so 6 (bits 1
        /// and 2) gives Professional.
        /// </summary>
        private string GetEdition()
        {
            int val;
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);

            if (GetBit(val, (byte)SQLNavigatorEditionBits.Base))
                return SQLNavigatorEditionStrings[(int)SQLNavigatorEditionBits.Base];
            else if (GetBit(val, (byte)SQLNavigatorEditionBits.Professional))
                return SQLNavigatorEditionStrings[(int)SQLNavigatorEditionBits.Professional];
            else if (GetBit(val, (byte)SQLNavigatorEditionBits.Xpert))
                return SQLNavigatorEditionStrings[(int)SQLNavigatorEditionBits.Xpert];
            else if (GetBit(val, (byte)SQLNavigatorEditionBits.Development))
                return SQLNavigatorEditionStrings[(int)SQLNavigatorEditionBits.Development];
            else
                return "";
        }

        public string GetOptions()
        {
            int val;
            var outStr = new List<string>();
            _keydata.GetOptionValue((int)QuestKeyOptions.Products, out val);


            return string.Join(", ", outStr);
        }

        private bool GetBit(int value, byte bit)
        {
            return (value & (0x1 << bit)) != 0;
        }

        private enum SQLNavigatorEditionBits
        {
            Base = 0,
            Professional = 1,
            Xpert = 2,
            Development = 3
        }
    }
}
