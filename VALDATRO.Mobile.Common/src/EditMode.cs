/*
 * Two-value choice between creating something new and editing an existing one; Create is 0.
 */
namespace VALDATRO.Mobile.Common
{
    public enum EditMode
    {
        Create,
        Edit
    }
}
