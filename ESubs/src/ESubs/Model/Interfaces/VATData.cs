/*
 * Figures for a VAT return held as decimals, plus a ResponseHandler reference. Nothing here
 * derives TotalVAT or NetVAT from the other amounts, so callers must keep them consistent.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class VATData
    {
        public Decimal VATDueOnOutputs { get; set; }

        public Decimal VATDueOnECAcquisitions { get; set; }

        public Decimal TotalVAT { get; set; }

        public Decimal VATReclaimedOnInputs { get; set; }

        public Decimal NetVAT { get; set; }

        public Decimal NetSalesAndOutputs { get; set; }

        public Decimal NetPurchasesAndInputs { get; set; }

        public Decimal NetECSupplies { get; set; }

        public Decimal NetECAcquisitions { get; set; }

        public IVATReturnResponseAction1 ResponseHandler { get; set; }
    }
}
