// Stand-in for the iOS SDK's ObjCRuntime binding support (not served here): the protocol wrapper
// base and the block literal that the native SDK binding definitions (parts 005, 009) build on.
// Nothing native runs here.
using System;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime
{
    /// <summary>
    /// Base of the managed wrappers around a native object that conforms to a protocol.
    /// </summary>
    public abstract class BaseWrapper : NSObject
    {
        protected BaseWrapper(IntPtr handle, bool owns) : base(handle)
        {
        }
    }

    /// <summary>
    /// An Objective-C block made on the caller's stack: the trampoline the native side invokes and
    /// the managed delegate it calls back.
    /// </summary>
    public struct BlockLiteral
    {
        private IntPtr _invoke;
        private IntPtr _target;

        public object Target => _target == IntPtr.Zero ? null : GCHandle.FromIntPtr(_target).Target;

        public void SetupBlockUnsafe(Delegate trampoline, Delegate userDelegate)
        {
            _invoke = Marshal.GetFunctionPointerForDelegate(trampoline);
            _target = GCHandle.ToIntPtr(GCHandle.Alloc(userDelegate));
        }

        public void CleanupBlock()
        {
            if (_target != IntPtr.Zero)
                GCHandle.FromIntPtr(_target).Free();
            _target = IntPtr.Zero;
        }
    }
}
