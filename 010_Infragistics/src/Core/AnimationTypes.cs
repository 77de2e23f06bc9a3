/*
 * Declares the animation vocabulary: target kinds, cancel behaviors, easings, fill modes, phases,
 * play states, directions and animatable element properties. It also declares contracts for
 * key-frame animations, renderers that track dirtiness, externalizable objects and frame-tick
 * providers.
 */
using System;
using System.Threading.Tasks;

namespace Infragistics.Core
{
	internal enum AnimationKeyFrameEffectTargetType
	{
		NativeView,
		FrameworkElement
	}

	internal enum CancelBehavior
	{
		KeepCurrent,
		ToEnd,
		ToBeginning
	}

	/// <summary>
	/// Takes a time value and returns the eased value as a double.
	/// </summary>
	public delegate double EasingFunctionHandler(double time);

	internal interface IDependentRenderer
	{
		bool IsDirty
		{
			get;
		}
		void MarkDirty();
	}

	public interface IExternalizable
	{
		object ToExternalObject();
	}

	internal interface IKeyFrameAnimation
	{
		double CurrentTime
		{
			get;
			set;
		}
		AnimationKeyFrameEffect Effect
		{
			get;
			set;
		}
		/// <summary>
		/// Finished and Ready are tasks, so callers can await readiness or completion instead of
		/// polling PlayState.
		/// </summary>
		Task Finished
		{
			get;
		}
		Task Ready
		{
			get;
		}
		string Id
		{
			get;
			set;
		}
		KeyFrameAnimationPlayState PlayState
		{
			get;
		}
		double PlaybackRate
		{
			get;
			set;
		}
		double StartTime
		{
			get;
			set;
		}
		void CommitStyles();
		event Action OnFinished;
		event Action OnCanceled;
		void Cancel();
		void Finish();
		void Pause();
		void Play();
		void Reverse();
		void UpdatePlaybackRate(double newRate);
	}

	/// <summary>
	/// SetupTicking returns an integer id that the later RequestFrame and TeardownTicking calls
	/// take, so it must run first.
	/// </summary>
	public interface ITickProvider
	{
		int SetupTicking(Action callback);
		void RequestFrame(int id);
		void TeardownTicking(int id);
	}

	internal enum KeyFrameAnimationEffectPhase
	{
		Before,
		Active,
		After,
		Idle
	}

	internal enum KeyFrameAnimationFill
	{
		Auto,
		None,
		Forwards,
		Backwards,
		Both
	}

	internal enum KeyFrameAnimationPlayState
	{
		Idle,
		Running,
		Paused,
		Finished
	}

	internal enum KeyFrameEffectEasing
	{
		CubicInOut,
		ExponentialInOut,
		CircleInOut,
		Linear
	}

	internal enum KeyFrameEffectTimingDirection
	{
		Normal,
		Reverse,
		Alternate,
		AlternateReverse
	}

	/// <summary>
	/// Unset is the first member, so it is the default value of this enum.
	/// </summary>
	internal enum UIElementPropertyId
	{
		Unset,
		Opacity,
		BackgroundColor,
		BorderColor,
		BorderWidth,
		BorderRadius,
		Color,
		FontSize,
		Width,
		Height,
		Left,
		Top,
		Margin,
		Transform,
		Stroke,
		StrokeWidth,
		StrokeDashArray,
		StrokeDashOffset
	}
}
