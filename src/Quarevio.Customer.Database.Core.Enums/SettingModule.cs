/*
 * Identifies setting modules by number, grouped into bands: 0–75, 201–224, 1000–1038, 2000–2002,
 * 10000–10001 and 20000–20200. Gaps inside bands are unassigned numbers, so a new member must pick
 * a value not already taken, since duplicates would alias existing modules.
 */
namespace Quarevio.Customer.Database.Core.Enums
{
    /// <summary>
    /// Contains setting modules table. Setting module determines functionality of the Quarevio.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum SettingModule
    {
        Settings = 0,        
        AppControlOld = 1,   
        FileGuard = 2,       
        RealTimeMonitotor = 3,
        /// <summary>
        /// Within the first band the numbers 4–6, 9, 12, 15–16, 24 and 43 are not assigned.
        /// </summary>
        NetMonitor = 7,      
        DeviceControl = 8,   
        Dlp = 10,
        FileMonitor = 11,    
        EstSettings = 13,    
        SecurityKey = 14,    
        KeyLogger = 17,      
        ActivityAnalyzer = 18,
        Trends = 19,         
        Client = 20,         
        DlpPolicy = 21,      
        DlpAgid = 22,        
        DlpComputer = 23,    
        DlpDgid = 25,        
        DlpLogging = 26,     
        DlpOther = 27,       
        DlpProcessHiding = 28,
        DlpSafeArea = 29,    
        ClassiTagger = 30,   
        DlpTagger = 31,      
        DlpFiletypes = 32,   
        Tokens = 33,         
        DlpAgidTagging = 34, 
        Scheduler = 35,
        DlpOpticalDrives = 36,
        Update = 37,
        PrintControl = 38,
        Integration = 39,
        PrintMonitor = 40,
        Triggers = 41,
        NetworkStats = 42,
        Activity = 44,
        Recovery = 45,
        DiskEncrypted = 46,
        DiskTasks = 47,
        Certification = 48,
        ExcludedPath = 49,
        UserApplication = 50,
        WebContext = 51,
        Deactivation = 52,
        DebugInfo = 53,
        AlertsClient = 54,
        License = 55,
        MdmDeployment = 56,
        MdmDevices = 57,
        EncryptedDevices = 58,
        EncryptedDevicesEncryption = 59,
        BitlockerManager = 60,
        BitlockerManagerInfo = 61,
        TaggerRepetitive = 62,
        ChannelControl = 63,
        SafeZone = 64,
        Content = 65,
        ContentCache = 66,
        DataCategories = 67,
        WebControl = 68,
        AppControl = 69,
        Zones = 70,
        DlpRules = 71,
        ContentDictionaries = 72,
        IncidentsConfiguration = 73,
        Telemetry = 74,
        ShadowCopy = 75,

        /// <summary>
        /// Server, WebQuarevio and Office365 (201, 220, 224) form a separate band above the 0–75
        /// range.
        /// </summary>
        Server = 201,        
        WebQuarevio = 220,   
        Office365 = 224,

        /// <summary>
        /// Declaration order is not numeric order here: EffectiveSimpleSettings (1009) comes after
        /// 1037 and 1038.
        /// </summary>
        Effective = 1000,    
        EffectiveFileMonitor = 1037,
        EffectiveAuditorRule = 1038,
        EffectiveSimpleSettings = 1009,

        /// <summary>
        /// Policies and the two Ws members occupy 2000–2002, followed by Cloud and CloudCompany at
        /// 10000 and 10001.
        /// </summary>
        Policies = 2000,     
        WsWebControl = 2001, 
        WsAppControl = 2002, 
        Cloud = 10000,       
        CloudCompany = 10001,
        /// <summary>
        /// Saas, SaasModules and CustomerFlag step by 100 from 20000; SettingAttributes has
        /// SaasModules and CustomerFlags classes holding attribute names under matching names.
        /// </summary>
        Saas = 20000,        
        SaasModules = 20100,
        CustomerFlag = 20200,
    }
}
