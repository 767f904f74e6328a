// Stand-in for MvvmCross (not served here): which view shows which view model. A platform layer
// fills an IMvxViewsContainer from its view assemblies with MvxViewModelViewLookupBuilder: a view
// is matched to a view model by name (XViewController, XView, ... -> XViewModel), else by a
// generic argument (SomeView<XViewModel>).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewsContainer
    {
        void Add(Type viewModelType, Type viewType);

        Type GetViewType(Type viewModelType);
    }

    public class MvxViewsContainer : IMvxViewsContainer
    {
        private readonly Dictionary<Type, Type> _views = new Dictionary<Type, Type>();

        public void Add(Type viewModelType, Type viewType) => _views[viewModelType] = viewType;

        public Type GetViewType(Type viewModelType)
        {
            // A view model without its own view uses the view of its nearest base class.
            for (var type = viewModelType; type != null; type = type.BaseType)
            {
                if (_views.TryGetValue(type, out var viewType))
                    return viewType;
            }
            throw new KeyNotFoundException($"No view for {viewModelType.FullName}");
        }
    }

    public class MvxViewModelViewTypeFinder
    {
        private readonly IReadOnlyList<Type> _viewModelTypes;
        private readonly string[] _viewSuffixes;

        public MvxViewModelViewTypeFinder(IEnumerable<Type> viewModelTypes, params string[] viewSuffixes)
        {
            _viewModelTypes = viewModelTypes.ToList();
            _viewSuffixes = viewSuffixes.Length > 0 ? viewSuffixes : new[] { "ViewController", "View" };
        }

        /// <summary>The view model type a view type shows, or null.</summary>
        public Type FindTypeOrNull(Type viewType)
        {
            foreach (var suffix in _viewSuffixes)
            {
                if (!viewType.Name.EndsWith(suffix, StringComparison.Ordinal))
                    continue;
                var name = viewType.Name.Substring(0, viewType.Name.Length - suffix.Length) + "ViewModel";
                var match = _viewModelTypes.FirstOrDefault(t => t.Name == name);
                if (match != null)
                    return match;
            }
            for (var type = viewType; type != null; type = type.BaseType)
            {
                if (!type.IsGenericType)
                    continue;
                var argument = type.GetGenericArguments().FirstOrDefault(a => !a.IsGenericParameter && !a.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(a));
                if (argument != null)
                    return argument;
            }
            return null;
        }
    }

    public class MvxViewModelViewLookupBuilder
    {
        /// <summary>Maps view model types to the concrete view types in the given assemblies.</summary>
        public IDictionary<Type, Type> Build(IEnumerable<Assembly> viewAssemblies, IEnumerable<Assembly> viewModelAssemblies, Func<Type, bool> isViewType, params string[] viewSuffixes)
        {
            var viewModelTypes = viewModelAssemblies.SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(t));
            var finder = new MvxViewModelViewTypeFinder(viewModelTypes, viewSuffixes);
            var lookup = new Dictionary<Type, Type>();
            foreach (var viewType in viewAssemblies.SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && isViewType(t)))
            {
                var viewModelType = finder.FindTypeOrNull(viewType);
                if (viewModelType != null && !lookup.ContainsKey(viewModelType))
                    lookup[viewModelType] = viewType;
            }
            return lookup;
        }
    }

    /// <summary>Child view models kept by index while a parent view builds their views.</summary>
    public class MvxChildViewModelCache
    {
        private readonly Dictionary<int, IMvxViewModel> _cache = new Dictionary<int, IMvxViewModel>();
        private int _next;

        public int Cache(IMvxViewModel viewModel)
        {
            _cache[++_next] = viewModel;
            return _next;
        }

        public IMvxViewModel Get(int index) => _cache.TryGetValue(index, out var viewModel) ? viewModel : null;

        public void Remove(int index) => _cache.Remove(index);
    }
}
