// Stand-in for MvvmCross (not served here): navigation between view models. A view model is built
// and prepared by the loader, then shown by the platform's IMvxViewPresenter; a navigation for a
// result waits until Close(viewModel, result) (or the default when it closes without one).
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Logging;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    /// <summary>Marks a class that turns deep-link URLs into navigation requests.</summary>
    public interface IMvxNavigationFacade
    {
    }

    public interface IMvxNavigationService
    {
        Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null);

        Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null);

        Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null);

        Task<bool> Navigate(string path, IMvxBundle presentationBundle = null);

        Task<bool> Navigate<TParameter>(string path, TParameter param, IMvxBundle presentationBundle = null);

        Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel;

        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel<TParameter>;

        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel<TParameter, TResult>;

        Task<TResult> Navigate<TViewModel, TResult>(IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModelResult<TResult>;

        Task<bool> Close(IMvxViewModel viewModel);

        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxViewModelLoader _viewModelLoader;
        private IMvxViewPresenter _viewPresenter;

        public MvxNavigationService(IMvxViewModelLoader viewModelLoader)
        {
            _viewModelLoader = viewModelLoader;
        }

        /// <summary>The platform's presenter; resolved from the container when not set.</summary>
        public IMvxViewPresenter ViewPresenter
        {
            get => _viewPresenter ?? (_viewPresenter = Mvx.IoCProvider.Resolve<IMvxViewPresenter>());
            set => _viewPresenter = value;
        }

        public Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null)
            => Show(_viewModelLoader.LoadViewModel(new MvxViewModelRequest(viewModelType)), presentationBundle);

        public Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null)
            => Show(_viewModelLoader.LoadViewModel(new MvxViewModelRequest(viewModelType), param), presentationBundle);

        public Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null)
            => Show(viewModel, presentationBundle);

        public Task<bool> Navigate(string path, IMvxBundle presentationBundle = null)
        {
            var viewModelType = FindViewModelType(path);
            return viewModelType == null ? Task.FromResult(false) : Navigate(viewModelType, presentationBundle);
        }

        public Task<bool> Navigate<TParameter>(string path, TParameter param, IMvxBundle presentationBundle = null)
        {
            var viewModelType = FindViewModelType(path);
            return viewModelType == null ? Task.FromResult(false) : Navigate(viewModelType, param, presentationBundle);
        }

        public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel
            => Navigate(typeof(TViewModel), presentationBundle);

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel<TParameter>
            => Navigate(typeof(TViewModel), param, presentationBundle);

        public Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel<TParameter, TResult>
            => ShowForResult<TResult>((IMvxViewModelResult<TResult>)_viewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(TViewModel)), param), presentationBundle);

        public Task<TResult> Navigate<TViewModel, TResult>(IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModelResult<TResult>
            => ShowForResult<TResult>((IMvxViewModelResult<TResult>)_viewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(TViewModel))), presentationBundle);

        /// <summary>Shows the view model and waits until it closes with its result.</summary>
        private async Task<TResult> ShowForResult<TResult>(IMvxViewModelResult<TResult> viewModel, IMvxBundle presentationBundle)
        {
            var closeCompletionSource = new TaskCompletionSource<object>();
            viewModel.CloseCompletionSource = closeCompletionSource;
            await Show(viewModel, presentationBundle);
            try
            {
                return await closeCompletionSource.Task is TResult result ? result : default;
            }
            catch (TaskCanceledException)
            {
                return default;
            }
        }

        public async Task<bool> Close(IMvxViewModel viewModel)
        {
            var closed = await ViewPresenter.Close(viewModel);
            if (closed)
                MvxNavHelper.Gone(viewModel);
            return closed;
        }

        public async Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result)
        {
            var closeCompletionSource = viewModel.CloseCompletionSource;
            // Taken off first, so the view model's ViewDestroy does not cancel the caller's wait.
            viewModel.CloseCompletionSource = null;
            var closed = await Close(viewModel);
            if (closed)
                closeCompletionSource?.TrySetResult(result);
            else
                viewModel.CloseCompletionSource = closeCompletionSource;
            return closed;
        }

        private async Task<bool> Show(IMvxViewModel viewModel, IMvxBundle presentationBundle)
        {
            MvxNavHelper.Shown(viewModel);
            var shown = await ViewPresenter.Show(new MvxViewModelInstanceRequest(viewModel, presentationBundle));
            if (!shown)
                MvxNavHelper.Gone(viewModel);
            return shown;
        }

        /// <summary>
        /// Here a path is matched only against the name or full name of a non-abstract view model
        /// type in a loaded assembly, whereas MvvmCross matches a path against the URL routes
        /// registered with its navigation attributes.
        /// </summary>
        private static Type FindViewModelType(string path)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a =>
                {
                    try
                    {
                        return a.GetTypes();
                    }
                    catch (System.Reflection.ReflectionTypeLoadException e)
                    {
                        return e.Types.Where(t => t != null).ToArray();
                    }
                })
                .FirstOrDefault(t => !t.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(t) && (t.Name == path || t.FullName == path));
            if (type == null)
                MvxLog.Instance.Warn($"No view model named {path} to navigate to");
            return type;
        }
    }
}
