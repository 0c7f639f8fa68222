// Stand-in for the NineOldAndroids animation library (com.nineoldandroids.animation): its binding and its Java side.
using System;
using Android.Runtime;

namespace NineOldAndroids.Animation
{
	[Register("com/nineoldandroids/animation/ObjectAnimator", DoNotGenerateAcw = true)]
	public sealed class ObjectAnimator : Java.Lang.Object
	{
		internal ObjectAnimator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}

namespace Com.Nineoldandroids.Animation
{
	// An animation handed out by a view; nothing runs it.
	[JavaClass("com/nineoldandroids/animation/ObjectAnimator")]
	internal sealed class ObjectAnimator
	{
	}
}
