namespace PrisaLix.Mobile.iOS.Views.Base.Bindable
{
    /// <summary>
    /// A view that takes bindings through its DataContext.
    /// </summary>
    public interface IBindableView
    {
    }

    /// <summary>
    /// A bindable view typed to its view model; setting ViewModel sets the DataContext.
    /// </summary>
    public interface IBindableView<TViewModel> : IBindableView where TViewModel : class
    {
        TViewModel ViewModel { set; }
    }
}
