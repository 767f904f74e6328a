/*
 * A generic base for table cells bound through MvvmCross: every constructor passes straight to
 * MvxTableViewCell, and the typed ViewModel setter assigns the binding's DataContext. Subclasses
 * pick the constructor that fits how the cell is made: from binding text, binding descriptions, a
 * frame, a native handle, or a style with a reuse identifier.
 */
using System;
using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.Bindings;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Bindable
{
    /// <summary>
    /// Abstract, so only subclasses are created; TModel must be a reference type, which lets null
    /// be assigned to ViewModel.
    /// </summary>
    public abstract class BindableTableViewCell<TModel> : MvxTableViewCell, IBindableTableViewCell<TModel> where TModel : class
    {
        #region Constructors

        public BindableTableViewCell()
        {
        }

        public BindableTableViewCell(string bindingText)
            : base(bindingText)
        {
        }

        public BindableTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions)
            : base(bindingDescriptions)
        {
        }

        public BindableTableViewCell(string bindingText, CGRect frame)
            : base(bindingText, frame)
        {
        }

        public BindableTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions, CGRect frame)
            : base(bindingDescriptions, frame)
        {
        }

        /// <summary>
        /// Handle constructors wrap an existing native object and add no setup of their own.
        /// </summary>
        public BindableTableViewCell(IntPtr handle)
            : base(handle)
        {
        }

        public BindableTableViewCell(string bindingText, IntPtr handle)
            : base(bindingText, handle)
        {
        }

        public BindableTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions, IntPtr handle)
            : base(bindingDescriptions, handle)
        {
        }

        public BindableTableViewCell(string bindingText, UITableViewCellStyle cellStyle, NSString cellIdentifier, UITableViewCellAccessory tableViewCellAccessory = UITableViewCellAccessory.None)
            : base(bindingText, cellStyle, cellIdentifier, tableViewCellAccessory)
        {
        }

        public BindableTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions, UITableViewCellStyle cellStyle, NSString cellIdentifier, UITableViewCellAccessory tableViewCellAccessory = UITableViewCellAccessory.None)
            : base(bindingDescriptions, cellStyle, cellIdentifier, tableViewCellAccessory)
        {
        }

        #endregion Constructors

        #region Properties

        public TModel ViewModel
        {
            // Set-only: the model goes into DataContext as an object, so reading it back means
            // going through DataContext and casting.
            set
            {
                DataContext = value;
            }
        }

        #endregion Properties
    }
}
