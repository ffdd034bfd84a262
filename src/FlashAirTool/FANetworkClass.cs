/*==============================================*/
/*     FlashAir ネットワーク接続クラス          */
/*==============================================*/
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace FlashAirTool
{
    /// <summary>
    /// Wraps the native wireless LAN API for one client session. The constructor opens a handle,
    /// and get_nic_info chooses the interface whose GUID every later call uses. The scan, search,
    /// profile, connect and disconnect methods all reuse that handle and GUID, and each native
    /// return code overwrites the shared result field.
    /// </summary>
    public class FANetworkClass
    {
        #region Win32API(Win32相当)

        /// <summary>
        /// Opens the client session with the client version chosen in the constructor; the version
        /// the service agrees to comes back separately through pdwNegotiatedVersion.
        /// </summary>
        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanOpenHandle(
            UInt32 dwClientVersion, IntPtr pReserved,
            out UInt32 pdwNegotiatedVersion, out IntPtr ClientHandle);

        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanCloseHandle(
            IntPtr hClientHandle, IntPtr pReserved);

        /// <summary>
        /// Returns a pointer to a native interface list that the caller must copy out and then hand
        /// to WlanFreeMemory; get_nic_info does both, in that order.
        /// </summary>
        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanEnumInterfaces(
            IntPtr hClientHandle, IntPtr pReserved,
            out IntPtr ppInterfaceList);

        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanScan(
        IntPtr hClientHandle, ref Guid InterfaceGuid,
        IntPtr pDot11Ssid, IntPtr pIeData, IntPtr pReserved);

        /// <summary>
        /// Like the BSS list call below, this fills a pointer to a native buffer. The list structs'
        /// constructors copy that buffer into managed arrays before WlanFreeMemory releases it.
        /// </summary>
        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanGetAvailableNetworkList(
            IntPtr hClientHandle, ref Guid pInterfaceGuid,
            UInt32 dwFlags, IntPtr pReserved,
            ref IntPtr ppAvailableNetworkList);

        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanGetNetworkBssList(
            IntPtr hClientHandle, ref Guid pInterfaceGuid,
            IntPtr pDot11Ssid, DOT11_BSS_TYPE dot11BssType,
            Boolean bSecurityEnabled, IntPtr pReserved, ref IntPtr ppBssList);

        /// <summary>
        /// Releases the buffers returned by the enumeration and list functions above. Callers
        /// invoke it only after the buffer has been copied, because the managed copies are what get
        /// read afterwards.
        /// </summary>
        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        void WlanFreeMemory(IntPtr pmemory);

        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanQueryInterface(
            IntPtr hClientHandle, ref Guid pInterfaceGuid, WLAN_INTF_OPCODE OpCode,
            IntPtr pReserved, out UInt32 pdwDataSize, ref IntPtr ppData, IntPtr pWlanOpcodeValueType);

        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
         uint WlanConnect(
            IntPtr hClientHandle, ref Guid pInterfaceGuid,
            [In] ref WLAN_CONNECTION_PARAMETERS pConnectionParameters, IntPtr pReserved);

        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanDisconnect(
            IntPtr clientHandle, ref Guid pInterfaceGuid, IntPtr pReserved);

        /// <summary>
        /// The profile XML is passed as a raw pointer, so the caller must supply a null-terminated
        /// UTF-16 string in unmanaged memory, as setprofile does with StringToHGlobalUni.
        /// </summary>
        [DllImport("wlanapi.dll", SetLastError = true)]
        public static extern
        uint WlanSetProfile(
            IntPtr hClientHandle, ref Guid pInterfaceGuid, UInt32 dwFlags,
            IntPtr strProfileXml, // wchar t pProfileXml[]
            IntPtr strAllUserProfileSecurity,
            [MarshalAs(UnmanagedType.Bool)] bool bOverwrite,
            IntPtr pReserved, out uint pdwReasonCode
            );

        /// <summary>
        /// CharSet.Unicode makes the runtime pass strProfileName as a wide string; disconnect
        /// passes the SSID here, which is also the profile name make_profile writes.
        /// </summary>
        [DllImport("Wlanapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern
        uint WlanDeleteProfile(
            IntPtr hClientHandle, ref Guid pInterfaceGuid,
            string strProfileName, IntPtr pReserved);

        /// <summary>
        /// Writes at most dwBufferSize characters of readable text for a reason code into
        /// pStringBuffer; setprofile sizes both the buffer and this argument to 64.
        /// </summary>
        [DllImport("Wlanapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern
        uint WlanReasonCodeToString(
            UInt32 dwReasonCode, UInt32 dwBufferSize,
            StringBuilder pStringBuffer, IntPtr pReserved);


        /// <summary>
        /// Used only with FORMAT_MESSAGE_FROM_SYSTEM, so the message id is read as a system error
        /// code and its text is written into the caller's StringBuilder, up to its capacity.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern UInt32 FormatMessage(
            UInt32 dwFlags,
            IntPtr lpSource,
            UInt32 dwMessageId,
            UInt32 dwLanguageID,
            StringBuilder lpBuffer,
            int nSize,
            IntPtr Arguments);

        #endregion

        #region WIN32API(ワーク)
        //プロトコルバージョン
        const UInt32 client_version_xp = 1;
        /// <summary>
        /// client_version_vista (2) is requested when the OS major version is 6 or more, otherwise
        /// client_version_xp (1); both search methods branch on which of the two was chosen.
        /// </summary>
        const UInt32 client_version_vista = 2;

        // WlanGetAvailableNetworkList関数
        const UInt32 WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_ADHOC_PROFILES = 0x00000001;
        /// <summary>
        /// Passed to both list searches so that hidden networks with manually configured profiles
        /// also appear in the available-network list.
        /// </summary>
        const UInt32 WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_MANUAL_HIDDEN_PROFILES = 0x00000002;
        // FormatMessage
        const UInt32 FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
        /// <summary>
        /// A zero return means success for every native call here; some methods compare against
        /// this constant and others against a literal 0, with the same effect.
        /// </summary>
        const UInt32 ERROR_SUCCESS = 0;
        #endregion

        #region WIN32API(構造体)


        /// <summary>
        /// With no StructLayout attribute the struct is still laid out sequentially, and the two
        /// bool fields marshal as 4-byte Win32 BOOL values, so the two enums that follow land at
        /// 4-byte offsets.
        /// </summary>
        public struct WLAN_SECURITY_ATTRIBUTES
        {
            [MarshalAs(UnmanagedType.Bool)]
            public bool bSecurityEnabled;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bOneXEnabled;
            public DOT11_AUTH_ALGORITHM dot11AuthAlgorithm;
            public DOT11_CIPHER_ALGORITHM dot11CipherAlgorithm;
        }

        /// <summary>
        /// The profile name is held inline as 256 UTF-16 characters, which gives the struct a fixed
        /// marshalled size that PtrToStructure can copy in one step.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_CONNECTION_ATTRIBUTES
        {
            public WLAN_INTERFACE_STATE isState;
            public WLAN_CONNECTION_MODE wlanConnectionMode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;
            public WLAN_ASSOCIATION_ATTRIBUTES wlanAssociationAttributes;
            public WLAN_SECURITY_ATTRIBUTES wlanSecurityAttributes;
        }

        // WlanQueryInterface関数説明にある構造体

        public struct WLAN_ASSOCIATION_ATTRIBUTES
        {
            public DOT11_SSID dot11Ssid;
            public DOT11_BSS_TYPE dot11BssType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string dot11Bssid;
            public DOT11_PHY_TYPE dot11PhyType;
            public UInt32 uDot11PhyIndex;
            public UInt32 wlanSignalQuality;
            public UInt32 ulRxRate;
            public UInt32 ulTxRate;
        }

        /// <summary>
        /// With no CharSet given, the default ANSI rules apply: ucSSID is read from 32 inline bytes
        /// as single-byte text, independently of uSSIDLength. The list copies and direct_connect's
        /// StructureToPtr both rely on its 36-byte size (4 + 32).
        /// </summary>
        public struct DOT11_SSID
        {
            public UInt32 uSSIDLength;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string ucSSID;
        }


        /// <summary>
        /// One network record as copied out of the available-network buffer. Every field is inline
        /// (256 wide characters, eight PHY types), which lets the list constructor step through
        /// entries by Marshal.SizeOf; the bool fields marshal as 4-byte BOOLs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_AVAILABLE_NETWORK
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;
            public DOT11_SSID dot11Ssid;
            public DOT11_BSS_TYPE dot11BssType;
            public UInt32 uNumberOfBssids;
            public bool bNetworkConnectable;
            public UInt32 wlanNotConnectableReason;
            public UInt32 uNumberOfPhyTypes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public DOT11_PHY_TYPE[] dot11PhyTypes;
            public bool bMorePhyTypes;
            public UInt32 wlanSignalQuality;
            public bool bSecurityEnabled;
            public DOT11_AUTH_ALGORITHM dot11DefaultAuthAlgorithm;
            public DOT11_CIPHER_ALGORITHM dot11DefaultCipherAlgorithm;
            public UInt32 dwFlags;
            public UInt32 dwReserved;
        }

        /// <summary>
        /// The array field cannot be marshalled straight from the native buffer, so the constructor
        /// reads the 8-byte header and then copies each entry one at a time.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_AVAILABLE_NETWORK_LIST
        {
            public Int32 dwNumberOfItems;
            public Int32 dwIndex;
            public WLAN_AVAILABLE_NETWORK[] wlanAvailableNetwork;

            /// <summary>
            /// Uses the count read at offset 0 as the loop bound; with a count of zero it produces
            /// an empty array and reads no entries.
            /// </summary>
            public WLAN_AVAILABLE_NETWORK_LIST(IntPtr ppAvailableNetworkList)
            {
                dwNumberOfItems = Marshal.ReadInt32(ppAvailableNetworkList, 0);
                dwIndex = Marshal.ReadInt32(ppAvailableNetworkList, 4);
                wlanAvailableNetwork = new WLAN_AVAILABLE_NETWORK[dwNumberOfItems];
                for (int i = 0; i < dwNumberOfItems; i++)
                {
                    // Entries begin after the two 4-byte header fields, so entry i is at base + 8
                    // + i * SizeOf(WLAN_AVAILABLE_NETWORK).
                    IntPtr addr = new IntPtr(ppAvailableNetworkList.ToInt64() + i * Marshal.SizeOf(typeof(WLAN_AVAILABLE_NETWORK)) + 8);
                    // PtrToStructure copies the entry, including its inline strings and arrays,
                    // into managed memory, which is why the caller may free the native list as
                    // soon as this constructor returns.
                    wlanAvailableNetwork[i] = (WLAN_AVAILABLE_NETWORK)Marshal.PtrToStructure(addr, typeof(WLAN_AVAILABLE_NETWORK));
                }
            }
        }

        // WlanGetNetworkBssList関数説明にある構造体
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_BSS_LIST
        {
            public Int32 dwTotalSize;
            public Int32 dwNumberOfItems;
            public WLAN_BSS_ENTRY[] wlanBssEntries;

            /// <summary>
            /// Follows the same pattern as the available-network list. Stepping uses the item count
            /// and Marshal.SizeOf(WLAN_BSS_ENTRY), so that struct's marshalled size must equal the
            /// native entry size for entry 1 onward to be read at the right place.
            /// </summary>
            public WLAN_BSS_LIST(IntPtr ppBssList)
            {
                dwTotalSize = Marshal.ReadInt32(ppBssList, 0);
                dwNumberOfItems = Marshal.ReadInt32(ppBssList, 4);

                wlanBssEntries = new WLAN_BSS_ENTRY[dwNumberOfItems];
                for (int i = 0; i < dwNumberOfItems; i++)
                {
                    // Entries begin after dwTotalSize and dwNumberOfItems, so entry i is at base +
                    // 8 + i * SizeOf(WLAN_BSS_ENTRY).
                    IntPtr addr = new IntPtr(ppBssList.ToInt64() + i * Marshal.SizeOf(typeof(WLAN_BSS_ENTRY)) + 8);
                    wlanBssEntries[i] = (WLAN_BSS_ENTRY)Marshal.PtrToStructure(addr, typeof(WLAN_BSS_ENTRY));
                }

            }
        }

        /// <summary>
        /// Each field's marshalled size feeds the stride WLAN_BSS_LIST uses; for example, the
        /// 6-byte dot11Bssid array and the whole rate set sit inline rather than behind pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_BSS_ENTRY
        {
            public DOT11_SSID dot11Ssid;
            public UInt32 uPhyId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] dot11Bssid;
            public DOT11_BSS_TYPE dot11BssType;
            public DOT11_PHY_TYPE dot11BssPhyType;
            public Int32 lRssi;
            public uint uLinkQuality;
            public Boolean bInRegDomain;
            public UInt16 usBeaconPeriod;
            public UInt64 ullTimestamp;
            public UInt64 ullHostTimestamp;
            public UInt16 usCapabilityInformation;
            public UInt32 ulChCenterFrequency;
            public WLAN_RATE_SET wlanRateSet;
            public UInt32 ulIeOffset;
            public UInt32 ulIeSize;
        }

        // WlanGetNetworkBssList関数説明にある構造体
        public struct WLAN_RATE_SET
        {
            public UInt32 uRateSetLength;
            /// <summary>
            /// All 126 elements are copied on every read, whatever uRateSetLength says.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
            public UInt16[] usRateSet;
        }

        // WlanEnumInterfaces関数説明にある構造体(順番を変えている)
        public struct WLAN_INTERFACE_INFO_LIST
        {
            public Int32 dwNumberOfItems;
            public Int32 dwIndex;
            public WLAN_INTERFACE_INFO[] InterfaceInfo;

            /// <summary>
            /// The header is two 4-byte integers, the count and then an index, and the entries
            /// follow at offset 8.
            /// </summary>
            public WLAN_INTERFACE_INFO_LIST(IntPtr pList)
            {
                dwNumberOfItems = Marshal.ReadInt32(pList, 0);
                dwIndex = Marshal.ReadInt32(pList, 4);
                InterfaceInfo = new WLAN_INTERFACE_INFO[dwNumberOfItems];
                for (int i = 0; i < dwNumberOfItems; i++)
                {
                    // The stride 532 is the marshalled size of WLAN_INTERFACE_INFO as declared
                    // here: a 16-byte Guid, 256 UTF-16 characters (512 bytes) and a 4-byte state
                    // enum. Interface i therefore starts at base + 8 + 532 * i, which is base +
                    // 1072 for i = 2. If that struct changes, this constant must change with it.
                    IntPtr addr = new IntPtr(pList.ToInt64() + i * 532 + 8);
                    InterfaceInfo[i] = (WLAN_INTERFACE_INFO)Marshal.PtrToStructure(addr, typeof(WLAN_INTERFACE_INFO));
                }
            }
        }

        /// <summary>
        /// Read with PtrToStructure at the fixed 532-byte stride used by WLAN_INTERFACE_INFO_LIST,
        /// so its field order and sizes are tied directly to that number.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_INTERFACE_INFO
        {
            public Guid InterfaceGuid;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strInterfaceDescription;

            public WLAN_INTERFACE_STATE isState;
        }

        /// <summary>
        /// Pairs one available-network record with the BSS entry it was matched to; on the
        /// client_version_xp path only Wan is filled and Wbe keeps its default value.
        /// </summary>
        public class WLAN_ACCESS_POINT  //WLANアクセスポイント
        {
            private WLAN_AVAILABLE_NETWORK wan;
            private WLAN_BSS_ENTRY wbe;

            public WLAN_AVAILABLE_NETWORK Wan
            {
                set { wan = value; }
                get { return wan; }
            }

            public WLAN_BSS_ENTRY Wbe
            {
                set { wbe = value; }
                get { return wbe; }
            }
        }

        /// <summary>
        /// direct_connect fills this with profile mode, an SSID block it allocates itself,
        /// infrastructure BSS type and zero flags.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_CONNECTION_PARAMETERS
        {
            public WLAN_CONNECTION_MODE wlanConnectionMode;    // The connection mode.

            [MarshalAs(UnmanagedType.LPWStr)]
            public String strProfile;                          // The profile name that contains the connection parameters. See DNS naming in Naming Specification.

            public IntPtr pDot11Ssid;                          // A pointer to the SSID of the wireless network to which to connect. Set this member to NULL if BSS type is infrastructure and a profile name is specified. Set this member to either NULL or any valid SSID if BSS type is infrastructure and the connection mode is wlan_connection_mode_auto.
            public IntPtr pDesiredBssidList;                   // A pointer to a NDIS_802_11_BSSID_LIST structure that contains a list of basic service set (BSS) identifiers desired for the connection. Set this member to NULL if any BSS identifier is acceptable.
            public DOT11_BSS_TYPE dot11BssType;                // The BSS type of the network. If a profile is specified, the BSS type is specified in the profile. The parameter is optional in that case.
            public UInt32 dwFlags;                             // Flags that modify the scan request by determining the scan algorithm used to find the requested SSID. The possible values are listed in the table in Remarks.
        }


        //
        // WLAN_INTF_OPCODE: WlanQueryInterface , WlanSetInterfaceの引数に利用
        //
        public enum WLAN_INTF_OPCODE
        {
            /// <summary>
            /// The codes are grouped in ranges bounded by the matching *_start and *_end values.
            /// </summary>
            wlan_intf_opcode_autoconf_start = 0x000000000,
            wlan_intf_opcode_autoconf_enabled = 0x000000001,
            wlan_intf_opcode_background_scan_enabled = 0x000000002,
            wlan_intf_opcode_media_streaming_mode = 0x000000003,
            wlan_intf_opcode_radio_state = 0x000000004,
            wlan_intf_opcode_bss_type = 0x000000005,
            wlan_intf_opcode_interface_state = 0x000000006,
            wlan_intf_opcode_current_connection = 0x000000007,
            wlan_intf_opcode_channel_number = 0x000000008,
            wlan_intf_opcode_supported_infrastructure_auth_cipher_pairs = 0x000000009,
            wlan_intf_opcode_supported_adhoc_auth_cipher_pairs = 0x00000000a,
            wlan_intf_opcode_supported_country_or_region_string_list = 0x00000000b,
            wlan_intf_opcode_current_operation_mode = 0x00000000c,
            wlan_intf_opcode_supported_safe_mode = 0x00000000d,
            wlan_intf_opcode_certified_safe_mode = 0x00000000e,
            wlan_intf_opcode_autoconf_end = 0x0fffffff,

            wlan_intf_opcode_msm_start = 0x10000100,
            wlan_intf_opcode_statistics = 0x10000101,
            wlan_intf_opcode_rssi = 0x10000102,
            wlan_intf_opcode_msm_end = 0x1fffffff,

            wlan_intf_opcode_security_start = 0x20010000,
            wlan_intf_opcode_security_end = 0x2fffffff,

            wlan_intf_opcode_ihv_start = 0x30000000,
            wlan_intf_opcode_ihv_end = 0x3fffffff
        }

        //
        // WLAN_INTERFACE_STATE
        // WlanQueryInterface関数の引き数に利用
        //
        public enum WLAN_INTERFACE_STATE
        {
            /// <summary>
            /// getStateDescription turns each of these eight states into text, and get_nic_info
            /// collapses that text into three results.
            /// </summary>
            wlan_interface_state_not_ready = 0,
            wlan_interface_state_connected = 1,
            wlan_interface_state_ad_hoc_network_formed = 2,
            wlan_interface_state_disconnecting = 3,
            wlan_interface_state_disconnected = 4,
            wlan_interface_state_associating = 5,
            wlan_interface_state_discovering = 6,
            wlan_interface_state_authenticating = 7
        }

        //
        // WLAN_CONNECTION_MODE
        // WlanQueryInterfaceの引数に利用
        //
        public enum WLAN_CONNECTION_MODE
        {
            /// <summary>
            /// direct_connect uses wlan_connection_mode_profile, so WlanConnect takes its settings
            /// from the profile named in strProfile.
            /// </summary>
            wlan_connection_mode_profile = 0,
            wlan_connection_mode_temporary_profile = 1,
            wlan_connection_mode_discovery_secure = 2,
            wlan_connection_mode_discovery_unsecure = 3,
            wlan_connection_mode_auto = 4,
            wlan_connection_mode_invalid = 5
        }

        //
        // DOT11_PHY_TYPE:WLAN_CONNECTION_ATTRIBUTES
        //
        // Indicates acceptable values for PHY types
        //
        public enum DOT11_PHY_TYPE
        {
            // IEEE 802.11 PHY unknown or discovering
            dot11_phy_type_unknown = 0,

            // Match any
            dot11_phy_type_any = 1,

            // IEEE 802.11 FHSS PHY, as defined in clause 14 [Frequency-hopping, spread spectrum mode]
            dot11_phy_type_fhss = 2,

            // IEEE 802.11 DSSS PHY, as defined in clause 15 [Direct Sequence, spread spectrum mode]
            dot11_phy_type_dsss = 3,

            // IEEE 802.11 IR Baseband PHY, as defined in clause 16 [infrared mode]
            dot11_phy_type_irbaseband = 4,

            // IEEE 802.11 OFDM PHY, as defined in clause 17 [Orthogonal Frequency Division Multiplexing mode]
            dot11_phy_type_ofdm = 5,

            // IEEE 802.11 Extended rate HR-DSSS PHY, as defined in clause 18 PHY [High Rate Direct Sequence, spread spectrum mode graduates to HRDSSS]
            dot11_phy_type_hrdsss = 6,

            // IEEE 802.11 ERP PHY, as defined in clause 19 PHY [Extended Rate]
            dot11_phy_type_erp = 7,

            // IEEE 802.11n HT PHY, as defined in clause 20 [High Throughput]
            dot11_phy_type_ht = 8,

            dot11_phy_type_IHV_start = 9,

            dot11_phy_type_IHV_end = 10,
        }

        //
        // DOT11_AUTH_ALGORITHM
        //
        // Defines values for the authentication algorithm.
        //
        public enum DOT11_AUTH_ALGORITHM
        {
            // open authentication
            DOT11_AUTH_ALGO_80211_OPEN = 1,

            // shared authentication
            DOT11_AUTH_ALGO_80211_SHARED_KEY = 2,

            // Wi-Fi Protected Access (WPA)
            DOT11_AUTH_ALGO_WPA = 3,

            // WPA Pre-Shared Key (WPA-PSK)
            DOT11_AUTH_ALGO_WPA_PSK = 4,

            // WPA-None (Ad hoc mode only)
            DOT11_AUTH_ALGO_WPA_NONE = 5,

            // Robust Secure Network Association (RSNA)
            DOT11_AUTH_ALGO_RSNA = 6,

            // Robust Secure Network Association (RSNA) with PSK
            DOT11_AUTH_ALGO_RSNA_PSK = 7,

            // indicates starting value of IHV extensibility range
            DOT11_AUTH_ALGO_IHV_START = unchecked((int)0x80000000),

            // indicates end value of IHV extensibility range
            DOT11_AUTH_ALGO_IHV_END = -1,
        };

        //
        // DOT11_CIPHER_ALGORITHM
        //
        // Defines values for the cipher algorithm for encryption.
        //
        public enum DOT11_CIPHER_ALGORITHM
        {
            DOT11_CIPHER_ALGO_NONE = 0x00,
            DOT11_CIPHER_ALGO_WEP40 = 0x01,
            DOT11_CIPHER_ALGO_TKIP = 0x02,
            DOT11_CIPHER_ALGO_CCMP = 0x04,
            DOT11_CIPHER_ALGO_WEP104 = 0x05,

            /// <summary>
            /// Two names share 0x100, so converting that value back to a name yields just one of
            /// them.
            /// </summary>
            DOT11_CIPHER_ALGO_WPA_USE_GROUP = 0x100,
            DOT11_CIPHER_ALGO_RSN_USE_GROUP = 0x100,

            DOT11_CIPHER_ALGO_WEP = 0x101,

            // indicates the starting value used for IHV-defined cipher algorithms
            DOT11_CIPHER_ALGO_IHV_START = unchecked((int)0x80000000),

            // indicates the ending value used for IHV-defined cipher algorithms
            DOT11_CIPHER_ALGO_IHV_END = -1
        };

        //
        // DOT11_BSS_TYPE
        //
        // Values that indicate the basic service set (BSS) types as defined in the dot11BSShazardAttributeType
        // enumeration type in the IEEE 802.11 standard.
        //
        // Used in:
        // WlanConnect関数の構造体
        // WlanGetNetworkBssListの引数、or WLAN_AVAILABLE_NETWORK構造体
        public enum DOT11_BSS_TYPE
        {
            // infrastructure
            dot11_BSS_type_infrastructure = 1,

            // independent (adhoc)
            dot11_BSS_type_independent = 2,

            // either infrastructure or independent (adhoc)
            dot11_BSS_type_any = 3
        };

        #endregion

        #region データ
        // 検出したすべてのアクセスポイントリスト
        private List<WLAN_ACCESS_POINT> FlashAir_AP;
        // 無線LANのハンドル.
        private IntPtr ClientHandle = new IntPtr();
        // 無線LANに関する情報を保持する.
        private WLAN_INTERFACE_INFO_LIST interfaces;
        // プロトコルのバージョン
        private UInt32 NegotiatedVersion = 0;
        //インターフェイスのGUID
        private Guid InterFaceGUID = new Guid();
        // OSタイプ
        uint windows_version;	// WINDOWSタイプ
        #endregion

        #region publicメソッド

        // コンストラクタ
        public FANetworkClass()
        {
            // The list is created once here; each search method clears it at the start and refills
            // it.
            FlashAir_AP = new List<WLAN_ACCESS_POINT>();
            // nic_num picks which enumerated interface get_nic_info adopts; 0 means the first
            // interface in the list.
            nic_num = 0;
            // OSのバージョンからプロトコルバージョンを決める
            windows_version = client_version_xp;
            OperatingSystem os = Environment.OSVersion;
            // Example: a system reporting major version 10 takes this branch and requests client
            // version 2, while major version 5 keeps version 1.
            if (os.Version.Major >= 6)
            {
                windows_version = client_version_vista;
            }
            Trace.WriteLine("Windows(" + os.Version.Major + ":" + windows_version + ")系です。");
            // The handle opened here is shared by every later call and released only by the
            // finalizer. The return code is kept in result and no exception is raised, so a failed
            // open shows up only through later calls.
            result = WlanOpenHandle(windows_version, IntPtr.Zero, out NegotiatedVersion, out ClientHandle);
        }


        //デストラクタ
        ~FANetworkClass()
        {
            // Closes the session handle when the object is finalized, provided one was obtained.
            if (ClientHandle != IntPtr.Zero)
                WlanCloseHandle(ClientHandle, IntPtr.Zero);
        }

        // 通信状態を取得
        public string get_nic_info()
        {
            // get_nic_info must run before scanning, searching, connecting or disconnecting,
            // because it is the only place InterFaceGUID is assigned.
            IntPtr ppInterfaceList;

            //①インターフェイス検出
            result = WlanEnumInterfaces(ClientHandle, IntPtr.Zero, out ppInterfaceList);
            // On failure nothing is refreshed: interfaces and InterFaceGUID keep their earlier
            // values.
            if (result != ERROR_SUCCESS)
            {
                return "NIC ERROR";
            }
            // The list is copied before the native buffer is freed just below, and this copy is
            // what the rest of the method reads.
            interfaces = new WLAN_INTERFACE_INFO_LIST(ppInterfaceList);
            // InterfaceListの解放
            if (ppInterfaceList != IntPtr.Zero)
                WlanFreeMemory(ppInterfaceList);

            // 先頭NICを取得
            // intefaceの情報を取得
            if (interfaces.dwNumberOfItems > 0)
            {
                // The loop only traces each adapter's description and state; the choice of
                // interface below depends only on nic_num.
                Trace.WriteLine("Enumerating Wireless Network Adapters...");
                for (int j = 0; j < interfaces.dwNumberOfItems; j++)
                {
                    Trace.WriteLine("　　NIC[" + j + "]情報");
                    Trace.WriteLine("　　NIC名:" + interfaces.InterfaceInfo[j].strInterfaceDescription);
                    Trace.WriteLine("　　接続情報:" + getStateDescription(interfaces.InterfaceInfo[j].isState));
                }

                Trace.WriteLine("NIC=" + interfaces.InterfaceInfo[nic_num].strInterfaceDescription);
                // Storing the GUID here sets the interface that the later WlanScan, list, profile,
                // connect and disconnect calls address.
                InterFaceGUID = interfaces.InterfaceInfo[nic_num].InterfaceGuid;

                // Compares the text from getStateDescription and gives three answers. An exact
                // "disconnected" or "connected" passes through. Every other state, including an
                // unknown value that yields an empty string, is reported as "connecting".
                if ("disconnected" == getStateDescription(interfaces.InterfaceInfo[nic_num].isState))
                {
                    return "disconnected";
                }
                else if ("connected" == getStateDescription(interfaces.InterfaceInfo[nic_num].isState))
                {
                    return "connected";
                }
                else
                {
                    return "connecting";
                }
            }
            else
            {
                // With no wireless interfaces the result is "disconnected" and InterFaceGUID is
                // left unchanged.
                return "disconnected";
            }
        }

        // WlanScan呼び出し
        public void wlan_scan_5sec_start()
        {
            // res only holds the system message text that is shown when the scan request fails.
            string res = "";
            Trace.WriteLine("WlanScan Start()");
            // The scan is only requested here and the method returns without waiting, so its
            // results are read by a later call to search_flashair or search_flashair2.
            result = WlanScan(ClientHandle, ref InterFaceGUID, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            if (result != ERROR_SUCCESS)
            {
                // On failure the user sees two message boxes: first the numeric code, then the
                // system text that FormatMessage produces for the same code.
                MessageBox.Show("WlanScan() Error:" + result.ToString());
                StringBuilder dwMsgBuff = new StringBuilder(256);
                FormatMessage(
                    FORMAT_MESSAGE_FROM_SYSTEM,
                    IntPtr.Zero,
                    result,
                    0,
                    dwMsgBuff,
                    dwMsgBuff.Capacity,
                    IntPtr.Zero);
                res = dwMsgBuff.ToString();
                MessageBox.Show(res);
            }
        }

        // WlanGetAvailableNetworkList呼び出し
        // XPの場合は、WlanGetAvailableNetworkList
        // Vista以降の場合は、WlanGetNetworkBssList+WlanGetAvailableNetworkList
        public void search_flashair(ref string[] st_fassid, ref int ssidnum)
        {
            Trace.WriteLine("FlashAirのLIST作成");
            // The list is emptied first, so after an early return caused by a failed native call
            // it stays empty.
            FlashAir_AP.Clear();
            IntPtr ppAvailableNetworkList = new IntPtr();
            result = WlanGetAvailableNetworkList(ClientHandle,
                                                    ref InterFaceGUID,
                                                    WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_MANUAL_HIDDEN_PROFILES,
                                                    IntPtr.Zero,
                                                    ref ppAvailableNetworkList);
            // Returning here leaves ssidnum and st_fassid exactly as the caller passed them.
            if (result != 0) { return; }

            // The copy must be made before the free below, because the list constructor reads from
            // the native buffer.
            WLAN_AVAILABLE_NETWORK_LIST rWlanAvailableNetworkList =
                new WLAN_AVAILABLE_NETWORK_LIST(ppAvailableNetworkList);

            // ppAvailableNetworkListの解放
            if (ppAvailableNetworkList != IntPtr.Zero)
                WlanFreeMemory(ppAvailableNetworkList);

            IntPtr ppBssList = new IntPtr();
            // The XP client version uses only the available-network list.
            if (windows_version != client_version_xp)
            {
                // Vista以降の場合
                result = WlanGetNetworkBssList(ClientHandle,
                                                        ref InterFaceGUID,
                                                        IntPtr.Zero,
                                                        DOT11_BSS_TYPE.dot11_BSS_type_infrastructure,
                                                        false,
                                                        IntPtr.Zero,
                                                        ref ppBssList);
                // A failure here also returns without touching ssidnum, and FlashAir_AP stays
                // empty even though the available-network list was read.
                if (result != 0) { return; }
                WLAN_BSS_LIST rWlanBssList = new WLAN_BSS_LIST(ppBssList);

                // ppBssListの解放
                if (ppBssList != IntPtr.Zero)
                    WlanFreeMemory(ppBssList);
                // iflashair counts the labels written to st_fassid and becomes ssidnum after the
                // loops.
                int iflashair = 0;
                // アクセスポイントリストを作成する
                for (int j = 0; j < rWlanBssList.dwNumberOfItems; j++)
                {
                    // Every BSS entry is paired with every available network whose SSID string is
                    // equal, with no name filter on this path. Example: two BSS entries for SSID
                    // "A" and one available record "A" give two access points and two labels.
                    for (int k = 0; k < rWlanAvailableNetworkList.dwNumberOfItems; k++)
                    {
                        if (rWlanAvailableNetworkList.wlanAvailableNetwork[k].dot11Ssid.ucSSID
                                                                .Equals(rWlanBssList.wlanBssEntries[j].dot11Ssid.ucSSID))
                        {
                            var wan = new WLAN_ACCESS_POINT();
                            wan.Wan = rWlanAvailableNetworkList.wlanAvailableNetwork[k];
                            wan.Wbe = rWlanBssList.wlanBssEntries[j];
                            FlashAir_AP.Add(wan);
                            // Each label is the SSID followed by the signal quality in
                            // parentheses, so an SSID "X" at quality 80 gives "X(80)". The
                            // caller's array must be large enough for every match.
                            st_fassid[iflashair] = wan.Wan.dot11Ssid.ucSSID + "(" + wan.Wan.wlanSignalQuality.ToString() + ")";
                            iflashair++;
                        }
                    }
                }
                ssidnum = iflashair;
            }
            else
            {
                // ssidnum is reset before counting, so on this path it ends equal to the number of
                // labels written.
                ssidnum = 0;
                // XPの場合
                for (int k = 0; k < rWlanAvailableNetworkList.dwNumberOfItems; k++)
                {
                    var wan = new WLAN_ACCESS_POINT();
                    wan.Wan = rWlanAvailableNetworkList.wlanAvailableNetwork[k];
                    // Matching ignores case by upper-casing the SSID and looking for the fixed
                    // substring, so on this path the access point list holds only names that
                    // contain it.
                    if (wan.Wan.dot11Ssid.ucSSID.ToUpper().Contains("FLASHAIR"))
                    {
                        FlashAir_AP.Add(wan);
                        st_fassid[ssidnum] = wan.Wan.dot11Ssid.ucSSID + "(" + wan.Wan.wlanSignalQuality.ToString() + ")";
                        ssidnum++;
                    }
                }
            }
        }

        // 指定したSSIDが検出されているかを調べる
        public bool search_flashair2(string st_fassid)
        {
            // Follows the same two paths as search_flashair, but instead of filling labels it
            // stops at the first access point whose SSID equals st_fassid.
            Trace.WriteLine("FlashAirのLIST作成");
            FlashAir_AP.Clear();
            IntPtr ppAvailableNetworkList = new IntPtr();
            result = WlanGetAvailableNetworkList(ClientHandle,
                                                    ref InterFaceGUID,
                                                    WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_MANUAL_HIDDEN_PROFILES,
                                                    IntPtr.Zero,
                                                    ref ppAvailableNetworkList);
            // A failed native call is reported the same way as "not found".
            if (result != 0) { return false; }

            WLAN_AVAILABLE_NETWORK_LIST rWlanAvailableNetworkList =
                new WLAN_AVAILABLE_NETWORK_LIST(ppAvailableNetworkList);

            // ppAvailableNetworkListの解放
            if (ppAvailableNetworkList != IntPtr.Zero)
                WlanFreeMemory(ppAvailableNetworkList);

            IntPtr ppBssList = new IntPtr();
            if (windows_version != client_version_xp)
            {
                // Vista以降の場合
                result = WlanGetNetworkBssList(ClientHandle,
                                                        ref InterFaceGUID,
                                                        IntPtr.Zero,
                                                        DOT11_BSS_TYPE.dot11_BSS_type_infrastructure,
                                                        false,
                                                        IntPtr.Zero,
                                                        ref ppBssList);
                if (result != 0) { return false; }
                WLAN_BSS_LIST rWlanBssList = new WLAN_BSS_LIST(ppBssList);

                // ppBssListの解放
                if (ppBssList != IntPtr.Zero)
                    WlanFreeMemory(ppBssList);

                for (int j = 0; j < rWlanBssList.dwNumberOfItems; j++)
                {
                    for (int k = 0; k < rWlanAvailableNetworkList.dwNumberOfItems; k++)
                    {
                        if (rWlanAvailableNetworkList.wlanAvailableNetwork[k].dot11Ssid.ucSSID
                                                                .Equals(rWlanBssList.wlanBssEntries[j].dot11Ssid.ucSSID))
                        {
                            var wan = new WLAN_ACCESS_POINT();
                            wan.Wan = rWlanAvailableNetworkList.wlanAvailableNetwork[k];
                            wan.Wbe = rWlanBssList.wlanBssEntries[j];
                            FlashAir_AP.Add(wan);
                            string found = wan.Wan.dot11Ssid.ucSSID;
                            // CompareTo uses the current culture's comparison, and a result of 0
                            // counts as found. Returning here leaves FlashAir_AP holding only the
                            // pairs built up to the match.
                            if (found.CompareTo(st_fassid) == 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                // XPの場合
                for (int k = 0; k < rWlanAvailableNetworkList.dwNumberOfItems; k++)
                {
                    var wan = new WLAN_ACCESS_POINT();
                    wan.Wan = rWlanAvailableNetworkList.wlanAvailableNetwork[k];
                    // The substring filter runs before the comparison, so on this path an SSID
                    // without that substring is never reported as found, even when it equals
                    // st_fassid.
                    if (wan.Wan.dot11Ssid.ucSSID.ToUpper().Contains("FLASHAIR"))
                    {
                        FlashAir_AP.Add(wan);
                        string found = wan.Wan.dot11Ssid.ucSSID;
                        if (found.CompareTo(st_fassid) == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            // Also reached when either list is empty.
            return false;
        }

        // ネットワーク接続：FlashAirDirectConnect
        public bool direct_connect(String ssid, String pass)
        {
            Trace.WriteLine("Direct Connect(" + ssid + ".");

            // Profileを作成して、接続Profileを作成する
            // WifiのXMLリストを作成

            string profile = make_profile(ssid, pass);
            // make_profile names the profile after the SSID, which is why strProfile below is set
            // to ssid.
            setprofile(profile);
            Trace.WriteLine("ConnectParam set.");

            //Connect用のセットアップ
            WLAN_CONNECTION_PARAMETERS dParam = new WLAN_CONNECTION_PARAMETERS();
            dParam.wlanConnectionMode = WLAN_CONNECTION_MODE.wlan_connection_mode_profile;
            // Must equal the name element that make_profile writes, because profile mode selects
            // the connection settings by this name.
            dParam.strProfile = ssid;
            // The SSID block lives in unmanaged memory allocated here and is released right after
            // WlanConnect returns.
            dParam.pDot11Ssid = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DOT11_SSID)));

            DOT11_SSID SSID = new DOT11_SSID();
            SSID.ucSSID = ssid;
            // uSSIDLength is the character count of ssid, so an eight-character name gives 8.
            SSID.uSSIDLength = (uint)(ssid.Length);
            // fDeleteOld is false because the block was just allocated and holds nothing to
            // release.
            Marshal.StructureToPtr(SSID, dParam.pDot11Ssid, false);
            dParam.pDesiredBssidList = IntPtr.Zero;
            dParam.dot11BssType = DOT11_BSS_TYPE.dot11_BSS_type_infrastructure;
            dParam.dwFlags = 0;

            Trace.WriteLine("Connect[" + ssid + "] Execute.");
            result = WlanConnect(ClientHandle, ref InterFaceGUID, ref dParam, IntPtr.Zero);

            // 解放
            Marshal.DestroyStructure(dParam.pDot11Ssid, typeof(DOT11_SSID));
            Marshal.FreeHGlobal(dParam.pDot11Ssid);

            // The boolean reflects only WlanConnect's return code.
            if (result != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the profile XML in memory, with the profile name and the SSID both set to ssid,
        /// connection type ESS, and security chosen by whether pass is null.
        /// </summary>
        private static string make_profile(String ssid, String pass)
        {
            // XMLを作成する
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.Indent = true;
            xws.IndentChars = "    ";
            // エンコーディング
            xws.Encoding = Encoding.UTF8;


            StringWriter sw = new StringWriter();
            // The writer targets a StringWriter, so the XML comes back as a string that setprofile
            // passes on.
            XmlWriter w = XmlWriter.Create(sw, xws);
            w.WriteStartDocument(); //ドキュメントの開始
            w.WriteStartElement("WLANProfile", "http://www.microsoft.com/networking/WLAN/profile/v1");
            w.WriteElementString("name", ssid);
            //SSIDの設定
            w.WriteStartElement("SSIDConfig");
            w.WriteStartElement("SSID");
            w.WriteElementString("name", ssid);   //SSID指定
            w.WriteEndElement();
            w.WriteEndElement();

            w.WriteElementString("connectionType", "ESS");
            w.WriteStartElement("MSM");
            w.WriteStartElement("security");
            w.WriteStartElement("authEncryption");
            // Only null selects open authentication. Any non-null pass, even an empty string,
            // produces WPA2PSK with AES and an unprotected passphrase key.
            if (pass != null)  //パスワードがあれば暗号化する
            {
                // 認証にWPA2PSK(AES)を用いる
                w.WriteElementString("authentication", "WPA2PSK");
                w.WriteElementString("encryption", "AES");
                w.WriteElementString("useOneX", "false");
                // This closes authEncryption, so sharedKey becomes its sibling inside security.
                w.WriteEndElement();
                w.WriteStartElement("sharedKey");
                w.WriteElementString("keyType", "passPhrase");
                w.WriteElementString("protected", "false");
                w.WriteElementString("keyMaterial", pass);    // パスワード
                w.WriteEndElement();
            }
            else  //wifiパスワードなし
            {
                // 認証にオープンシステムを用いる
                w.WriteElementString("authentication", "open");
                w.WriteElementString("encryption", "none");
                w.WriteElementString("useOneX", "false");
                w.WriteEndElement();
            }

            // These three calls close security, MSM and WLANProfile in that order; both branches
            // have already closed authEncryption, so they leave the writer at the same depth.
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndDocument();

            w.Flush();
            // Closing the writer flushes all output into sw before its text is read.
            w.Close();
            Trace.WriteLine(sw.ToString());

            return sw.ToString();
        }

        /// <summary>
        /// Registers the profile XML on the chosen interface and reports success as a boolean.
        /// </summary>
        private bool setprofile(System.String text)
        {
            // 無線LAN用アドレスの設定　----------------------
            IntPtr pProfile = Marshal.StringToHGlobalUni(text);
            uint pReasonCode;
            // Flags 0 with bOverwrite true means an existing profile with the same name is
            // replaced rather than causing an error.
            result = WlanSetProfile(ClientHandle, ref InterFaceGUID, 0,
                                pProfile, IntPtr.Zero, true,
                                IntPtr.Zero, out pReasonCode);
            if (result != 0)
            {
                // The same 64 is used for the StringBuilder capacity and the size passed to
                // WlanReasonCodeToString, so the reason text fits the buffer.
                uint size = 64;
                StringBuilder strW = new StringBuilder((int)size);	// 64文字分のスペースを作る
                WlanReasonCodeToString(pReasonCode, size, strW, new IntPtr());
                MessageBox.Show("WlanSetProfile Error:" + result.ToString() + "[" + strW + "]");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Deletes the profile named ssid first, then refreshes the interface state, and
        /// disconnects only when the adapter is not already reported as "disconnected".
        /// </summary>
        public void disconnect(string ssid)
        {
            // プロファイルと接続を削除する
            WlanDeleteProfile(ClientHandle, ref InterFaceGUID, ssid, IntPtr.Zero);
            // get_nic_info also reassigns InterFaceGUID, so the disconnect below targets the
            // interface it has just selected.
            string picon_text = get_nic_info();	//接続状態を取得
            // "connected", "connecting" and "NIC ERROR" all lead to WlanDisconnect.
            if (!("disconnected".Equals(picon_text)))
            {
                WlanDisconnect(ClientHandle, ref InterFaceGUID, IntPtr.Zero);
            }
        }

        // FlashAir接続チェック
        public HttpStatusCode checkConnectFA()
        {
            // The request uses a fixed bare host name, so it can succeed only when that name
            // resolves on the network currently joined.
            string uri = "http://flashair";
            //File Listの取得
            HttpWebRequest hreq = (HttpWebRequest)HttpWebRequest.Create(uri);
            HttpWebResponse response = null;
            // 0 is not a named HttpStatusCode, and it stays the result when no response arrives at
            // all.
            HttpStatusCode ret = 0;

            try
            {
                //①HTTPレスポンス取得
                response = (HttpWebResponse)hreq.GetResponse();
                //②レスポンスの状態を取得
                ret = response.StatusCode;
            }
            catch (WebException we)
            {
                // Error statuses such as 404 or 500 arrive as a WebException that carries a
                // response, so their code is still returned. For failures like name resolution or
                // a timeout, Response is null and the method returns 0.
                response = (HttpWebResponse)we.Response;
                if (response != null)
                {
                    ret = response.StatusCode;
                }
            }
            finally
            {
                // Closing in finally releases the response on both the success and the error
                // paths.
                if (response != null)
                {
                    response.Close();
                }
            }
            return ret;
        }

        #endregion

        #region privateメソッド

        // 状態記述
        private string getStateDescription(WLAN_INTERFACE_STATE state)
        {
            // Values outside the eight cases leave the empty string, which get_nic_info treats as
            // "connecting".
            string strStateDescription = string.Empty;
            switch (state)
            {
                case WLAN_INTERFACE_STATE.wlan_interface_state_not_ready: // 0x00000000
                    strStateDescription = "not ready to operate";
                    break;
                case WLAN_INTERFACE_STATE.wlan_interface_state_connected: // 0x00000001
                    strStateDescription = "connected";
                    break;
                case WLAN_INTERFACE_STATE.wlan_interface_state_ad_hoc_network_formed: // 0x00000002
                    strStateDescription = "first node in an adhoc network";
                    break;
                case WLAN_INTERFACE_STATE.wlan_interface_state_disconnecting: // 0x00000003
                    strStateDescription = "disconnecting";
                    break;
                case WLAN_INTERFACE_STATE.wlan_interface_state_disconnected: // 0x00000004
                    strStateDescription = "disconnected";
                    break;
                case WLAN_INTERFACE_STATE.wlan_interface_state_associating: // 0x00000005
                    strStateDescription = "associating";
                    break;
                case WLAN_INTERFACE_STATE.wlan_interface_state_discovering: // 0x00000006
                    strStateDescription = "discovering";
                    break;
                case WLAN_INTERFACE_STATE.wlan_interface_state_authenticating: // 0x00000007
                    strStateDescription = "authenticating";
                    break;
            }
            return strStateDescription;
        }
        #endregion

        // 無線LANがONになっているか
        public bool CheckWLANOn()
        {
            bool flg_WLANOn = false;
            int flg_num = 0;
            // NICの一覧を取得
            NetworkInterface[] niAll = NetworkInterface.GetAllNetworkInterfaces();
            // The native check runs once for each adapter reported as Wireless80211; other adapter
            // types are skipped.
            foreach (NetworkInterface ni in niAll)
            {
                NetworkInterfaceType typ = ni.NetworkInterfaceType;
                //タイプ調べ
                if (typ == NetworkInterfaceType.Wireless80211)
                {
                    // 無線の場合WLANが動いているかチェックする
                    uint ret = CheckWLANON2();
                    // Each call rescans the same interface selected by nic_num, so with two
                    // wireless adapters the same check simply runs twice.
                    if (ret == 0)
                    {
                        flg_num++;
                    }
                }
            }
            // Returns true when at least one check returned 0; with no wireless adapters the
            // result is false.
            if (flg_num > 0)
            {
                flg_WLANOn = true;
            }
            return flg_WLANOn;
        }

        // WIN32APIでチェック
        public uint CheckWLANON2()
        {
            // Called to refresh InterFaceGUID before scanning; its string result is not used here.
            get_nic_info();
            // A successful scan request is taken as a sign that the radio is usable, and the
            // return code is handed back as is, with 0 meaning success.
            result = WlanScan(ClientHandle, ref InterFaceGUID, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            if(result != 0)
            {
                StringBuilder dwMsgBuff = new StringBuilder(256);
                FormatMessage(
                    FORMAT_MESSAGE_FROM_SYSTEM,
                    IntPtr.Zero,
                    result,
                    0,
                    dwMsgBuff,
                    dwMsgBuff.Capacity,
                    IntPtr.Zero);
                string res = dwMsgBuff.ToString();
            }
            return result;
        }
        #region データ
        /// <summary>
        /// Shared by all methods, it holds the most recent native return code and is overwritten by
        /// each call.
        /// </summary>
        uint result = 0;	// 分岐で使用する
        /// <summary>
        /// Index into interfaces.InterfaceInfo used by get_nic_info; it is only ever set to 0, so
        /// the first listed adapter is used.
        /// </summary>
        int nic_num = 0;            // 選択されたNIC番号
        #endregion
    }
}
