using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Models
{
	/// <summary>
	/// An ordered list of cells for a help screen. The order of items here is the order they are
	/// displayed.
	/// </summary>
	public class ProcessList : List<ProcessListCellItem>
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessList()
		{
		}

		/// <summary>
		/// A null array throws. An empty array gives an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessList(params ProcessListCellItem[] items)
		{
			foreach (var item in items)
			{
				Add(item);
			}
		}

		/// <summary>
		/// Produces the title first, then the steps, then the things-to-know cells, then the top
		/// messages last. Steps must not be null.
		/// </summary>
		/// <summary>
		/// A header row (when there is a header) followed by the items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessList(string header, string headerAccessibilityId, params ProcessListCellItem[] items)
		{
			if (!string.IsNullOrEmpty(header))
			{
				Add(new ProcessListHeader(header, headerAccessibilityId));
			}

			AddRange(items);
		}

		/// <summary>
		/// Numbers the rows below the header as bullets (1, 2, ...); sub-bullets keep their own
		/// number, and an account's information block is no step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Configure()
		{
			var number = 0;
			foreach (var item in this)
			{
				if (item is ProcessListHeader || item.CellType == ProcessListCellTypes.SUB_BULLET
					|| item.PhoneCellItem != null || item.MailCellItem != null || item.CashPaymentDetails != null)
				{
					continue;
				}

				item.CellType = ProcessListCellTypes.BULLET;
				item.StepNumber = ++number;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessList(string title, StepsList steps, ThingsToKnowList thingsToKnow = null, ProcessList topMessages = null)
		{
			Add(new ProcessListCellItem(title));
			// Configure runs before the items are copied in, so the cells are added already
			// configured.
			steps.Configure();
			AddRange(steps);

			//Adding additional ToKnow cell types.
			if (thingsToKnow != null)
			{
				thingsToKnow.Configure();
				AddRange(thingsToKnow);
			}

			//Adding additional top Message cell types.
			if (topMessages != null)
			{
				AddRange(topMessages);
			}
		}
	}
}
