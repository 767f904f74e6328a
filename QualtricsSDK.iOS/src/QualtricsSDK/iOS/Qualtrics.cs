/*
 * Wraps the native Qualtrics Swift classes for C#. Each exported method converts its managed
 * arguments to native handles, sends the selector through the Messaging bindings, then frees what
 * it allocated. Methods on Qualtrics and QualtricsProperties send to the class object rather than
 * to an instance, while the view controller and TargetingResult send to their own handle.
 * Completion callbacks are wrapped in stack-allocated blocks whose invoke functions are the
 * Trampolines handlers, which hand native results back as TargetingResult or InitializationResult
 * wrappers.
 */
using System;

using ApiDefinitions;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;
using WebKit;

namespace QualtricsSDK.iOS
{
	/// <summary>
	/// Native with a long backing type maps the enum to a native integer, so these values must
	/// match the native side's raw values one for one.
	/// </summary>
	[Native]
	public enum targetingResultStatus : long
	{
		Passed = 0,
		FailedLogic = 1,
		SampledOut = 2,
		MultipleDisplayPrevented = 3,
		Error = 4,
		Inactive = 5,
		ContactFrequencyFailed = 6
	}

	/// <summary>
	/// Passing true marks the class as a wrapper over an existing native class, so the runtime
	/// binds to the registered name instead of creating a new Objective-C class.
	/// </summary>
	[Register("_TtC9Qualtrics20InitializationResult", true)]
	public sealed class InitializationResult : NSObject
	{
		/// <summary>
		/// Takes an existing native handle. Runtime.GetNSObject in the trampolines relies on this
		/// constructor to wrap results passed to completion callbacks.
		/// </summary>
		internal InitializationResult (IntPtr handle) : base (handle)
		{
		}
	}

	/// <summary>
	/// Every method here sends to the class handle looked up by name, not to this.Handle, so the
	/// calls act as class-level methods and need no native instance.
	/// </summary>
	[Register("_TtC9Qualtrics9Qualtrics", true)]
	public sealed unsafe class Qualtrics : NSObject
	{
		[Export ("displayTargetWithTargetViewController:targetUrl:autoCloseSurvey:")]
		public void DisplayTargetWithTargetViewController (UIViewController targetViewController, string targetUrl, NSNumber autoCloseSurvey)
		{
			// CreateNative allocates a native string that must be released once the send returns.
			// Each ReleaseNative below pairs with one CreateNative so nothing leaks.
			var nstargetUrl = NSString.CreateNative (targetUrl);
			// Null view controllers and numbers are sent as a zero handle instead of reading
			// Handle on a null reference.
			Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("displayTargetWithTargetViewController:targetUrl:autoCloseSurvey:"), targetViewController == null ? IntPtr.Zero : targetViewController.Handle, nstargetUrl, autoCloseSurvey == null ? IntPtr.Zero : autoCloseSurvey.Handle);
			NSString.ReleaseNative (nstargetUrl);
		}

		[Export ("evaluateInterceptFor:completion:")]
		public void EvaluateInterceptFor (string interceptId, Action<TargetingResult> completion)
		{
			var nsinterceptId = NSString.CreateNative (interceptId);
			// The block lives in this method's stack frame, so its pointer is valid only while
			// this method runs. With a null completion the pointer stays null and a zero block is
			// sent.
			BlockLiteral *block_ptr_completion = null;
			BlockLiteral block_completion;
			if (completion != null) {
				block_completion = new BlockLiteral ();
				block_ptr_completion = &block_completion;
				// SetupBlockUnsafe stores completion as the block's target and
				// SDActionArity1V0.Handler as its invoke function. That handler later casts the
				// target back to Action<TargetingResult>, so the handler and the delegate type
				// must agree.
				block_completion.SetupBlockUnsafe (Trampolines.SDActionArity1V0.Handler, completion);
			}
			Messaging.void_objc_msgSend_IntPtr_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("evaluateInterceptFor:completion:"), nsinterceptId, (IntPtr) block_ptr_completion);
			NSString.ReleaseNative (nsinterceptId);
			// CleanupBlock runs only after the send returns, and only when a block was set up.
			// Cleaning up earlier would release the target while the native call could still use
			// it.
			if (block_ptr_completion != null)
				block_ptr_completion->CleanupBlock ();
		}

		[Export ("evaluateProjectWithCompletion:")]
		public void EvaluateProjectWithCompletion (Action<NSDictionary<NSString, TargetingResult>> completion)
		{
			BlockLiteral *block_ptr_completion = null;
			BlockLiteral block_completion;
			if (completion != null) {
				block_completion = new BlockLiteral ();
				block_ptr_completion = &block_completion;
				// SDActionArity1V1 casts the target to Action<NSDictionary<NSString,
				// TargetingResult>>, which matches this completion's type.
				block_completion.SetupBlockUnsafe (Trampolines.SDActionArity1V1.Handler, completion);
			}
			Messaging.void_objc_msgSend_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("evaluateProjectWithCompletion:"), (IntPtr) block_ptr_completion);
			if (block_ptr_completion != null)
				block_ptr_completion->CleanupBlock ();
		}

		[Export ("evaluateTargetingLogicWithCompletion:")]
		public void EvaluateTargetingLogicWithCompletion (Action<TargetingResult> completion)
		{
			BlockLiteral *block_ptr_completion = null;
			BlockLiteral block_completion;
			if (completion != null) {
				block_completion = new BlockLiteral ();
				block_ptr_completion = &block_completion;
				block_completion.SetupBlockUnsafe (Trampolines.SDActionArity1V0.Handler, completion);
			}
			Messaging.void_objc_msgSend_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("evaluateTargetingLogicWithCompletion:"), (IntPtr) block_ptr_completion);
			if (block_ptr_completion != null)
				block_ptr_completion->CleanupBlock ();
		}

		[Export ("initializeProjectWithBrandId:projectId:extRefId:completion:")]
		public void InitializeProjectWithBrandId (string brandId, string projectId, string extRefId, Action<NSDictionary<NSString, InitializationResult>> completion)
		{
			var nsbrandId = NSString.CreateNative (brandId);
			var nsprojectId = NSString.CreateNative (projectId);
			var nsextRefId = NSString.CreateNative (extRefId);
			BlockLiteral *block_ptr_completion = null;
			BlockLiteral block_completion;
			if (completion != null) {
				block_completion = new BlockLiteral ();
				block_ptr_completion = &block_completion;
				// SDActionArity1V2 matches this dictionary-of-InitializationResult completion,
				// while InitializeWithBrandId below uses SDActionArity1V3 for a single result.
				block_completion.SetupBlockUnsafe (Trampolines.SDActionArity1V2.Handler, completion);
			}
			Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("initializeProjectWithBrandId:projectId:extRefId:completion:"), nsbrandId, nsprojectId, nsextRefId, (IntPtr) block_ptr_completion);
			NSString.ReleaseNative (nsbrandId);
			NSString.ReleaseNative (nsprojectId);
			NSString.ReleaseNative (nsextRefId);
			if (block_ptr_completion != null)
				block_ptr_completion->CleanupBlock ();
		}

		[Export ("initializeWithBrandId:zoneId:interceptId:completion:")]
		public void InitializeWithBrandId (string brandId, string zoneId, string interceptId, Action<InitializationResult> completion)
		{
			var nsbrandId = NSString.CreateNative (brandId);
			var nszoneId = NSString.CreateNative (zoneId);
			var nsinterceptId = NSString.CreateNative (interceptId);
			BlockLiteral *block_ptr_completion = null;
			BlockLiteral block_completion;
			if (completion != null) {
				block_completion = new BlockLiteral ();
				block_ptr_completion = &block_completion;
				block_completion.SetupBlockUnsafe (Trampolines.SDActionArity1V3.Handler, completion);
			}
			Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("initializeWithBrandId:zoneId:interceptId:completion:"), nsbrandId, nszoneId, nsinterceptId, (IntPtr) block_ptr_completion);
			NSString.ReleaseNative (nsbrandId);
			NSString.ReleaseNative (nszoneId);
			NSString.ReleaseNative (nsinterceptId);
			if (block_ptr_completion != null)
				block_ptr_completion->CleanupBlock ();
		}

		[Export ("registerViewVisitWithViewName:")]
		public void RegisterViewVisitWithViewName (string viewName)
		{
			var nsviewName = NSString.CreateNative (viewName);
			Messaging.void_objc_msgSend_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("registerViewVisitWithViewName:"), nsviewName);
			NSString.ReleaseNative (nsviewName);
		}

		[Export ("resetTimer")]
		public void ResetTimer ()
		{
			Messaging.void_objc_msgSend (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("resetTimer"));
		}

		[Export ("resetViewCounter")]
		public void ResetViewCounter ()
		{
			Messaging.void_objc_msgSend (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("resetViewCounter"));
		}

		[Export ("setEmbeddedFeedbackDialogCloseListenerWithListener:")]
		public void SetEmbeddedFeedbackDialogCloseListenerWithListener (Action listener)
		{
			BlockLiteral *block_ptr_listener = null;
			BlockLiteral block_listener;
			if (listener != null) {
				block_listener = new BlockLiteral ();
				block_ptr_listener = &block_listener;
				// The listener takes no arguments, so it uses SDAction, whose handler calls the
				// Action directly.
				block_listener.SetupBlockUnsafe (Trampolines.SDAction.Handler, listener);
			}
			Messaging.void_objc_msgSend_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("setEmbeddedFeedbackDialogCloseListenerWithListener:"), (IntPtr) block_ptr_listener);
			if (block_ptr_listener != null)
				block_ptr_listener->CleanupBlock ();
		}

		/// <summary>
		/// Setter-only property: the theme is pushed to the native class and is never read back
		/// here.
		/// </summary>
		public QualtricsWebviewTheme WebviewTheme {
			[Export ("setWebviewTheme:", ArgumentSemantic.Strong)]
			set {
				// A null theme is rejected before any native call rather than being sent as a zero
				// handle.
				if (value == null)
					throw new ArgumentNullException ("value");
				Messaging.void_objc_msgSend_IntPtr (Class.GetHandle ("_TtC9Qualtrics9Qualtrics"), Selector.GetHandle ("setWebviewTheme:"), value.Handle);
			}
		}
	}

	/// <summary>
	/// Like Qualtrics, these setters send to the class object, so they need no native instance.
	/// </summary>
	[Register("_TtC9Qualtrics19QualtricsProperties", true)]
	public sealed class QualtricsProperties : NSObject
	{
		[Export ("setDateTimeFor:")]
		public void SetDateTimeFor (string key)
		{
			var nskey = NSString.CreateNative (key);
			Messaging.void_objc_msgSend_IntPtr (Class.GetHandle ("_TtC9Qualtrics19QualtricsProperties"), Selector.GetHandle ("setDateTimeFor:"), nskey);
			NSString.ReleaseNative (nskey);
		}

		[Export ("setNumberWithNumber:for:")]
		public void SetNumberWithNumber (double number, string key)
		{
			var nskey = NSString.CreateNative (key);
			// The number travels as a raw double through the double-specific binding, with no
			// NSNumber boxing.
			Messaging.void_objc_msgSend_double_IntPtr (Class.GetHandle ("_TtC9Qualtrics19QualtricsProperties"), Selector.GetHandle ("setNumberWithNumber:for:"), number, nskey);
			NSString.ReleaseNative (nskey);
		}

		[Export ("setStringWithString:for:")]
		public void SetStringWithString (string @string, string key)
		{
			// Only the value is checked for null; key is converted and sent as given.
			if (@string == null)
				throw new System.ArgumentNullException ("string");
			var nsstring = NSString.CreateNative (@string);
			var nskey = NSString.CreateNative (key);
			Messaging.void_objc_msgSend_IntPtr_IntPtr (Class.GetHandle ("_TtC9Qualtrics19QualtricsProperties"), Selector.GetHandle ("setStringWithString:for:"), nsstring, nskey);
			NSString.ReleaseNative (nsstring);
			NSString.ReleaseNative (nskey);
		}
	}

	/// <summary>
	/// Unlike the class-level wrappers, these methods send to this.Handle, so they act on this
	/// specific native view controller instance.
	/// </summary>
	[Register("_TtC9Qualtrics29QualtricsSurveyViewController", true)]
	public sealed class QualtricsSurveyViewController : UIViewController
	{
		[Export ("userContentController:didReceiveScriptMessage:")]
		public void UserContentController (WKUserContentController userContentController, WKScriptMessage message)
		{
			Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("userContentController:didReceiveScriptMessage:"), userContentController == null ? IntPtr.Zero : userContentController.Handle, message == null ? IntPtr.Zero : message.Handle);
		}

		[Export ("viewDidAppear:")]
		public void ViewDidAppear (bool animated)
		{
			// animated goes through the bool binding, which marshals it as a one-byte BOOL.
			Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("viewDidAppear:"), animated);
		}

		[Export ("viewWillTransitionToSize:withTransitionCoordinator:")]
		public void ViewWillTransitionToSize (CGSize size, IUIViewControllerTransitionCoordinator coordinator)
		{
			// The size is passed by value through the CGSize binding, and a null coordinator is
			// sent as a zero handle.
			Messaging.void_objc_msgSend_CGSize_IntPtr (this.Handle, Selector.GetHandle ("viewWillTransitionToSize:withTransitionCoordinator:"), size, coordinator == null ? IntPtr.Zero : coordinator.Handle);
		}
	}

	/// <summary>
	/// Has no members in this binding. It only gives the native theme type a managed wrapper that
	/// can be passed to Qualtrics.WebviewTheme.
	/// </summary>
	[Register("_TtC9Qualtrics21QualtricsWebviewTheme", true)]
	public sealed class QualtricsWebviewTheme : NSObject
	{
	}

	[Register("_TtC9Qualtrics15TargetingResult", true)]
	public sealed class TargetingResult : NSObject
	{
		/// <summary>
		/// Called when a native handle is wrapped, as the trampolines do before they invoke a
		/// completion.
		/// </summary>
		internal TargetingResult (IntPtr handle) : base (handle)
		{
		}

		/// <summary>
		/// These instance methods send to this object's own handle, so they act on the particular
		/// result that was delivered to a completion.
		/// </summary>
		[Export ("recordClick")]
		public void RecordClick ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("recordClick"));
		}

		[Export ("recordImpression")]
		public void RecordImpression ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("recordImpression"));
		}

		[Export ("setLastDisplayedTime")]
		public void SetLastDisplayedTime ()
		{
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("setLastDisplayedTime"));
		}
	}

	/// <summary>
	/// Managed wrapper for the native error type, with no members.
	/// </summary>
	[Register("_TtC9Qualtrics20TargetingResultError", true)]
	public sealed class TargetingResultError : NSObject
	{
	}
}
