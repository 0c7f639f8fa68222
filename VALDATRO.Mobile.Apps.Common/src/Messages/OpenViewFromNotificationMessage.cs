/*
 * Data-free message raised when a notification opens a view.
 */
namespace VALDATRO.Mobile.Apps.Common.Messages;



public class OpenViewFromNotificationMessage

{ }
