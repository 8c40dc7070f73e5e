using System;

namespace Quavenor.Contracts.ViewEntry
{
    /// <summary>
    /// One entry of a payment type's CustomField list.
    /// </summary>
    public class PaymentCustom : PaymentCustomField
    {
    }
}
