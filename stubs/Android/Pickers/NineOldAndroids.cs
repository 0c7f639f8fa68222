// Stand-in for the NineOldAndroids animation library (com.nineoldandroids.animation): its binding and its Java side.
using System;
using System.Collections.Generic;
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
	// An animation of some properties of a target, each through its keyframes (fraction, value); it is only described, nothing runs it.
	[JavaClass("com/nineoldandroids/animation/ObjectAnimator")]
	internal sealed class ObjectAnimator
	{
		public object Target;
		public Dictionary<string, float[][]> Values = new Dictionary<string, float[][]>();
		public long Duration;
	}
}
