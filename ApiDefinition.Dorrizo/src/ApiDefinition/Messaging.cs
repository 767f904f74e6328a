using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

using Foundation;
using ObjCRuntime;
namespace ApiDefinition {
	/// <summary>
	/// Typed P/Invoke entry points for the Objective-C runtime's message send. Each overload fixes
	/// one return type and argument list for the same native symbol, so the call is made with
	/// exactly the registers and stack layout that native method expects. A call whose overload
	/// does not match the target method's real signature reads or passes garbage. The Super
	/// variants take a pointer to an objc_super struct as the receiver, not a plain object.
	/// </summary>
	static class Messaging {
		/// <summary>
		/// Cached so binding code can resolve resources or types from this assembly without
		/// repeating the typeof lookup.
		/// </summary>
		internal static Assembly	this_assembly = typeof (Messaging).Assembly;
		
		// id objc_msgSend (id self, SEL op, ...)
		[DllImport("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr objc_msgSend (IntPtr receiever, IntPtr selector);
		
		// id objc_msgSendSuper (struct objc_super *super, SEL op, ...)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr objc_msgSendSuper (IntPtr receiever, IntPtr selector);
		
		// void objc_msgSend (id self, SEL op, ...)
		[DllImport("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSend (IntPtr receiver, IntPtr selector, IntPtr arg1);
		
		// void objc_msgSendSuper (struct objc_super *super, SEL op, ...)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSendSuper (IntPtr receiver, IntPtr selector, IntPtr arg1);
		
		// double objc_msgSend (id self, SEL op, ...)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static double double_objc_msgSend (IntPtr receiver, IntPtr selector);
		
		// double objc_msgSendSuper (struct objc_super *super, SEL op, ...)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static double double_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		// void objc_msgSend (id self, SEL op, double arg1)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSend (IntPtr receiver, IntPtr selector, double arg1);

		// void objc_msgSendSuper (id self, SEL op, double arg1)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSendSuper (IntPtr receiver, IntPtr selector, double arg1);
		
		// void objc_msgSend (id self, SEL op, ...)
		[DllImport("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSend (IntPtr receiver, IntPtr selector, 
			IntPtr arg1, IntPtr arg2, IntPtr arg3);
		
		// void objc_msgSendSuper (struct objc_super *super, SEL op, ...)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSendSuper (IntPtr receiver, IntPtr selector, 
			IntPtr arg1, IntPtr arg2, IntPtr arg3);
		
		// void objc_msgSend (id self, SEL op, ...)
		[DllImport("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSend (IntPtr receiver, IntPtr selector, 
			IntPtr arg1, IntPtr arg2);
		
		// void objc_msgSendSuper (struct objc_super *super, SEL op, ...)
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void objc_msgSendSuper (IntPtr receiver, IntPtr selector, 
			IntPtr arg1, IntPtr arg2);
	}
}
