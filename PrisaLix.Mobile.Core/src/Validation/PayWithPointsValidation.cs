namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// A points payment needs an amount above zero.
    /// </summary>
    public sealed class PayWithPointsValidation : ValidationRule<decimal?>
    {
        public PayWithPointsValidation()
        {
            ValidationMessageKey = "ValidationText_PointsNotEntered";
        }

        public override bool Check(decimal? value) => value > 0;
    }
}
