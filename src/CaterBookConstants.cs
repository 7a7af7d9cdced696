/*
 * Defines order-state codes that carry description attributes, plus fixed payment-system names and
 * a version string.
 */
using System.ComponentModel;

namespace Resto.Front.Api.CaterBookPlugin
{
    /// <summary>
    /// The codes skip 3, so a value cast from 3 has no member name.
    /// </summary>
    public enum EnumOrderState
    {
        [Description("Sale")]
        Sale = 1,
        [Description("SaleRefund")]
        SaleRefund = 2,
        [Description("Refund")]
        Refund = 4,
        [Description("RefundClosed")]
        RefundClosed = 5
    }

    public static class Name
    {
        public const string PaymentSystemKey = "CaterBook";
        public const string PaymentSystemName = "CaterBook";
    }

    internal struct VersionInfo
    {
        public const string VersionDB = "013";
    }
}
