// Stand-in for the Java side of com.zennovia.betterpickers.radialtimepicker: the clock-face layout keeps hours, minutes and AM/PM and reports picked values; the selector hand gives the angle of a point. Nothing is drawn.
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Com.Zennovia.Betterpickers.Radialtimepicker
{
	[JavaClass("com/zennovia/betterpickers/radialtimepicker/RadialPickerLayout")]
	internal sealed class RadialPickerLayout : FrameLayout
	{
		const int HourIndex = 0, MinuteIndex = 1, Am = 0, Pm = 1;
		// AccessibilityNodeInfo.ACTION_SCROLL_FORWARD / _BACKWARD
		const int ScrollForward = 4096, ScrollBackward = 8192;

		int hourOfDay, minute, currentItem;
		bool is24HourMode, timeInitialized, inputEnabled = true;
		object listener;

		[JavaMember("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
		public RadialPickerLayout(Context context, IAttributeSet attrs) : base(context) { }

		[JavaMember("initialize", "(Landroid/content/Context;Lcom/zennovia/betterpickers/HapticFeedbackController;IIZ)V")]
		public void Initialize(Context context, object hapticFeedbackController, int initialHoursOfDay, int initialMinutes, bool is24HourMode)
		{
			if (timeInitialized)
			{
				Console.Error.WriteLine("RadialPickerLayout: time has already been initialized.");
				return;
			}
			timeInitialized = true;
			this.is24HourMode = is24HourMode;
			SetTime(initialHoursOfDay, initialMinutes);
		}

		[JavaMember("setOnValueSelectedListener", "(Lcom/zennovia/betterpickers/radialtimepicker/RadialPickerLayout$OnValueSelectedListener;)V")]
		public void SetOnValueSelectedListener(object listener) { this.listener = listener; }

		[JavaMember("setTime", "(II)V")]
		public void SetTime(int hours, int minutes)
		{
			hourOfDay = hours;
			minute = minutes;
		}

		[JavaMember("getHours", "()I")]
		public int GetHours() { return hourOfDay; }

		[JavaMember("getMinutes", "()I")]
		public int GetMinutes() { return minute; }

		[JavaMember("getIsCurrentlyAmOrPm", "()I")]
		public int GetIsCurrentlyAmOrPm() { return hourOfDay < 12 ? Am : Pm; }

		[JavaMember("setAmOrPm", "(I)V")]
		public void SetAmOrPm(int amOrPm)
		{
			if (amOrPm == Am && hourOfDay >= 12)
				hourOfDay -= 12;
			else if (amOrPm == Pm && hourOfDay < 12)
				hourOfDay += 12;
		}

		[JavaMember("getCurrentItemShowing", "()I")]
		public int GetCurrentItemShowing() { return currentItem; }

		[JavaMember("setCurrentItemShowing", "(IZ)V")]
		public void SetCurrentItemShowing(int index, bool animate)
		{
			if (index != HourIndex && index != MinuteIndex)
			{
				Console.Error.WriteLine("RadialPickerLayout: current item showing was unfortunately set to " + index);
				return;
			}
			currentItem = index;
		}

		[JavaMember("trySettingInputEnabled", "(Z)Z")]
		public bool TrySettingInputEnabled(bool inputEnabled)
		{
			this.inputEnabled = inputEnabled;
			return true;
		}

		// Nothing is drawn, so nothing is measured.
		[JavaMember("onMeasure", "(II)V")]
		public void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }

		// Scrolling forward or back moves the shown hand one hour or one minute, and the listener hears the new value.
		[JavaMember("performAccessibilityAction", "(ILandroid/os/Bundle;)Z")]
		public bool PerformAccessibilityAction(int action, Bundle arguments)
		{
			var change = action == ScrollForward ? 1 : action == ScrollBackward ? -1 : 0;
			if (change == 0)
				return false;
			int value;
			if (currentItem == MinuteIndex)
				value = (minute + 60 + change) % 60;
			else if (is24HourMode)
				value = (hourOfDay + 24 + change) % 24;
			else
				value = (hourOfDay % 12 + 12 + change) % 12 + (hourOfDay >= 12 ? 12 : 0);
			Select(value, false);
			return true;
		}

		internal void Select(int value, bool autoAdvance)
		{
			if (currentItem == HourIndex)
				hourOfDay = value;
			else
				minute = value;
			if (listener != null)
				JavaVM.Call(listener, "onValueSelected", "(IIZ)V", currentItem, value, autoAdvance);
		}

		// Nothing is drawn, so a touch lands on no number; with input off the layout swallows it.
		[JavaMember("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z")]
		public bool OnTouch(View v, MotionEvent e) { return !inputEnabled; }
	}

	// The hand of the clock face: which angle a point on it gives. Its sizes come from the view's size when it is laid out (onDraw).
	[JavaClass("com/zennovia/betterpickers/radialtimepicker/RadialSelectorView")]
	internal sealed class RadialSelectorView : View
	{
		const float CircleRadiusMultiplier = 0.82f, NumbersRadiusMultiplier = 0.82f, InnerNumbersRadiusMultiplier = 0.52f, OuterNumbersRadiusMultiplier = 0.81f;

		bool isInitialized, drawValuesReady, hasInnerCircle, disappearsOut;
		float animationRadiusMultiplier = 1, xCenter, yCenter, circleRadius;

		[JavaMember("<init>", "(Landroid/content/Context;)V")]
		public RadialSelectorView(Context context) : base(context) { }

		[JavaMember("initialize", "(Landroid/content/Context;ZZZIZ)V")]
		public void Initialize(Context context, bool is24HourMode, bool hasInnerCircle, bool disappearsOut, int selectionDegrees, bool isInnerCircle)
		{
			if (isInitialized)
			{
				Console.Error.WriteLine("RadialSelectorView: this RadialSelectorView may only be initialized once.");
				return;
			}
			this.hasInnerCircle = hasInnerCircle;
			this.disappearsOut = disappearsOut;
			isInitialized = true;
		}

		// Where the hand is drawn; nothing is drawn.
		[JavaMember("setSelection", "(IZZ)V")]
		public void SetSelection(int selectionDegrees, bool isInnerCircle, bool forceDrawDot) { }

		[JavaMember("setAnimationRadiusMultiplier", "(F)V")]
		public void SetAnimationRadiusMultiplier(float multiplier) { animationRadiusMultiplier = multiplier; }

		[JavaMember("hasOverlappingRendering", "()Z")]
		public bool HasOverlappingRendering() { return false; }

		// Draws nothing; it works out the circle from the view's size.
		[JavaMember("onDraw", "(Landroid/graphics/Canvas;)V")]
		public void OnDraw(Canvas canvas)
		{
			if (!isInitialized)
				return;
			xCenter = Width / 2f;
			yCenter = Height / 2f;
			circleRadius = Math.Min(xCenter, yCenter) * CircleRadiusMultiplier;
			drawValuesReady = circleRadius > 0;
		}

		// The clock angle of a point, or -1 when it is off the numbers' ring and not forced; reports through isInnerCircle[0] which ring it is on.
		[JavaMember("getDegreesFromCoords", "(FFZ[Ljava/lang/Boolean;)I")]
		public int GetDegreesFromCoords(float pointX, float pointY, bool forceLegal, Java.Lang.Boolean[] isInnerCircle)
		{
			if (!drawValuesReady)
				return -1;
			double dx = pointX - xCenter, dy = pointY - yCenter;
			var distance = Math.Sqrt(dx * dx + dy * dy);
			var outer = circleRadius * (hasInnerCircle ? OuterNumbersRadiusMultiplier : NumbersRadiusMultiplier) * animationRadiusMultiplier;
			var inner = circleRadius * InnerNumbersRadiusMultiplier * animationRadiusMultiplier;
			var onInner = hasInnerCircle && Math.Abs(distance - inner) <= Math.Abs(distance - outer);
			if (!forceLegal && Math.Abs(distance - (onInner ? inner : outer)) > circleRadius * (1 - NumbersRadiusMultiplier))
				return -1;
			if (hasInnerCircle && isInnerCircle != null && isInnerCircle.Length > 0)
				isInnerCircle[0] = new Java.Lang.Boolean(onInner);
			var degrees = (int)Math.Round(Math.Atan2(dx, -dy) * 180 / Math.PI);
			return (degrees + 360) % 360;
		}

		[JavaMember("getDisappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;")]
		public Com.Nineoldandroids.Animation.ObjectAnimator GetDisappearAnimator() { return Animator(); }

		[JavaMember("getReappearAnimator", "()Lcom/nineoldandroids/animation/ObjectAnimator;")]
		public Com.Nineoldandroids.Animation.ObjectAnimator GetReappearAnimator() { return Animator(); }

		// Only a laid-out selector that disappears outward animates.
		Com.Nineoldandroids.Animation.ObjectAnimator Animator()
		{
			return isInitialized && drawValuesReady && disappearsOut ? new Com.Nineoldandroids.Animation.ObjectAnimator() : null;
		}
	}
}
