/*
 * Table cell base class that hosts a label-and-switch view and an optional command. Selecting the
 * cell highlights it light gray and runs the command when it can execute.
 */
using System;
using System.Windows.Input;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Custom;
using CoreGraphics;
using Foundation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells.Base
{
    public abstract partial class BaseToggleCell<TModel> : BaseCell<TModel>, IToggleCell where TModel : BaseNotifyPropertyChanged
    {
        private static readonly UIColor ColorLightGray = UIColor.FromRGB(0xE6, 0xE6, 0xE6);

        private LabelAndSwitchView _toggleSwitch;
        private ICommand _toggleCommand;

        public LabelAndSwitchView ToggleSwitch
        {
            // This must be set before CreateView runs, because CreateView adds this view to the
            // cell.
            set => _toggleSwitch = value;
        }

        public ICommand ToggleCommand
        {
            set => _toggleCommand = value;
        }

        public BaseToggleCell()
        {
        }

        public BaseToggleCell(nint handle)
            : base(handle)
        {
        }

        protected override void CreateView()
        {
            base.CreateView();

            Add(_toggleSwitch);
        }

        protected override void CreateConstraints()
        {
            base.CreateConstraints();

            // The insets are top DefaultMargins, left 0, bottom 0 and right DefaultMargins, in
            // UIEdgeInsets order.
            _toggleSwitch
                .WithConstraints()
                .PinTo(this, new UIEdgeInsets(Light.DefaultMargins, 0f, 0f, Light.DefaultMargins))
                .Apply();
        }

        public sealed override void SetSelected(bool selected, bool animated)
        {
            // The cell turns gray only while it is selected and a command is set; deselection, or
            // a missing command, makes it white.
            BackgroundColor = (selected && _toggleCommand != null) ? ColorLightGray : UIColor.White;
            // The command runs on selection when it can execute; the call passes the cell itself
            // as the parameter.
            if (selected && _toggleCommand?.CanExecute(this) == true)
                _toggleCommand.Execute(this);
        }
    }
}
