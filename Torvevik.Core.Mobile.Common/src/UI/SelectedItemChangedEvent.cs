/*
 * Delegate type for handlers that receive one item of type T.
 */
namespace Torvevik.Core.Mobile.Common.UI
{
    public delegate void SelectedItemChangedEvent<T>(T item);
}
