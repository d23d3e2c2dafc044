using System;
using Automation.Core.Shared;

namespace Automation.Core.Shared
{
    /// <summary>
    /// Contains all enumerations & constants which are use by all products
    /// </summary>
    public class Enums
    {
        #region Label Attribute

        /// <summary>
        /// Attaches a text label to an enumeration member
        /// </summary>
        internal class LabelAttribute : Attribute
        {
            private string label;

            public LabelAttribute(string label)
            {
                this.label = label;
            }

            public string ReadLabel()
            {
                return label;
            }

            public string GetLabel()
            {
                return label;
            }

            public override string ToString()
            {
                return label;
            }
        }

        #endregion Label Attribute

        #region Enums

        #region BaseXml

        internal enum BaseXmlAttribs
        {
            /// <summary>
            /// Name
            /// </summary>
            NAM,
            /// <summary>
            /// Caption
            /// </summary>
            CAP,
            /// <summary>
            /// Hint
            /// </summary>
            HINT,
            /// <summary>
            /// Index
            /// </summary>
            INDX,
            /// <summary>
            /// Enable
            /// </summary>
            ENA,
            /// <summary>
            /// Visible
            /// </summary>
            VISI,
            /// <summary>
            /// Event Data
            /// </summary>
            EVTDAT,
            /// <summary>
            /// Event Data Readable
            /// </summary>
            EVTDATREDBLE,
            /// <summary>
            /// Image Identity
            /// </summary>
            IMGID,
            /// <summary>
            /// Export Word
            /// </summary>
            EXPWRD,
            /// <summary>
            /// Options
            /// </summary>
            OPT,
            /// <summary>
            /// Default Value
            /// </summary>
            DEFVAL,
            /// <summary>
            /// Base To Superior
            /// </summary>
            F2SUP,
            /// <summary>
            /// Rules
            /// </summary>
            RUL,
            /// <summary>
            /// Minimum
            /// </summary>
            MIN,
            /// <summary>
            /// Maximum
            /// </summary>
            MAX,
            /// <summary>
            /// Export
            /// </summary>
            EXP,
            /// <summary>
            /// Custom
            /// </summary>
            CUST,
            /// <summary>
            /// Type
            /// </summary>
            TYPE,
            /// <summary>
            ///  Value
            /// </summary>
            VAL,
            /// <summary>
            ///  Snap Values
            /// </summary>
            SNAP,
            /// <summary>
            ///  Index of window
            /// </summary>
            WNDIND,
            /// <summary>
            /// Reference index
            /// </summary>
            REFINDX,
            /// <summary>
            ///  Reference window
            /// </summary>
            TO,
            /// <summary>
            ///  References
            /// </summary>
            REFS,
            /// <summary>
            /// Export visibility
            /// </summary>
            EXPVISI,
            API,
            TXT,
            EXT,
            /// <summary>
            /// Hooks value
            /// </summary>
            HOOK,
            /// <summary>
            /// Memorize value
            /// </summary>
            MEMO,
            /// <summary>
            /// Resource XML 
            /// </summary>
            ADDON
        }

        internal enum BaseXmlNodes
        {
            [LabelAttribute("PRD")]
            PRD,

            [LabelAttribute("TYP")]
            TYP,

            [LabelAttribute("CAT")]
            CAT,

            [LabelAttribute("GRP")]
            GRP,

            [LabelAttribute("CMD")]
            CMD,

            [LabelAttribute("PAR")]
            PAR,

            [LabelAttribute("SWT")]
            SWT,

            [LabelAttribute("REF")]
            REF,

            [LabelAttribute("VAL")]
            VAL,

            [LabelAttribute("REFSWT")]
            REFSWT
        }

        #endregion BaseXml

        #region Browser Type

        /// <summary>
        /// Contains all supported browser types
        /// </summary>
        public enum BrowserType
        {
            /// <summary>
            /// Browser type is default (pre-defind)
            /// </summary>
            Default,
            /// <summary>
            /// Browser type is MSIE
            /// </summary>
            InternetExplorer,
            /// <summary>
            /// Browser type is Chrome
            /// </summary>
            GoogleChrome,
            /// <summary>
            /// Browser type is Firefox
            /// </summary>
            MozillaFirefox
        }

        #endregion Browser Type

        #region Certificate Types

        /// <summary>
        /// Contains all certificate types
        /// </summary>
        public enum CertificateTypes
        {
            /// <summary>
            /// Certificate type is Standard
            /// </summary>
            Standard,
            /// <summary>
            /// Certificate type is Premier
            /// </summary>
            Premier,
            /// <summary>
            /// Certificate type is Integration/DevOps Pack
            /// </summary>
            IntegrationPack,
            /// <summary>
            /// Certificate type is Server
            /// </summary>
            Server,
            /// <summary>
            /// Certificate type is Enterprise Server
            /// </summary>
            EnterpriseServer,
            StandardExclusive
        }

        #endregion Certificate Types

        #region Command Attribs

        internal enum CommandAttribs
        {
            /// <summary>
            /// Group Id
            /// </summary>
            GRP,
            /// <summary>
            /// Name
            /// </summary>
            NAM,
            /// <summary>
            /// Caption
            /// </summary>
            CAP,
            /// <summary>
            /// Api
            /// </summary>
            API,
            /// <summary>
            /// Hook By Program
            /// </summary>
            HBP,
            /// <summary>
            /// Inherit Desktop By Default
            /// </summary>
            IDBD,
            /// <summary>
            /// Hook Script Path
            /// </summary>
            HSP,
            /// <summary>
            /// Hook Hotkeys
            /// </summary>
            HHK,
            /// <summary>
            /// Instance Id
            /// </summary>
            CID,
            /// <summary>
            /// Description
            /// </summary>
            DESC
        }

        #endregion Command Attribs

        #region Command Types
        public enum CommandTypes
        {
            FileSystem
        }
        #endregion Command Types

        #region Core Errors

        internal enum CoreErrors
        {
            #region Errors

            /// <summary>
            /// Invalid Data Supplied
            /// </summary>
            [LabelAttribute("Invalid data supplied, data is null or empty!")]
            InvalidDataSupplied,

            /// <summary>
            /// Invalid script manager object
            /// </summary>
            [LabelAttribute("Invalid script manager object provided!")]
            InvalidScriptManagerObject,
            [LabelAttribute("Invalid parameter: ")]
            InvalidParameter,
            [LabelAttribute("Could not initialise all members of ")]
            BaseFormatAllMemberInit,
            [LabelAttribute(", reason: ")]
            ReasonAndReasonInfo,
            #endregion Errors
        }

        #endregion Core Errors

        #region Core Exceptions

        internal enum CoreExceptions
        {
            #region Exceptions

            /// <summary>
            /// Invalid Data Supplied
            /// </summary>
            [LabelAttribute("Invalid data supplied, data is null or empty!")]
            InvalidDataSupplied,

            #endregion Exceptions
        }

        #endregion Core Exceptions

        #region Fixed Windows

        /// <summary>
        /// Contains all fixed windows
        /// </summary>
        public enum FixedWindows
        {
            /// <summary>
            /// Close all opened windows
            /// </summary>
            CloseAllWindow = -3,
            /// <summary>
            /// Taskbar
            /// </summary>
            Taskbar = -4,
            /// <summary>
            /// Don't write in any window
            /// </summary>
            DontWriteInAnyWindow = -5,
            /// <summary>
            /// Currently active window
            /// </summary>
            CurrentActiveWindow = -6,
            /// <summary>
            /// Desktop window
            /// </summary>
            Desktop = -7,
            /// <summary>
            /// Wallpaper window
            /// </summary>
            WallPaper = -8,
        };

        /// <summary>
        /// Contains all string values for fixed window
        /// </summary>
        public const string FIXED_WINDOW_DESKTOP = "Desktop";

        public const string FIXED_WINDOW_WALLPAPER = "Wallpaper";

        public const string FIXED_WINDOW_CLOSE_ALL_WINDOW = "Close All Open Windows";

        public const string FIXED_WINDOW_CURRENTLY_ACTIVE = "Currently Active Window";

        public const string FIXED_WINDOW_DONT_WRITE_ANY = "Don't Write In Any Window";

        public const string FIXED_WINDOW_TASKBAR = "Taskbar";

        #endregion Fixed Windows

        #region BaseObjectsTypes

        /// <summary>
        /// Contains all kind of base object types
        /// </summary>
        public enum BaseObjectsTypes
        {
            String = 0,
            Boolean,
            Integer,
            Date,
            Float,
            Double,
            Numeric,
            Point,
            Rectangle,
            Image,
            Control,
            List,
            Array,
            Table,
            Window,
            Service,
            File,
            Folder,
            Password,
            ConnectionString,
            Variable,
            Function,
            Group,
            Delimiter,
            Printer,
            Operator,
            Avatar,
            RegistryKey,
            InternetConnection
        }

        #endregion BaseObjectsTypes

        #region PasswordOptions

        /// <summary>
        /// Contains all password options
        /// </summary>
        public enum PasswordOptions
        {
            Any,
            EditTime,
            PlayTime,
            Both

        }

        #endregion PasswordOptions

        #region ProductTypes

        /// <summary>
        /// Contains all products'types available with definition
        /// </summary>
        public enum ProductTypes
        {
            /// <summary>
            /// Standard edition
            /// </summary>
            AA,
            /// <summary>
            /// Premier edition
            /// </summary>
            AAS,
            /// <summary>
            /// for 64 bit OS
            /// </summary>
            AAES,
            /// <summary>
            /// Standard edition
            /// </summary>
            TA,
            /// <summary>
            /// Premier edition
            /// </summary>
            TAS,
            /// <summary>
            /// for 64 bit OS
            /// </summary>
            TAES,
            /// <summary>
            /// Integration Pack edition
            /// </summary>
            PI,
            Retail
        }

        #endregion ProductTypes

        #region ResourceContentType

        /// <summary>
        /// Contains all resource's supported file formats
        /// </summary>
        internal enum ResourceContentType
        {
            /// <summary>
            /// Jpeg
            /// </summary>
            Jpeg,
            /// <summary>
            /// Gif
            /// </summary>
            Gif,
            /// <summary>
            /// Tiff
            /// </summary>
            Tiff,
            /// <summary>
            /// Html file
            /// </summary>
            Html,
            /// <summary>
            /// Txt file
            /// </summary>
            Plain,
            /// <summary>
            /// Rtf file
            /// </summary>
            RichText,
            /// <summary>
            /// Xml file
            /// </summary>
            XML
        }

        #endregion ResourceContentType

        #region TaskAttribs

        internal enum TaskAttribs
        {
            /// <summary>
            /// Version
            /// </summary>
            [LabelAttribute("Version")]
            VER,
            /// <summary>
            /// Product
            /// </summary>
            [LabelAttribute("Product")]
            PNAM,
            /// <summary>
            /// Product Type
            /// </summary>
            [LabelAttribute("ProductType")]
            PTYP,
            /// <summary>
            /// Product Version
            /// </summary>
            [LabelAttribute("ProductVersion")]
            PVER,
            /// <summary>
            /// Product Build
            /// </summary>
            [LabelAttribute("ProductBuild")]
            PBLD,
            /// <summary>
            /// Base Xml Version
            /// </summary>
            [LabelAttribute("BaseXMLVersion")]
            BVER,
            /// <summary>
            /// Resource Identity
            /// </summary>
            [LabelAttribute("ResourceIdentity")]
            RID,
            /// <summary>
            /// Task Type
            /// </summary>
            [LabelAttribute("TaskType")]
            TTYP,
            /// <summary>
            /// Certificate Type
            /// </summary>
            [LabelAttribute("CertificateType")]
            CTYP,
            /// <summary>
            /// Password
            /// </summary>
            PWD,
            /// <summary>
            /// Play Time Password
            /// </summary>
            PTIMEPWD,
            /// <summary>
            /// Edit Time Password
            /// </summary>
            ETIMEPWD
        }

        #endregion TaskAttribs

        #region TaskNodes

        internal enum TaskNodes
        {
            TSK,
            PRP,
            VARS,
            VAR,
            WINS,
            WIN,
            CMDS,
            CMD,
            PARS,
            PAR,
            MET,
            CRC

        }

        #endregion TaskNodes

        #region Task Open Modes

        /// <summary>
        /// Contains different modes to open a task
        /// </summary>
        public enum TaskOpenModes
        {
            /// <summary>
            /// Create a new task
            /// </summary>
            New,
            /// <summary>
            /// Open for Editing a task
            /// </summary>
            Edit,
            /// <summary>
            /// Open for Playing a task
            /// </summary>
            Play,
            /// <summary>
            /// Open Task properties
            /// </summary>
            Properties
        }

        #endregion Task Open Modes

        #region Task Type Extensions

        /// <summary>
        /// Contains all file extensions available for all task types.
        /// </summary>
        public enum TaskTypeExtensions
        {
            /// <summary>
            /// atmx
            /// </summary>
            atmx,
            /// <summary>
            /// atmr
            /// </summary>
            atmr,

            /// <summary>
            /// tamx
            /// </summary>
            tamx,
            /// <summary>
            /// tamr
            /// </summary>
            tamr,

            /// <summary>
            /// wkfx
            /// </summary>
            wkfx,
            /// <summary>
            /// wkfr
            /// </summary>
            wkfr,

            /// <summary>
            /// mtlx
            /// </summary>
            mtlx,
            /// <summary>
            /// mtlr
            /// </summary>
            mtlr,

            /// <summary>
            /// rnsx
            /// </summary>
            rnsx,
            /// <summary>
            /// rnsr
            /// </summary>
            rnsr,

            /// <summary>
            /// rtdx
            /// </summary>
            rtdx,

            /// <summary>
            /// tlgx
            /// </summary>
            tlgx,

            /// <summary>
            /// rlgx
            /// </summary>
            rlgx,

            /// <summary>
            /// vlgx
            /// </summary>
            vlgx,

            /// <summary>
            /// prcx
            /// </summary>
            prcx,
            /// <summary>
            /// prcr
            /// </summary>
            prcr
        };

        #endregion Task Type Extensions

        #region TaskTypes


        /// <summary>
        /// Contains all task types in products
        /// </summary>
        public enum TaskTypes
        {
            /// <summary>
            /// Simple task
            /// </summary>
            Task,
            /// <summary>
            /// workflow
            /// </summary>
            WorkFlow,
            /// <summary>
            /// Orchestra
            /// </summary>
            Orchestra,
            /// <summary>
            /// RunSuit
            /// </summary>
            RunSuite,
            /// <summary>
            /// Process
            /// </summary>
            Process

        }

        #endregion TaskTypes

        #region VariableAttribs

        internal enum VariableAttribs
        {
            /// <summary>
            /// Name
            /// </summary>
            NAM,
            /// <summary>
            /// Type
            /// </summary>
            TYP,
            /// <summary>
            /// Variable Type
            /// </summary>
            VTYP,
            /// <summary>
            /// Mapped Range
            /// </summary>
            MRAN,
            /// <summary>
            /// Row Length
            /// </summary>
            RLEN,
            /// <summary>
            /// Row From
            /// </summary>
            RFRM,
            /// <summary>
            /// Row To
            /// </summary>
            RTO,
            /// <summary>
            /// Record Type
            /// </summary>
            RTYP,
            /// <summary>
            /// Format Pattern
            /// </summary>
            FPAT,
            /// <summary>
            /// Format From
            /// </summary>
            FRM,
            /// <summary>
            /// Format To
            /// </summary>
            TO,
            /// <summary>
            /// Rows
            /// </summary>
            ROW,
            /// <summary>
            /// Columns
            /// </summary>
            COL,
            /// <summary>
            /// Constraints
            /// </summary>
            CNSTR,
            /// <summary>
            /// Sql Query
            /// </summary>
            SQRY,
            EXOPT
        }

        #endregion VariableAttribs

        #region WindowAttribs

        internal enum WindowAttribs
        {
            /// <summary>
            /// Identity
            /// </summary>
            ID,
            /// <summary>
            /// Name
            /// </summary>
            NAM,
            /// <summary>
            /// Handle
            /// </summary>
            HDL,
            /// <summary>
            /// Title
            /// </summary>
            TLE,
            /// <summary>
            /// Window Class
            /// </summary>
            WCL,
            /// <summary>
            /// Location
            /// </summary>
            LOC,
            /// <summary>
            /// Size
            /// </summary>
            SIZ,
            /// <summary>
            /// State
            /// </summary>
            STA,
            /// <summary>
            /// Resize
            /// </summary>
            RES,
            /// <summary>
            /// Access Pattern
            /// </summary>
            APAT,
            /// <summary>
            /// Height
            /// </summary>
            HGT,
            /// <summary>
            /// Width
            /// </summary>
            WDT,
            /// <summary>
            /// X
            /// </summary>
            X,
            /// <summary>
            /// Y
            /// </summary>
            Y,
            /// <summary>
            /// Process
            /// </summary>
            PRT,
            /// <summary>
            /// Is Child Of
            /// </summary>
            ICHD
        }

        #endregion WindowAttribs

        #region Windows States

        /// <summary>
        /// Contains all WIN32 windows' states
        /// </summary>
        public enum WindowStates
        {
            SW_HIDE = 0,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_MAXIMIZE = 3,
            SW_SHOWMAXIMIZED = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
        }

        #endregion Windows States
 

        #endregion Enums
    }
}
