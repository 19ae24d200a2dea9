/*
 * Lists the kinds of rows in the credits sequence: logos, headers, entries, thanks and footers.
 */
namespace Bellalin.Common.Models.Credits
{
    public enum CreditType
    {
        GameLogo,
        LordaTorLogo,
        Header,
        Entry,
        ManyThanks,
        UnityLogo,
        PrismaticLogo,
        EntryRow3,
        EntryRow2,
        FooterEntry
    }
}
