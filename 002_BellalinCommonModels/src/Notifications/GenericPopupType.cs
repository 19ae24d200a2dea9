/*
 * Generic popup kinds, all of them errors: connection down, signed out, too young, someone else's
 * data, still downloading, update required, three session-join failures and a corrupted save.
 */
namespace Bellalin.Common.Models.Notifications
{
    public enum GenericPopupType
    {
        ErrorConnectionDown,
        ErrorUserSignedOut,
        ErrorTooYoung,
        ErrorReadingSomeoneElsesData,
        ErrorStillDownloading,
        ErrorUpdateRequired,
        ErrorCannotJoinSessionGeneric,
        ErrorCannotJoinSessionDueToPrivacy,
        ErrorCannotJoinSessionDueToFullLobby,
        ErrorSaveCorrupted
    }
}
