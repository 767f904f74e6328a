/*
 * Bridges Objective-C blocks back into managed delegates. Each nested class exposes a static
 * Handler that native code calls with the block pointer, and Invoke recovers the managed Action
 * stored in the block and runs it. The one-argument variants first turn the incoming object handle
 * into its managed wrapper.
 */
using System;
using System.Runtime.InteropServices;

using Foundation;
using QualtricsSDK.iOS;

namespace ObjCRuntime
{
	internal static class Trampolines
	{
		/// <summary>
		/// Cdecl matches the calling convention native code uses for a block's invoke function, and
		/// each of these delegates takes the block itself as its first parameter.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action))]
		internal delegate void DAction (IntPtr block);

		/// <summary>
		/// The four one-argument shapes are identical natively and differ only in the managed
		/// Action type their handler casts the target to.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V0 (IntPtr block, IntPtr obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V1 (IntPtr block, IntPtr obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V2 (IntPtr block, IntPtr obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V3 (IntPtr block, IntPtr obj);

		internal static class SDAction
		{
			/// <summary>
			/// Kept in a static readonly field so the delegate stays reachable, and its function
			/// pointer stays valid, for as long as native code may call it.
			/// </summary>
			internal static readonly DAction Handler = Invoke;

			[MonoPInvokeCallback (typeof (DAction))]
			static unsafe void Invoke (IntPtr block)
			{
				// The block pointer is read as a BlockLiteral whose Target holds the managed
				// delegate stored when the block was set up. A null Target makes the call a no-op.
				var descriptor = (BlockLiteral *) block;
				var del = (Action) descriptor->Target;
				if (del != null)
					del ();
			}
		}

		internal static class SDActionArity1V0
		{
			internal static readonly DActionArity1V0 Handler = Invoke;

			[MonoPInvokeCallback (typeof (DActionArity1V0))]
			static unsafe void Invoke (IntPtr block, IntPtr obj)
			{
				var descriptor = (BlockLiteral *) block;
				// Runtime.GetNSObject wraps the native object handle in a TargetingResult before
				// the delegate receives it.
				var del = (Action<TargetingResult>) descriptor->Target;
				if (del != null)
					del (Runtime.GetNSObject<TargetingResult> (obj));
			}
		}

		internal static class SDActionArity1V1
		{
			internal static readonly DActionArity1V1 Handler = Invoke;

			[MonoPInvokeCallback (typeof (DActionArity1V1))]
			static unsafe void Invoke (IntPtr block, IntPtr obj)
			{
				var descriptor = (BlockLiteral *) block;
				var del = (Action<NSDictionary<NSString, TargetingResult>>) descriptor->Target;
				if (del != null)
					del (Runtime.GetNSObject<NSDictionary<NSString, TargetingResult>> (obj));
			}
		}

		internal static class SDActionArity1V2
		{
			internal static readonly DActionArity1V2 Handler = Invoke;

			[MonoPInvokeCallback (typeof (DActionArity1V2))]
			static unsafe void Invoke (IntPtr block, IntPtr obj)
			{
				var descriptor = (BlockLiteral *) block;
				var del = (Action<NSDictionary<NSString, InitializationResult>>) descriptor->Target;
				if (del != null)
					del (Runtime.GetNSObject<NSDictionary<NSString, InitializationResult>> (obj));
			}
		}

		internal static class SDActionArity1V3
		{
			internal static readonly DActionArity1V3 Handler = Invoke;

			[MonoPInvokeCallback (typeof (DActionArity1V3))]
			static unsafe void Invoke (IntPtr block, IntPtr obj)
			{
				var descriptor = (BlockLiteral *) block;
				var del = (Action<InitializationResult>) descriptor->Target;
				if (del != null)
					del (Runtime.GetNSObject<InitializationResult> (obj));
			}
		}
	}
}
