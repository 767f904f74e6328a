namespace PrisaLix.Mobile.iOS.Views.Base.Bindable
{
    /// <summary>
    /// A stack view that takes bindings through its DataContext.
    /// </summary>
    public interface IBindableStackView
    {
    }

    public interface IBindableStackView<TModel> : IBindableStackView where TModel : class
    {
        TModel ViewModel { set; }
    }
}
