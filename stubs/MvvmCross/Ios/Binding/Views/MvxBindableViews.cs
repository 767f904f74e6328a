// Stand-in for MvvmCross (not served here): UIKit views with a binding context (views, cells,
// header views, labels, image views). A cell's DataContext is the item of its row; bindings given
// as text ("TitleText Name; DetailText Price") or descriptions are made against it.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings;
using UIKit;

namespace MvvmCross.Platforms.Ios.Binding.Views
{
    /// <summary>Binding text: "Target SourcePath" pairs separated by ';'.</summary>
    internal static class MvxBindingText
    {
        /// <summary>
        /// Splits only on ';' and then on the first space, keeping the rest of each part whole as
        /// the source path, and drops any part without both words. MvvmCross parses the full Swiss
        /// binding syntax here, including converters and modes, so "Text Name, Converter=Upper"
        /// gives the source path "Name, Converter=Upper" in this stub.
        /// </summary>
        public static IEnumerable<MvxBindingDescription> Parse(string bindingText)
        {
            if (string.IsNullOrWhiteSpace(bindingText))
                return Enumerable.Empty<MvxBindingDescription>();
            return bindingText.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => part.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries))
                .Where(words => words.Length == 2)
                .Select(words => new MvxBindingDescription(words[0], words[1].Trim()))
                .ToList();
        }

        /// <summary>A fresh binding context for the view, with the given bindings made on it.</summary>
        public static IMvxBindingContext CreateContext(object view, IEnumerable<MvxBindingDescription> descriptions)
        {
            var context = new MvxTaskBasedBindingContext();
            var list = descriptions?.ToList();
            if (list != null && list.Count > 0)
                context.AddBindings(view, list);
            return context;
        }
    }

    public class MvxView : UIView, IMvxBindable
    {
        public MvxView()
        {
            this.CreateBindingContext();
        }

        public MvxView(IntPtr handle)
            : base(handle)
        {
            this.CreateBindingContext();
        }

        public MvxView(CGRect frame)
            : base(frame)
        {
            this.CreateBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }

    public class MvxTableViewCell : UITableViewCell, IMvxBindable
    {
        public MvxTableViewCell()
            : this(string.Empty)
        {
        }

        public MvxTableViewCell(string bindingText)
        {
            BindingContext = MvxBindingText.CreateContext(this, MvxBindingText.Parse(bindingText));
        }

        public MvxTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions)
        {
            BindingContext = MvxBindingText.CreateContext(this, bindingDescriptions);
        }

        public MvxTableViewCell(string bindingText, CGRect frame)
            : base(frame)
        {
            BindingContext = MvxBindingText.CreateContext(this, MvxBindingText.Parse(bindingText));
        }

        public MvxTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions, CGRect frame)
            : base(frame)
        {
            BindingContext = MvxBindingText.CreateContext(this, bindingDescriptions);
        }

        public MvxTableViewCell(IntPtr handle)
            : this(string.Empty, handle)
        {
        }

        public MvxTableViewCell(string bindingText, IntPtr handle)
            : base(handle)
        {
            BindingContext = MvxBindingText.CreateContext(this, MvxBindingText.Parse(bindingText));
        }

        public MvxTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions, IntPtr handle)
            : base(handle)
        {
            BindingContext = MvxBindingText.CreateContext(this, bindingDescriptions);
        }

        public MvxTableViewCell(string bindingText, UITableViewCellStyle cellStyle, NSString cellIdentifier, UITableViewCellAccessory tableViewCellAccessory = UITableViewCellAccessory.None)
            : base(cellStyle, cellIdentifier)
        {
            Accessory = tableViewCellAccessory;
            BindingContext = MvxBindingText.CreateContext(this, MvxBindingText.Parse(bindingText));
        }

        public MvxTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions, UITableViewCellStyle cellStyle, NSString cellIdentifier, UITableViewCellAccessory tableViewCellAccessory = UITableViewCellAccessory.None)
            : base(cellStyle, cellIdentifier)
        {
            Accessory = tableViewCellAccessory;
            BindingContext = MvxBindingText.CreateContext(this, bindingDescriptions);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }

    /// <summary>
    /// A cell with a title and a detail line (TitleText, DetailText). Without bindings, the
    /// title shows the row's item as text.
    /// </summary>
    public class MvxStandardTableViewCell : MvxTableViewCell
    {
        private readonly bool _showsItem;

        public MvxStandardTableViewCell(IntPtr handle)
            : base(handle)
        {
            _showsItem = true;
            BindingContext.DataContextChanged += (s, e) => ShowItem();
        }

        public MvxStandardTableViewCell(string bindingText, UITableViewCellStyle cellStyle, NSString cellIdentifier, UITableViewCellAccessory tableViewCellAccessory = UITableViewCellAccessory.None)
            : base(bindingText, cellStyle, cellIdentifier, tableViewCellAccessory)
        {
            _showsItem = string.IsNullOrWhiteSpace(bindingText);
            BindingContext.DataContextChanged += (s, e) => ShowItem();
        }

        public MvxStandardTableViewCell(IEnumerable<MvxBindingDescription> bindingDescriptions, UITableViewCellStyle cellStyle, NSString cellIdentifier, UITableViewCellAccessory tableViewCellAccessory = UITableViewCellAccessory.None)
            : base(bindingDescriptions, cellStyle, cellIdentifier, tableViewCellAccessory)
        {
            _showsItem = bindingDescriptions == null || !bindingDescriptions.Any();
            BindingContext.DataContextChanged += (s, e) => ShowItem();
        }

        public string TitleText
        {
            get => TextLabel.Text;
            set => TextLabel.Text = value;
        }

        public string DetailText
        {
            get => DetailTextLabel?.Text;
            set
            {
                if (DetailTextLabel != null)
                    DetailTextLabel.Text = value;
            }
        }

        private void ShowItem()
        {
            if (_showsItem)
                TitleText = DataContext?.ToString();
        }
    }

    public class MvxTableViewHeaderFooterView : UITableViewHeaderFooterView, IMvxBindable
    {
        public MvxTableViewHeaderFooterView()
        {
            this.CreateBindingContext();
        }

        public MvxTableViewHeaderFooterView(IntPtr handle)
            : base(handle)
        {
            this.CreateBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }

    public class MvxCollectionViewCell : UICollectionViewCell, IMvxBindable
    {
        public MvxCollectionViewCell()
        {
            this.CreateBindingContext();
        }

        public MvxCollectionViewCell(IntPtr handle)
            : base(handle)
        {
            this.CreateBindingContext();
        }

        public MvxCollectionViewCell(CGRect frame)
            : base(frame)
        {
            this.CreateBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }

    public class MvxLabel : UILabel, IMvxBindable
    {
        public MvxLabel()
        {
            this.CreateBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }

    /// <summary>
    /// A UIImageView with a binding context and nothing more; MvvmCross's MvxImageView also loads
    /// its image from a bound ImageUrl.
    /// </summary>
    public class MvxImageView : UIImageView, IMvxBindable
    {
        public MvxImageView()
        {
            this.CreateBindingContext();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }
}
