/*
 * A process-list row typed as a bullet or sub-bullet, built either from text and an accessibility
 * id or from a format string filled with numbers.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Models
{
    public class ProcessListBullet : ProcessListCellItem
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessListBullet(string info, string accessibilityId)
		{
			CellType = ProcessListCellTypes.BULLET;
			Info = info;
			AccessibilityId = accessibilityId;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessListBullet(string info, string format, int bulletId)
        {
			CellType = ProcessListCellTypes.BULLET;
			// Info comes only from the format: "{0}." with 2 gives "2.".
			Info = string.Format(format, bulletId);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessListBullet(string info, string format, int bulletId, int subBulletId)
		{
			// Both numbers fill the format, so "{0}.{1}" with 2 and 3 gives "2.3".
			CellType = ProcessListCellTypes.SUB_BULLET;
			Info = string.Format(format, bulletId, subBulletId);
		}
	}
}
