/*
 * Web categories numbered in steps of ten from 110 to 370; Category.GetStringId formats them to
 * ten digits, so Business becomes "0000000110".
 */
namespace Quarevio.Server.Definitions
{
    /// <summary>
    /// Contains web category types.
    /// </summary>
    /// <remarks>Always use values from this class and not hardcoded.</remarks>
    public enum WebCategoryType
    {
        Business = 110,
        FileHosting = 120,
        Financial = 130,
        Games = 140,
        GovernmentAndReligion = 150,
        Health = 160,
        Illegal = 170,
        IT = 180,
        JobSearch = 190,
        Leisure = 200,
        Malware = 210,
        MultimediaAndArt = 220,
        News = 230,
        Pornography = 240,
        ScienceAndEducation = 250,
        SearchEngines = 260,
        Shopping = 270,
        SocialNetworks = 280,
        Sport = 290,
        WebMails = 300,
        WebPortals = 310,
        CRM = 320,
        Intranet = 330,
        ERP = 340,
        ProxyWeb = 350,
        Custom = 360,
        InstantMessagingWebApplications = 370,
        /// <summary>
        /// Malicious is an alias carrying Malware's value 210, so both names compare and format as
        /// the same id, and Enum.GetName for 210 may return either name.
        /// </summary>
        Malicious = Malware
    }
}
