// Stand-in for MvvmCross (not served here): navigation requests, bundles, the view model loader
// and the list of view models that are on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Logging;

namespace MvvmCross.ViewModels
{
    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle = null, IMvxBundle presentationBundle = null, object requestedBy = null)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterBundle?.Data ?? new Dictionary<string, string>();
            PresentationValues = presentationBundle?.Data ?? new Dictionary<string, string>();
            RequestedBy = requestedBy;
        }

        public Type ViewModelType { get; set; }

        public IDictionary<string, string> ParameterValues { get; set; }

        public IDictionary<string, string> PresentationValues { get; set; }

        public object RequestedBy { get; set; }
    }

    /// <summary>A request for a view model that is already built and prepared.</summary>
    public class MvxViewModelInstanceRequest : MvxViewModelRequest
    {
        public MvxViewModelInstanceRequest(IMvxViewModel viewModelInstance, IMvxBundle presentationBundle = null)
            : base(viewModelInstance.GetType(), null, presentationBundle)
        {
            ViewModelInstance = viewModelInstance;
        }

        public IMvxViewModel ViewModelInstance { get; set; }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);

        IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param);
    }

    /// <summary>
    /// Builds a view model through the container, then runs Prepare(), Prepare(parameter) and
    /// starts Initialize (kept in InitializeTask).
    /// </summary>
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            if (request is MvxViewModelInstanceRequest instanceRequest)
                return instanceRequest.ViewModelInstance;
            var viewModel = Create(request);
            if (request.ParameterValues.Count > 0)
                PrepareWithBundle(viewModel, request.ParameterValues);
            return Initialize(viewModel);
        }

        public IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param)
        {
            var viewModel = Create(request);
            if (viewModel is IMvxViewModel<TParameter> withParameter)
                withParameter.Prepare(param);
            else
                PrepareByReflection(viewModel, param);
            return Initialize(viewModel);
        }

        private static IMvxViewModel Create(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(request.ViewModelType);
            viewModel.Prepare();
            return viewModel;
        }

        private static IMvxViewModel Initialize(IMvxViewModel viewModel)
        {
            var task = viewModel.Initialize();
            viewModel.InitializeTask = task;
            task.ContinueWith(t => MvxLog.Instance.Error(t.Exception, $"{viewModel.GetType().Name}.Initialize failed"),
                System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
            return viewModel;
        }

        private static void PrepareByReflection(IMvxViewModel viewModel, object param)
        {
            var prepare = PrepareMethods(viewModel).FirstOrDefault(m => param == null
                ? !m.GetParameters()[0].ParameterType.IsValueType
                : m.GetParameters()[0].ParameterType.IsInstanceOfType(param));
            if (prepare == null)
                throw new InvalidOperationException($"{viewModel.GetType().Name} takes no parameter of type {param?.GetType().Name ?? "null"}");
            prepare.Invoke(viewModel, new[] { param });
        }

        private static void PrepareWithBundle(IMvxViewModel viewModel, IDictionary<string, string> values)
        {
            var prepare = PrepareMethods(viewModel).FirstOrDefault();
            if (prepare == null)
                return;
            var parameterType = prepare.GetParameters()[0].ParameterType;
            var parameter = new MvxStringDictionaryNavigationSerializer().Deserialize(parameterType, values);
            prepare.Invoke(viewModel, new[] { parameter });
        }

        private static IEnumerable<MethodInfo> PrepareMethods(IMvxViewModel viewModel)
            => viewModel.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxViewModel<>))
                .Select(i => i.GetMethod(nameof(IMvxViewModel<object>.Prepare)));
    }

    /// <summary>The types of the view models shown and not yet closed or destroyed.</summary>
    public static class MvxNavHelper
    {
        private static readonly List<WeakReference<IMvxViewModel>> _active = new List<WeakReference<IMvxViewModel>>();

        public static IEnumerable<Type> ActiveViewModelTypes()
        {
            lock (_active)
                return _active.Select(r => r.TryGetTarget(out var vm) ? vm.GetType() : null).Where(t => t != null).ToList();
        }

        internal static void Shown(IMvxViewModel viewModel)
        {
            lock (_active)
                _active.Add(new WeakReference<IMvxViewModel>(viewModel));
        }

        internal static void Gone(IMvxViewModel viewModel)
        {
            lock (_active)
                _active.RemoveAll(r => !r.TryGetTarget(out var vm) || ReferenceEquals(vm, viewModel));
        }
    }
}
