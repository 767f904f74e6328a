namespace PrisaLix.Mobile.iOS.Views.Base.Bindable
{
    /// <summary>
    /// A table cell bound to one model; setting ViewModel sets the DataContext.
    /// </summary>
    public interface IBindableTableViewCell<TModel> where TModel : class
    {
        TModel ViewModel { set; }
    }
}
