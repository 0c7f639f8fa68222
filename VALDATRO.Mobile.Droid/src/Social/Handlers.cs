/*
 * Parameterless callback types for a share's cancel, failure and success outcomes.
 */
namespace VALDATRO.Mobile.Droid.Social
{
    public delegate void ShareCancelDelegate();

    public delegate void ShareFailureDelegate();

    public delegate void ShareSuccessDelegate();
}
