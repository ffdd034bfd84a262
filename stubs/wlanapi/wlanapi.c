/*
 * Stand-in for the Windows WLAN service (wlanapi.dll) and for kernel32's FormatMessage, so that
 * FANetworkClass runs under Mono on a machine without them. Built into libwlanapi.so, and copied
 * as libWlanapi.so and libkernel32.so for the imports that name "Wlanapi.dll" and "kernel32.dll".
 *
 * It simulates one wireless adapter and the networks in range ("the air"), read from the file
 * that WLANAPI_AIR names: one network a line, "SSID QUALITY KEY" (KEY "-" for an open network),
 * and a line "radio off" while the radio is off. Only the calls that FANetworkClass makes are here,
 * with the layouts that it marshals (64-bit): Unicode strings are 2-byte UTF-16.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t DWORD;
typedef uint16_t WCHAR16;

#define ERROR_SUCCESS 0
#define ERROR_NOT_READY 21
#define ERROR_INVALID_PARAMETER 87
#define ERROR_NOT_FOUND 1168
#define ERROR_BAD_PROFILE 1206
#define REASON_INVALID_PROFILE 0x80002

#define STATE_CONNECTED 1
#define STATE_DISCONNECTED 4
#define BSS_TYPE_INFRASTRUCTURE 1
#define PHY_TYPE_ERP 7
#define AUTH_OPEN 1
#define AUTH_RSNA_PSK 7
#define CIPHER_NONE 0
#define CIPHER_CCMP 4
#define NETWORK_CONNECTED 1
#define NETWORK_HAS_PROFILE 2

#define MAX_NETWORKS 64
#define MAX_PROFILES 64
#define SSID_SIZE 32
#define TEXT_SIZE 256

typedef struct
{
    DWORD uSSIDLength;
    char ucSSID[SSID_SIZE];
} DOT11_SSID;

typedef struct
{
    uint8_t InterfaceGuid[16];
    WCHAR16 strInterfaceDescription[256];
    DWORD isState;
} WLAN_INTERFACE_INFO;

typedef struct
{
    WCHAR16 strProfileName[256];
    DOT11_SSID dot11Ssid;
    DWORD dot11BssType;
    DWORD uNumberOfBssids;
    DWORD bNetworkConnectable;
    DWORD wlanNotConnectableReason;
    DWORD uNumberOfPhyTypes;
    DWORD dot11PhyTypes[8];
    DWORD bMorePhyTypes;
    DWORD wlanSignalQuality;
    DWORD bSecurityEnabled;
    DWORD dot11DefaultAuthAlgorithm;
    DWORD dot11DefaultCipherAlgorithm;
    DWORD dwFlags;
    DWORD dwReserved;
} WLAN_AVAILABLE_NETWORK;

typedef struct
{
    DOT11_SSID dot11Ssid;
    DWORD uPhyId;
    uint8_t dot11Bssid[6];
    DWORD dot11BssType;
    DWORD dot11BssPhyType;
    int32_t lRssi;
    DWORD uLinkQuality;
    DWORD bInRegDomain;
    uint16_t usBeaconPeriod;
    uint64_t ullTimestamp;
    uint64_t ullHostTimestamp;
    uint16_t usCapabilityInformation;
    DWORD ulChCenterFrequency;
    DWORD uRateSetLength;
    uint16_t usRateSet[126];
    DWORD ulIeOffset;
    DWORD ulIeSize;
} WLAN_BSS_ENTRY;

typedef struct
{
    DWORD wlanConnectionMode;
    const WCHAR16 *strProfile;
    DOT11_SSID *pDot11Ssid;
    void *pDesiredBssidList;
    DWORD dot11BssType;
    DWORD dwFlags;
} WLAN_CONNECTION_PARAMETERS;

_Static_assert(sizeof(WLAN_INTERFACE_INFO) == 532, "WLAN_INTERFACE_INFO");
_Static_assert(sizeof(WLAN_AVAILABLE_NETWORK) == 628, "WLAN_AVAILABLE_NETWORK");
_Static_assert(sizeof(WLAN_BSS_ENTRY) == 360, "WLAN_BSS_ENTRY");

/* A network in the air; an empty key is an open network. */
typedef struct
{
    char ssid[SSID_SIZE + 1];
    DWORD quality;
    char key[TEXT_SIZE];
} NETWORK;

/* A profile set by WlanSetProfile; an empty key with open authentication is an open profile. */
typedef struct
{
    char name[TEXT_SIZE];
    char ssid[SSID_SIZE + 1];
    char authentication[TEXT_SIZE];
    char key[TEXT_SIZE];
} PROFILE;

static const uint8_t m_adapterGuid[16] = { 0x3a, 0x6c, 0x51, 0x0e, 0x42, 0x7d, 0x4b, 0x11,
                                           0x9a, 0x2f, 0x5e, 0x61, 0x08, 0xc3, 0x44, 0x90 };
static NETWORK m_air[MAX_NETWORKS];
static int m_airCount = 0;
static int m_radioOn = 1;
static PROFILE m_profiles[MAX_PROFILES];
static int m_profileCount = 0;
static char m_connectedSsid[SSID_SIZE + 1] = "";
static int m_handle = 0;

/* Reads the air from the file that WLANAPI_AIR names; with no file the air is empty. */
static void read_air(void)
{
    const char *path = getenv("WLANAPI_AIR");
    FILE *file = path ? fopen(path, "r") : NULL;
    char line[512];

    m_airCount = 0;
    m_radioOn = 1;
    if (file == NULL)
    {
        return;
    }
    while (fgets(line, sizeof line, file) != NULL)
    {
        char ssid[TEXT_SIZE], key[TEXT_SIZE];
        unsigned quality;
        if (strncmp(line, "radio off", 9) == 0)
        {
            m_radioOn = 0;
        }
        else if (m_airCount < MAX_NETWORKS
                 && sscanf(line, "%255s %u %255s", ssid, &quality, key) == 3
                 && strlen(ssid) <= SSID_SIZE)
        {
            NETWORK *network = &m_air[m_airCount++];
            strcpy(network->ssid, ssid);
            network->quality = quality > 100 ? 100 : quality;
            strcpy(network->key, strcmp(key, "-") == 0 ? "" : key);
        }
    }
    fclose(file);
    if (!m_radioOn)
    {
        m_airCount = 0;
        m_connectedSsid[0] = '\0';
    }
}

static NETWORK *find_network(const char *ssid)
{
    for (int i = 0; i < m_airCount; i++)
    {
        if (strcmp(m_air[i].ssid, ssid) == 0)
        {
            return &m_air[i];
        }
    }
    return NULL;
}

/* The profile of that name, or with by_ssid the first profile for that SSID. */
static PROFILE *find_profile(const char *key, int by_ssid)
{
    for (int i = 0; i < m_profileCount; i++)
    {
        if (strcmp(by_ssid ? m_profiles[i].ssid : m_profiles[i].name, key) == 0)
        {
            return &m_profiles[i];
        }
    }
    return NULL;
}

/* UTF-16 to UTF-8 (characters of the basic plane), cut to fit size bytes. */
static void from_utf16(const WCHAR16 *text, char *out, size_t size)
{
    size_t n = 0;
    for (; text != NULL && *text != 0; text++)
    {
        unsigned c = *text;
        int bytes = c < 0x80 ? 1 : c < 0x800 ? 2 : 3;
        if (n + bytes >= size)
        {
            break;
        }
        if (bytes == 1)
        {
            out[n++] = (char)c;
        }
        else if (bytes == 2)
        {
            out[n++] = (char)(0xc0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3f));
        }
        else
        {
            out[n++] = (char)(0xe0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3f));
            out[n++] = (char)(0x80 | (c & 0x3f));
        }
    }
    out[n] = '\0';
}

/* UTF-8 to UTF-16 (characters of the basic plane), cut to fit size units. */
static void to_utf16(const char *text, WCHAR16 *out, size_t size)
{
    const unsigned char *p = (const unsigned char *)text;
    size_t n = 0;
    while (*p != 0 && n + 1 < size)
    {
        if (*p < 0x80)
        {
            out[n++] = *p++;
        }
        else if ((*p & 0xe0) == 0xc0 && p[1] != 0)
        {
            out[n++] = (WCHAR16)(((p[0] & 0x1f) << 6) | (p[1] & 0x3f));
            p += 2;
        }
        else if ((*p & 0xf0) == 0xe0 && p[1] != 0 && p[2] != 0)
        {
            out[n++] = (WCHAR16)(((p[0] & 0x0f) << 12) | ((p[1] & 0x3f) << 6) | (p[2] & 0x3f));
            p += 3;
        }
        else
        {
            p++;
        }
    }
    out[n] = 0;
}

/*
 * Copies the text of the first <tag> element found from start into out, with XML's entities
 * undone; returns a pointer past that element, or NULL when there is none.
 */
static const char *xml_element(const char *start, const char *tag, char *out, size_t size)
{
    static const char *entities[][2] = { { "&amp;", "&" }, { "&lt;", "<" }, { "&gt;", ">" },
                                         { "&quot;", "\"" }, { "&apos;", "'" } };
    char open[64], close[64];
    const char *begin, *end;
    size_t n = 0;

    snprintf(open, sizeof open, "<%s>", tag);
    snprintf(close, sizeof close, "</%s>", tag);
    begin = start ? strstr(start, open) : NULL;
    end = begin ? strstr(begin, close) : NULL;
    if (end == NULL)
    {
        return NULL;
    }
    for (const char *p = begin + strlen(open); p < end && n + 1 < size;)
    {
        size_t i;
        for (i = 0; i < sizeof entities / sizeof entities[0]; i++)
        {
            size_t length = strlen(entities[i][0]);
            if (strncmp(p, entities[i][0], length) == 0)
            {
                out[n++] = entities[i][1][0];
                p += length;
                break;
            }
        }
        if (i == sizeof entities / sizeof entities[0])
        {
            out[n++] = *p++;
        }
    }
    out[n] = '\0';
    return end + strlen(close);
}

static void fill_ssid(DOT11_SSID *target, const char *ssid)
{
    target->uSSIDLength = (DWORD)strlen(ssid);
    memcpy(target->ucSSID, ssid, strlen(ssid));
}

DWORD WlanOpenHandle(DWORD dwClientVersion, void *pReserved, DWORD *pdwNegotiatedVersion,
                     void **phClientHandle)
{
    (void)pReserved;
    read_air();
    *pdwNegotiatedVersion = dwClientVersion;
    *phClientHandle = &m_handle;
    return ERROR_SUCCESS;
}

DWORD WlanCloseHandle(void *hClientHandle, void *pReserved)
{
    (void)pReserved;
    return hClientHandle == &m_handle ? ERROR_SUCCESS : ERROR_INVALID_PARAMETER;
}

DWORD WlanEnumInterfaces(void *hClientHandle, void *pReserved, void **ppInterfaceList)
{
    char *list = calloc(1, 8 + sizeof(WLAN_INTERFACE_INFO));
    WLAN_INTERFACE_INFO *info = (WLAN_INTERFACE_INFO *)(list + 8);

    (void)hClientHandle;
    (void)pReserved;
    *(DWORD *)list = 1;
    memcpy(info->InterfaceGuid, m_adapterGuid, sizeof m_adapterGuid);
    to_utf16("Stand-in wireless adapter", info->strInterfaceDescription, 256);
    info->isState = m_connectedSsid[0] ? STATE_CONNECTED : STATE_DISCONNECTED;
    *ppInterfaceList = list;
    return ERROR_SUCCESS;
}

DWORD WlanScan(void *hClientHandle, const void *pInterfaceGuid, const DOT11_SSID *pDot11Ssid,
               const void *pIeData, void *pReserved)
{
    (void)hClientHandle;
    (void)pInterfaceGuid;
    (void)pDot11Ssid;
    (void)pIeData;
    (void)pReserved;
    read_air();
    return m_radioOn ? ERROR_SUCCESS : ERROR_NOT_READY;
}

DWORD WlanGetAvailableNetworkList(void *hClientHandle, const void *pInterfaceGuid, DWORD dwFlags,
                                  void *pReserved, void **ppAvailableNetworkList)
{
    char *list = calloc(1, 8 + m_airCount * sizeof(WLAN_AVAILABLE_NETWORK));

    (void)hClientHandle;
    (void)pInterfaceGuid;
    (void)dwFlags;
    (void)pReserved;
    *(DWORD *)list = (DWORD)m_airCount;
    for (int i = 0; i < m_airCount; i++)
    {
        WLAN_AVAILABLE_NETWORK *entry = (WLAN_AVAILABLE_NETWORK *)(list + 8) + i;
        const NETWORK *network = &m_air[i];
        const PROFILE *profile = find_profile(network->ssid, 1);
        int secure = network->key[0] != '\0';

        if (profile != NULL)
        {
            to_utf16(profile->name, entry->strProfileName, 256);
            entry->dwFlags |= NETWORK_HAS_PROFILE;
        }
        if (strcmp(m_connectedSsid, network->ssid) == 0)
        {
            entry->dwFlags |= NETWORK_CONNECTED;
        }
        fill_ssid(&entry->dot11Ssid, network->ssid);
        entry->dot11BssType = BSS_TYPE_INFRASTRUCTURE;
        entry->uNumberOfBssids = 1;
        entry->bNetworkConnectable = 1;
        entry->uNumberOfPhyTypes = 1;
        entry->dot11PhyTypes[0] = PHY_TYPE_ERP;
        entry->wlanSignalQuality = network->quality;
        entry->bSecurityEnabled = secure;
        entry->dot11DefaultAuthAlgorithm = secure ? AUTH_RSNA_PSK : AUTH_OPEN;
        entry->dot11DefaultCipherAlgorithm = secure ? CIPHER_CCMP : CIPHER_NONE;
    }
    *ppAvailableNetworkList = list;
    return ERROR_SUCCESS;
}

DWORD WlanGetNetworkBssList(void *hClientHandle, const void *pInterfaceGuid,
                            const DOT11_SSID *pDot11Ssid, DWORD dot11BssType,
                            int bSecurityEnabled, void *pReserved, void **ppWlanBssList)
{
    DWORD total = 8 + m_airCount * sizeof(WLAN_BSS_ENTRY);
    char *list = calloc(1, total);

    (void)hClientHandle;
    (void)pInterfaceGuid;
    (void)pDot11Ssid;
    (void)dot11BssType;
    (void)bSecurityEnabled;
    (void)pReserved;
    ((DWORD *)list)[0] = total;
    ((DWORD *)list)[1] = (DWORD)m_airCount;
    for (int i = 0; i < m_airCount; i++)
    {
        WLAN_BSS_ENTRY *entry = (WLAN_BSS_ENTRY *)(list + 8) + i;
        const uint8_t bssid[6] = { 0x02, 0x00, 0x00, 0x00, 0x00, (uint8_t)(i + 1) };

        fill_ssid(&entry->dot11Ssid, m_air[i].ssid);
        memcpy(entry->dot11Bssid, bssid, sizeof bssid);
        entry->dot11BssType = BSS_TYPE_INFRASTRUCTURE;
        entry->dot11BssPhyType = PHY_TYPE_ERP;
        /* Signal quality 0 stands for -100 dBm and 100 for -50 dBm, in a straight line. */
        entry->lRssi = (int32_t)m_air[i].quality / 2 - 100;
        entry->uLinkQuality = m_air[i].quality;
        entry->bInRegDomain = 1;
    }
    *ppWlanBssList = list;
    return ERROR_SUCCESS;
}

void WlanFreeMemory(void *pMemory)
{
    free(pMemory);
}

DWORD WlanSetProfile(void *hClientHandle, const void *pInterfaceGuid, DWORD dwFlags,
                     const WCHAR16 *strProfileXml, const WCHAR16 *strAllUserProfileSecurity,
                     int bOverwrite, void *pReserved, DWORD *pdwReasonCode)
{
    static char xml[8192];
    PROFILE profile;
    PROFILE *existing;
    const char *ssidConfig;

    (void)hClientHandle;
    (void)pInterfaceGuid;
    (void)dwFlags;
    (void)strAllUserProfileSecurity;
    (void)pReserved;
    memset(&profile, 0, sizeof profile);
    from_utf16(strProfileXml, xml, sizeof xml);
    ssidConfig = strstr(xml, "<SSIDConfig>");
    if (xml_element(xml, "name", profile.name, sizeof profile.name) == NULL || ssidConfig == NULL
        || xml_element(ssidConfig, "name", profile.ssid, sizeof profile.ssid) == NULL
        || xml_element(xml, "authentication", profile.authentication,
                       sizeof profile.authentication) == NULL)
    {
        *pdwReasonCode = REASON_INVALID_PROFILE;
        return ERROR_BAD_PROFILE;
    }
    xml_element(xml, "keyMaterial", profile.key, sizeof profile.key);
    *pdwReasonCode = 0;
    existing = find_profile(profile.name, 0);
    if (existing != NULL)
    {
        if (!bOverwrite)
        {
            return ERROR_INVALID_PARAMETER;
        }
        *existing = profile;
    }
    else if (m_profileCount < MAX_PROFILES)
    {
        m_profiles[m_profileCount++] = profile;
    }
    else
    {
        return ERROR_INVALID_PARAMETER;
    }
    return ERROR_SUCCESS;
}

DWORD WlanDeleteProfile(void *hClientHandle, const void *pInterfaceGuid,
                        const WCHAR16 *strProfileName, void *pReserved)
{
    char name[TEXT_SIZE];
    PROFILE *profile;

    (void)hClientHandle;
    (void)pInterfaceGuid;
    (void)pReserved;
    from_utf16(strProfileName, name, sizeof name);
    profile = find_profile(name, 0);
    if (profile == NULL)
    {
        return ERROR_NOT_FOUND;
    }
    *profile = m_profiles[--m_profileCount];
    return ERROR_SUCCESS;
}

/*
 * Accepts the request when the named profile exists; the adapter is then connected only when the
 * profile's network is in the air and the profile's key opens it, and disconnected otherwise.
 */
DWORD WlanConnect(void *hClientHandle, const void *pInterfaceGuid,
                  const WLAN_CONNECTION_PARAMETERS *pConnectionParameters, void *pReserved)
{
    char name[TEXT_SIZE];
    const PROFILE *profile;
    const NETWORK *network;

    (void)hClientHandle;
    (void)pInterfaceGuid;
    (void)pReserved;
    from_utf16(pConnectionParameters->strProfile, name, sizeof name);
    profile = find_profile(name, 0);
    if (profile == NULL)
    {
        return ERROR_NOT_FOUND;
    }
    network = find_network(profile->ssid);
    m_connectedSsid[0] = '\0';
    if (network != NULL)
    {
        int open = strcmp(profile->authentication, "open") == 0;
        if (network->key[0] == '\0' ? open : !open && strcmp(profile->key, network->key) == 0)
        {
            strcpy(m_connectedSsid, network->ssid);
        }
    }
    return ERROR_SUCCESS;
}

DWORD WlanDisconnect(void *hClientHandle, const void *pInterfaceGuid, void *pReserved)
{
    (void)hClientHandle;
    (void)pInterfaceGuid;
    (void)pReserved;
    m_connectedSsid[0] = '\0';
    return ERROR_SUCCESS;
}

DWORD WlanReasonCodeToString(DWORD dwReasonCode, DWORD dwBufferSize, WCHAR16 *pStringBuffer,
                             void *pReserved)
{
    char text[TEXT_SIZE];

    (void)pReserved;
    if (dwReasonCode == REASON_INVALID_PROFILE)
    {
        snprintf(text, sizeof text, "The profile is not valid.");
    }
    else
    {
        snprintf(text, sizeof text, "Reason code %u.", dwReasonCode);
    }
    if (dwBufferSize == 0)
    {
        return ERROR_INVALID_PARAMETER;
    }
    to_utf16(text, pStringBuffer, dwBufferSize);
    return ERROR_SUCCESS;
}

/* kernel32's FormatMessage (ANSI): the system text for an error code. */
DWORD FormatMessage(DWORD dwFlags, const void *lpSource, DWORD dwMessageId, DWORD dwLanguageId,
                    char *lpBuffer, int nSize, void *Arguments)
{
    const char *text;
    char unknown[64];

    (void)dwFlags;
    (void)lpSource;
    (void)dwLanguageId;
    (void)Arguments;
    switch (dwMessageId)
    {
    case ERROR_SUCCESS:
        text = "The operation completed successfully.";
        break;
    case ERROR_NOT_READY:
        text = "The device is not ready.";
        break;
    case ERROR_INVALID_PARAMETER:
        text = "The parameter is incorrect.";
        break;
    case ERROR_NOT_FOUND:
        text = "Element not found.";
        break;
    case ERROR_BAD_PROFILE:
        text = "The network connection profile is corrupted.";
        break;
    default:
        snprintf(unknown, sizeof unknown, "Unknown error %u.", dwMessageId);
        text = unknown;
        break;
    }
    if (nSize <= 0)
    {
        return 0;
    }
    snprintf(lpBuffer, (size_t)nSize, "%s", text);
    return (DWORD)strlen(lpBuffer);
}
