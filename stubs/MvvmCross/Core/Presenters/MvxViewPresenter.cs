// Stand-in for MvvmCross (not served here): the view presenter that a platform layer implements;
// the navigation service shows and closes view models through it.
using System;
using System.Threading.Tasks;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters
{
    public interface IMvxViewPresenter
    {
        /// <summary>Shows the view of request's view model (an MvxViewModelInstanceRequest from the navigation service).</summary>
        Task<bool> Show(MvxViewModelRequest request);

        /// <summary>Closes the view that shows the view model.</summary>
        Task<bool> Close(IMvxViewModel viewModel);
    }

    /// <summary>A view that decides its presentation per request instead of by its attribute.</summary>
    public interface IMvxOverridePresentationAttribute
    {
        MvxBasePresentationAttribute PresentationAttribute(MvxViewModelRequest request);
    }
}

namespace MvvmCross.Presenters.Attributes
{
    public interface IMvxPresentationAttribute
    {
        Type ViewType { get; set; }

        Type ViewModelType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public abstract class MvxBasePresentationAttribute : Attribute, IMvxPresentationAttribute
    {
        public Type ViewType { get; set; }

        public Type ViewModelType { get; set; }
    }
}
