#define CODE_ANALYSIS

namespace Welrevia.Infrastructure.PlatformInvoke
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Exposes the native HTML Help 1.0 interop methods.
    /// </summary>
    [LicenseProviderAttribute(typeof(GlobalLicenseProvider))]
    internal class HH1InteropNativeMethods
    {
        /// <summary>
        /// Displays a topic
        /// </summary>
        protected const int HH_DISPLAY_TOPIC = 0;

        /// <summary>
        /// Displays the table of contents
        /// </summary>
        protected const int HH_DISPLAY_TOC = 1;

        /// <summary>
        /// Displays the index using the specified keyword
        /// </summary>
        protected const int HH_DISPLAY_INDEX = 2;

        /// <summary>
        /// Displays the search tab
        /// </summary>
        protected const int HH_DISPLAY_SEARCH = 3;

        /// <summary>
        /// Displays the topic corresponding to a help context
        /// </summary>
        protected const int HH_HELP_CONTEXT = 15;

        /// <summary>
        /// Closes all HTML Help windows.
        /// </summary>
        protected const int HH_CLOSE_ALL = 18;

        /// <summary>
        /// Synchronizes the Contents and Index tabs with the current topic.
        /// </summary>
        protected const int HH_SYNC = 9;

        /// <summary>
        /// Creates a new help window type or modifies an existing one.
        /// </summary>
        protected const int HH_SET_WIN_TYPE = 4;

        /// <summary>
        /// Retrieves the type of the window currently open and nformation about that window.
        /// </summary>
        protected const int HH_GET_WIN_TYPE = 5;

        /// <summary>
        /// Retrieves a handle to the requested HTML Help window.
        /// </summary>
        protected const int HH_GET_WIN_HANDLE = 6;

        /// <summary>
        /// Displays a topic in a pop-up window that can have links to other topics.
        /// </summary>
        protected const int HH_DISPLAY_TEXT_POPUP = 14;

        /// <summary>
        /// Displays the Associated Keywords (ALink) dialog box.
        /// </summary>
        protected const int HH_ALINK_LOOKUP = 19;

        /// <summary>
        /// Displays the Associated Keywords (K) dialog box.
        /// </summary>
        protected const int HH_KEYWORD_LOOKUP = 13;

        #pragma warning disable 1591

        // Valid members of the HH_WINTYPE structure
        internal const int HHWIN_PARAM_PROPERTIES = 2;
        internal const int HHWIN_PARAM_STYLES = 4;
        internal const int HHWIN_PARAM_EXSTYLES = 8;
        internal const int HHWIN_PARAM_RECT = 16;
        internal const int HHWIN_PARAM_NAV_WIDTH = 32;
        internal const int HHWIN_PARAM_SHOWSTATE = 64;
        internal const int HHWIN_PARAM_INFOTYPES = 128;
        internal const int HHWIN_PARAM_TB_FLAGS = 256;
        internal const int HHWIN_PARAM_EXPANSION = 512;
        internal const int HHWIN_PARAM_TABPOS = 1024;
        internal const int HHWIN_PARAM_TABORDER = 2048;
        internal const int HHWIN_PARAM_HISTORY_COUNT = 4096;
        internal const int HHWIN_PARAM_CUR_TAB = 8192;

        // Window properties of the HH_WINTYPE structure
        internal const int HHWIN_PROP_TAB_AUTOHIDESHOW = 1;
        internal const int HHWIN_PROP_ONTOP = 2;
        internal const int HHWIN_PROP_NOTITLEBAR = 4;
        internal const int HHWIN_PROP_NODEF_STYLES = 8;
        internal const int HHWIN_PROP_NODEF_EXSTYLES = 16;
        internal const int HHWIN_PROP_TRI_PANE = 32;
        internal const int HHWIN_PROP_NOTB_TEXT = 64;
        internal const int HHWIN_PROP_POST_QUIT = 128;
        internal const int HHWIN_PROP_AUTO_SYNC = 256;
        internal const int HHWIN_PROP_TRACKING = 512;
        internal const int HHWIN_PROP_TAB_SEARCH = 1024;
        internal const int HHWIN_PROP_TAB_HISTORY = 2048;
        internal const int HHWIN_PROP_TAB_FAVORITES = 4096;
        internal const int HHWIN_PROP_CHANGE_TITLE = 8192;
        internal const int HHWIN_PROP_NAV_ONLY_WIN = 16384;
        internal const int HHWIN_PROP_NO_TOOLBAR = 32768;
        internal const int HHWIN_PROP_MENU = 65536;
        internal const int HHWIN_PROP_TAB_ADVSEARCH = 131072;
        internal const int HHWIN_PROP_USER_POS = 262144;
        internal const int HHWIN_PROP_TAB_CUSTOM1 = 524288;
        internal const int HHWIN_PROP_TAB_CUSTOM2 = 1048576;
        internal const int HHWIN_PROP_TAB_CUSTOM3 = 2097152;
        internal const int HHWIN_PROP_TAB_CUSTOM4 = 4194304;
        internal const int HHWIN_PROP_TAB_CUSTOM5 = 8388608;
        internal const int HHWIN_PROP_TAB_CUSTOM6 = 16777216;
        internal const int HHWIN_PROP_TAB_CUSTOM7 = 33554432;
        internal const int HHWIN_PROP_TAB_CUSTOM8 = 67108864;
        internal const int HHWIN_PROP_TAB_CUSTOM9 = 134217728;
        internal const int HHWIN_PROP_TB_MARGIN = 268435456;

        // Toolbar buttons of the help window
        internal const int HHWIN_BUTTON_EXPAND = 2;
        internal const int HHWIN_BUTTON_BACK = 4;
        internal const int HHWIN_BUTTON_FORWARD = 8;
        internal const int HHWIN_BUTTON_STOP = 16;
        internal const int HHWIN_BUTTON_REFRESH = 32;
        internal const int HHWIN_BUTTON_HOME = 64;
        internal const int HHWIN_BUTTON_SYNC = 2048;
        internal const int HHWIN_BUTTON_OPTIONS = 4096;
        internal const int HHWIN_BUTTON_PRINT = 8192;
        internal const int HHWIN_BUTTON_JUMP1 = 262144;
        internal const int HHWIN_BUTTON_JUMP2 = 524288;
        internal const int HHWIN_BUTTON_ZOOM = 1048576;
        internal const int HHWIN_BUTTON_TOC_NEXT = 2097152;
        internal const int HHWIN_BUTTON_TOC_PREV = 4194304;

        internal const int HHWIN_DEF_BUTTONS = HHWIN_BUTTON_EXPAND | HHWIN_BUTTON_BACK | HHWIN_BUTTON_OPTIONS | HHWIN_BUTTON_PRINT;

        // Toolbar button identifiers
        internal const int IDTB_EXPAND = 200;
        internal const int IDTB_CONTRACT = 201;
        internal const int IDTB_STOP = 202;
        internal const int IDTB_REFRESH = 203;
        internal const int IDTB_BACK = 204;
        internal const int IDTB_HOME = 205;
        internal const int IDTB_SYNC = 206;
        internal const int IDTB_PRINT = 207;
        internal const int IDTB_OPTIONS = 208;
        internal const int IDTB_FORWARD = 209;
        internal const int IDTB_BROWSE_FWD = 211;
        internal const int IDTB_BROWSE_BACK = 212;
        internal const int IDTB_JUMP1 = 218;
        internal const int IDTB_JUMP2 = 219;
        internal const int IDTB_CUSTOMIZE = 221;
        internal const int IDTB_ZOOM = 222;
        internal const int IDTB_TOC_NEXT = 223;
        internal const int IDTB_TOC_PREV = 224;

        // Maximum number of tabs
        internal const int HH_MAX_TABS = 19;

        #pragma warning restore 1591

        private HH1InteropNativeMethods()
        {
            LicenseManager.Validate(typeof(HH1InteropNativeMethods));
        }

        /// <summary>
        /// Sets the type of a help window and information about that window.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="wintype">Information about a window, passed to 'HtmlHelp'.</param>
        /// <returns>handle of the HTML Help Window indentified by the HH_WINTYPE structure</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_SetWinType(int caller, string file, ref HH_WINTYPE wintype)
        {
            wintype.cbStruct = Marshal.SizeOf(wintype);
            wintype.fUniCodeStrings = false;

            return HtmlHelp_SetWinType_Helper(caller, file, HH_SET_WIN_TYPE, ref wintype);
        }

        /// <summary>
        /// Retrieves the type of the window currently open and nformation about that window.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="wintype">Information about a window, returned by 'HtmlHelp'.</param>
        /// <returns>Handle of the HTML Help Window</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_GetWinType(int caller, string file, ref HH_WINTYPE wintype)
        {
            IntPtr returnValue = new IntPtr(0);
            int result = HtmlHelp_IntPtr_Helper(caller, file, HH_GET_WIN_TYPE, ref returnValue);
            if (returnValue != IntPtr.Zero)
            {
                wintype = (HH_WINTYPE)Marshal.PtrToStructure(returnValue, typeof(HH_WINTYPE));
            }
            return result;
        }

        /// <summary>
        /// Displays a topic in a pop-up window that can have links to other topics. Using the HH_DISPLAY_TEXT_POPUP hWnd control parameter, you can specify the window handle of a parent dialog or window so that any pop-up help for controls in that dialog or window is displayed the same as Windows Help.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="popup">A 'HH_POPUP' structure that contains information about the pop-up window, including its location, colors, and text or a resource string identifier.</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_DisplayTextPopup(int caller, string file, ref HH_POPUP popup)
        {
            popup.cbStruct = Marshal.SizeOf(popup);
            return HtmlHelp_Popup_Helper(caller, file, HH_DISPLAY_TEXT_POPUP, ref popup);
        }

        /// <summary>
        /// Displays the HTML Topics Found dialog box and the specified topic in the Topics Found dialog box of the HTML Help Viewer.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="query">An 'HH_FTS_QUERY' structure describing the search to perform.</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [EnvironmentPermissionAttribute(SecurityAction.LinkDemand, Unrestricted = true)]
        internal static int HtmlHelp_DisplaySearch(int caller, string file, ref HH_FTS_QUERY query)
        {
            query.cbStruct = Marshal.SizeOf(query);
            query.fUniCodeStrings = true;

            return HtmlHelp_FTS_Helper(caller, file, HH_DISPLAY_SEARCH, ref query);
        }

        /// <summary>
        /// Filters out the associated keyword displayed in the HTML Help viewer.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="akl">If fIndexOnFail is true, displays the index tab and a list of topics to look up. If you set pszUrl, HH_AKLINK ignores pszWindow and any remaining members and displays the specified topic in the main window.
        ///  This member is used by HH_ALINK_LOOKUP.</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_KeywordLookup(int caller, string file, ref HH_AKLINK akl)
        {
            akl.cbStruct = Marshal.SizeOf(akl);
            return HtmlHelp_AKLookup_Helper(caller, file, HH_KEYWORD_LOOKUP, ref akl);
        }

        /// <summary>
        /// Filters out the associated keyword displayed in the HTML Help viewer.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="akl">If fIndexOnFail is true, displays the index tab and a list of topics to look up. If you set pszUrl, HH_AKLINK ignores pszWindow and any remaining members and displays the specified topic in the main window.
        ///  This member is used by HH_ALINK_LOOKUP.</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_AlinkLookup(int caller, string file, ref HH_AKLINK akl)
        {
            akl.cbStruct = Marshal.SizeOf(akl);
            return HtmlHelp_AKLookup_Helper(caller, file, HH_ALINK_LOOKUP, ref akl);
        }

        /// <summary>
        /// Displays the specified topic.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_DisplayTopic(int caller, string file)
        {
            return HtmlHelp(caller, file, HH_DISPLAY_TOPIC, 0);
        }

        /// <summary>
        /// Closes all HTML Help windows.
        /// </summary>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_CloseAll()
        {
            return HtmlHelp(0, null, HH_CLOSE_ALL, 0);
        }

        /// <summary>
        /// Retrieves a  handle to the requested HTML Help window.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="windowType">Type of the window. </param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_GetWinHandle(int caller, string file, string windowType)
        {
            return HtmlHelp(caller, file, HH_GET_WIN_HANDLE, windowType);
        }

        /// <summary>
        /// Synchronizes the Contents and Index tabs with the current topic.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="topic">An URL of a topic.</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_Sync(int caller, string file, string topic)
        {
            return HtmlHelp(caller, file, HH_SYNC, topic);
        }

        /// <summary>
        /// Looks up an index entry of keyword.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="keyword">A pointer to a null-terminated string containing the keyword to look up. </param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_DisplayIndex(int caller, string file, string keyword)
        {
            return HtmlHelp(caller, file, HH_DISPLAY_INDEX, keyword);
        }

        /// <summary>
        /// Displays the table of contents.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_DisplayTOC(int caller, string file)
        {
            return HtmlHelp(caller, file, HH_DISPLAY_TOC, 0);
        }

        /// <summary>
        /// Displays the Topic corresponding to a Help Context.
        /// </summary>
        /// <param name="caller">Handle to the calling window.</param>
        /// <param name="file">A pointer to a null-terminated string containing the path of the compiled HTML file</param>
        /// <param name="topicID">Help Context ID number.</param>
        /// <returns>Execution result.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        internal static int HtmlHelp_HelpContext(int caller, string file, uint topicID)
        {
            return HtmlHelp(caller, file, HH_HELP_CONTEXT, topicID);
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp_IntPtr_Helper(int caller, string file, uint command, ref IntPtr ps);

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp_UIntRef_Helper(int caller, string file, uint command, ref uint dw);

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp_SetWinType_Helper(int caller, string file, uint command, ref HH_WINTYPE wintype);

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp_Popup_Helper(int caller, string file, uint command, ref HH_POPUP popup);

#pragma warning disable 3003
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp_FTS_Helper(int caller, string file, uint command, ref HH_FTS_QUERY query);

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpA", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        protected static extern int HtmlHelp_AKLookup_Helper(int caller, [MarshalAs(UnmanagedType.LPStr)] string file, uint command, ref HH_AKLINK akl);

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp(int caller, string file, uint command, uint data);

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Import of Win32 interface")]
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelpW", CharSet = CharSet.Unicode)]
        protected static extern int HtmlHelp(int caller, string file, uint command, string str);
#pragma warning restore 3003

        #region structures

        /// <summary>HH_POPUP structure. Used by the HtmlHelp function</summary>
        internal struct HH_POPUP
        {
            public int cbStruct;

            public int hinst;

            public uint idString;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszText;

            public Point pt;

            public int clrForeground;

            public int clrBackground;

            public Rect margins;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszFont;
        } // HH_POPUP

        /// <summary>
        /// HH_WINTYPE structure. Used by the HtmlHelp function. Use the HH_SETTINGS structure when
        /// you want to set information about an external window type that is not an HTML Help window.
        /// </summary>
        internal struct HH_WINTYPE
        {
            /// <summary>Size of the structure, in bytes.</summary>
            public int cbStruct;

            /// <summary>TRUE if the strings of the structure are Unicode; otherwise, FALSE.</summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool fUniCodeStrings;

            /// <summary>Pointer to the name of the HTML Help type.</summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string typeName;

            public uint fsValidMembers;

            public uint fsWinProperties;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszCaption;

            public uint dwStyles;

            public uint dwExStyles;

            public Rect rcWindowPos;

            public int nShowState;

            public int hwndHelp;

            public int hwndCaller;

            public int paInfoTypes;

            public int hwndToolBar;

            public int hwndNavigation;

            public int hwndHTML;

            public int iNavWidth;

            public Rect rcHTML;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszToc;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszIndex;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszFile;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszHome;

            public uint fsToolBarFlags;

            [MarshalAs(UnmanagedType.Bool)]
            public bool fNotExpanded;

            public int curNavType;

            public int tabpos;

            public int idNotify;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
            public byte[] tabOrder;

            public int cHistory;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszJump1;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszJump2;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszUrlJump1;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszUrlJump2;

            public Rect rcMinSize;

            public int cbInfoTypes;

            public int pszCustomTabs;
        }
        /// <summary>
        /// Rect declaration. Used by HTML Help functions and structures.
        /// </summary>
        internal struct Rect
        {
            public int lr;

            public int tb;

            public int rl;

            public int bt;
        } // Rect

        #pragma warning disable 1591

        /// <summary>
        /// Point structure. Used by the HtmlHelp function and the HH_POPUP structure.
        /// </summary>
        internal struct Point
        {
            public int x;

            public int y;
        } // Point

        /// <summary>
        /// Defines HTML Help tab identifiers in HtmlHelp
        /// </summary>
        internal enum TabIDs
        {
            /// <summary>Displays the Contents tab</summary>
            HH_TAB_CONTENTS,

            /// <summary>Displays the Index tab</summary>
            HH_TAB_INDEX,

            /// <summary>Displays the Search tab</summary>
            HH_TAB_SEARCH,

            /// <summary>Displays the Favorites tab</summary>
            HH_TAB_FAVORITES,

            /// <summary>Displays the History tab</summary>
            HH_TAB_HISTORY,

            /// <summary>Displays the Author tab</summary>
            HH_TAB_AUTHOR,

            HH_TAB_CUSTOM_FIRST = 11,

            /// <summary>
            /// Used internally since it's easier than it not being there and better from a
            /// forwards compatibility standpoint. It permits retrieving all information about the
            /// last tab displayed
            /// </summary>
            HH_TAB_CUSTOM_LAST = 19,

            HH_MAX_TABS_CUSTOM = (HH_TAB_CUSTOM_LAST - HH_TAB_CUSTOM_FIRST + 1)
        } // TabIDs

        /// <summary>
        /// Defines UI navType in HH_WINTYPE
        /// </summary>
        internal enum NavTypes : int
        {
            HHWIN_NAVTYPE_TOC,
            HHWIN_NAVTYPE_INDEX,
            HHWIN_NAVTYPE_SEARCH,
            HHWIN_NAVTYPE_FAVORITES,
            HHWIN_NAVTYPE_HISTORY,
            HHWIN_NAVTYPE_AUTHOR,
            HHWIN_NAVTYPE_CUSTOM_FIRST = 11,
        };

        /// <summary>
        /// Defines UI navTab in HH_WINTYPE
        /// </summary>
        internal enum NavTabs : int
        {
            HHWIN_NAVTAB_TOP,
            HHWIN_NAVTAB_LEFT,
            HHWIN_NAVTAB_BOTTOM,
        }

        #pragma warning restore 1591

        /// <summary>HH_AKLINK structure. Used by the HtmlHelp function</summary>
        internal struct HH_AKLINK
        {
            public int cbStruct;

            [MarshalAs(UnmanagedType.Bool)]
            public bool fReserved;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszKeywords;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszUrl;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszMsgText;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszMsgTitle;

            [MarshalAs(UnmanagedType.LPStr)]
            public string pszWindow;

            [MarshalAs(UnmanagedType.Bool)]
            public bool fIndexOnFail;
        }

        /// <summary>HH_FTS_QUERY structure. Used by the HtmlHelp function</summary>
        internal struct HH_FTS_QUERY
        {
            public int cbStruct;

            [MarshalAs(UnmanagedType.Bool)]
            public bool fUniCodeStrings;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszSearchQuery;

            public int iProximity;

            [MarshalAs(UnmanagedType.Bool)]
            public bool fStemmedSearch;

            [MarshalAs(UnmanagedType.Bool)]
            public bool fTitleOnly;

            [MarshalAs(UnmanagedType.Bool)]
            public bool fExecute;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszWindow;
        }

        #endregion
    }
}
