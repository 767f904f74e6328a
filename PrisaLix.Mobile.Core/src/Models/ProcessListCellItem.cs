/*
 * One row in a process list: its text, a cell type and step number, and optional phone, mail or
 * cash-payment blocks. ProcessList.Configure assigns BULLET and a running step number to rows,
 * skipping headers, sub-bullets and any row that carries one of those blocks. Every member here is
 * a plain stored value.
 */
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Models
{
    public class ProcessListCellItem
    {
        private ProcessListCellTypes _cellType;
        private int _stepNumber;
        private string _header;

        private string _info;

        private ProcessListPhoneCellItem _phoneCellItem;

        private ProcessListMailCellItem _mailCellItem;

        private ProcessCashPaymentDetails _cashPaymentDetails;

        private string _accessibilityId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessListCellItem()
        {

        }

        /// <summary>
        /// Leaves the cell type at the enum's default until something such as Configure assigns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessListCellItem(string info)
        {
            Info = info;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessListCellItem(string info, string accessibilityId)
        {
            Info = info;
            AccessibilityId = accessibilityId;
        }

        /// <summary>
        /// A sub-bullet row with its number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProcessListCellItem(string info, int bulletId)
        {
            Info = info;
            StepNumber = bulletId;
            CellType = ProcessListCellTypes.SUB_BULLET;
        }

        /// <summary>
        /// Configure overwrites this with BULLET for every row it numbers, so a type set earlier on
        /// such a row does not survive.
        /// </summary>
        public ProcessListCellTypes CellType
        {
            get => _cellType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cellType = value;
            }
        }

        /// <summary>
        /// 0 until assigned; for a sub-bullet this is the number passed in, which Configure leaves
        /// untouched.
        /// </summary>
        public int StepNumber
        {
            get => _stepNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _stepNumber = value;
            }
        }

        public string Header
        {
            get => _header;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _header = value;
            }
        }

        public string Info
        {
            get => _info;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _info = value;
            }
        }

        /// <summary>
        /// The text under the name the process-list cells bind (a row's ProcessListWrapper text).
        /// </summary>
        public string DCLAInfoText => Info;

        /// <summary>
        /// A non-null phone, mail or cash block makes Configure skip the row, so it gets no step
        /// number.
        /// </summary>
        public ProcessListPhoneCellItem PhoneCellItem
        {
            get => _phoneCellItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _phoneCellItem = value;
            }
        }

        public ProcessListMailCellItem MailCellItem
        {
            get => _mailCellItem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mailCellItem = value;
            }
        }

        public ProcessCashPaymentDetails CashPaymentDetails
        {
            get => _cashPaymentDetails;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashPaymentDetails = value;
            }
        }

        /// <summary>
        /// Used as the row's identifier for UI automation and accessibility.
        /// </summary>
        public string AccessibilityId
        {
            get => _accessibilityId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accessibilityId = value;
            }
        }
    }


}
