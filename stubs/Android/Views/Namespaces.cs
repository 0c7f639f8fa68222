// Stand-in for Android.Views.Accessibility and Android.Views.Animations, which the bindings import but use nothing of: one type each so the namespaces exist.
namespace Android.Views.Accessibility
{
	public sealed class AccessibilityNodeInfo : Java.Lang.Object
	{
		AccessibilityNodeInfo() { }
	}
}

namespace Android.Views.Animations
{
	public abstract class Animation : Java.Lang.Object
	{
	}
}
