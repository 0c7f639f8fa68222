/*
 * Enumerates three alert button layouts: yes/no, ok/cancel and neutral.
 */
namespace VALDATRO.Mobile.Apps.Common.UI;

public enum AlertResponseType
{
    YesNo,
    OkCancel,
    Neutral
}
