using System.Linq.Expressions;
using PrisaLix.Mobile.Core.ViewModels;
using MvvmCross.Binding.Bindings.SourceSteps;
using MvvmCross.Binding.Extensions;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Source step extensions.
    /// </summary>
    public static class SourceStepExtensions
    {
    }
}
