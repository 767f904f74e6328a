// Stand-in for the iOS SDK's binding-definition attributes (not served here): the markers that the
// native SDK binding definitions (parts 001, 002, 005, 009, 011) put on their interfaces, members
// and enums. Here they only carry their values; no binding generator reads them.
using System;

namespace Foundation
{
    /// <summary>
    /// Only Name is kept; the Xamarin attribute also has WrapperType and IsInformal.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class ProtocolAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class ModelAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class ProtocolMemberAttribute : Attribute
    {
        public bool IsRequired { get; set; }
        public bool IsProperty { get; set; }
        public bool IsStatic { get; set; }
        public string Name { get; set; }
        public string Selector { get; set; }
        public Type ReturnType { get; set; }
        public Type PropertyType { get; set; }
        public Type[] ParameterType { get; set; }
        public bool[] ParameterByRef { get; set; }
    }
}

namespace ObjCRuntime
{
    /// <summary>
    /// Carries only the base type and Name; the Xamarin attribute also has Delegates, Events,
    /// KeepRefUntil and Singleton, which definitions built on this stub cannot set.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class BaseTypeAttribute : Attribute
    {
        public BaseTypeAttribute(Type type)
        {
            BaseType = type;
        }

        public Type BaseType { get; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class AbstractAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class StaticAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class SealedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class InternalAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class NullAllowedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class DisableDefaultCtorAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class NativeAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class BindAttribute : Attribute
    {
        public BindAttribute(string selector)
        {
            Selector = selector;
        }

        public string Selector { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class WrapAttribute : Attribute
    {
        public WrapAttribute(string methodName)
        {
            MethodName = methodName;
        }

        public string MethodName { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type delegateType)
        {
            DelegateType = delegateType;
        }

        public Type DelegateType { get; }
    }

    [AttributeUsage(AttributeTargets.Delegate, AllowMultiple = false)]
    public sealed class UserDelegateTypeAttribute : Attribute
    {
        public UserDelegateTypeAttribute(Type userDelegateType)
        {
            UserDelegateType = userDelegateType;
        }

        public Type UserDelegateType { get; }
    }
}
