/*
 * Declares bindings into the Objective-C runtime library so managed code can send a selector to a
 * receiver, with either no argument or one pointer argument, and with a pointer or no return
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ApiDefinition
{
    internal sealed class Messaging
    {
        static internal Assembly this_assembly = typeof(Messaging).Assembly;

        [DllImport("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public extern static IntPtr objc_msgSend(IntPtr receiever, IntPtr selector);        

        [DllImport("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSendSuper")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public extern static IntPtr objc_msgSendSuper(IntPtr receiever, IntPtr selector);

        /// <summary>
        /// Same native entry as objc_msgSend, declared with a void return for selectors whose
        /// result is not needed.
        /// </summary>
        [DllImport("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public extern static void void_objc_msgSend(IntPtr receiver, IntPtr selector);

        /// <summary>
        /// Overload carrying one pointer argument, used for single-parameter selectors such as
        /// startSession:.
        /// </summary>
        [DllImport("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public extern static void objc_msgSend(IntPtr receiver, IntPtr selector, IntPtr arg1);
    }    
}
