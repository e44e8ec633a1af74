/*
 * Builds one ECSLData from whichever of two provider versions the reader was created with,
 * preferring the second, which also supplies tax month and period. Header values are copied first.
 * Sale lines are then collected by walking the provider's iterator and reading the provider's
 * current ECSale after each move. Each constructor sets just one provider, so the other stays
 * null.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class ECSLDataReader : DataReader<ECSLData>
    {
        readonly IECSalesListDataProvider1 _provider1;
        readonly IECSalesListDataProvider2 _provider2;

        public ECSLDataReader(IECSalesListDataProvider1 provider1)
        {
            _provider1 = provider1;
        }

        public ECSLDataReader(IECSalesListDataProvider2 provider2)
        {
            _provider2 = provider2;
        }

        public override ECSLData ReadData()
        {
            ECSLData ecslData = new ECSLData();

            // Only the second provider supplies month and period, so TaxMonthAndPeriodProvided is
            // set true only here; ECSLFormBuilder checks that flag before it will emit a monthly
            // period.
            if (_provider2 != null)
            {
                ecslData.UseStrictValidation = _provider2.UseStrictValidation;
                ecslData.TaxQuarter = _provider2.TaxQuarter;
                ecslData.TaxYear = _provider2.TaxYear;
                ecslData.TaxMonth = _provider2.TaxMonth;
                ecslData.TaxPeriod = _provider2.TaxPeriod;
                ecslData.ResponseHandler = _provider2.ResponseHandler;
                ecslData.TaxMonthAndPeriodProvided = true;
            }
            else if (_provider1 != null)
            {
                ecslData.UseStrictValidation = _provider1.UseStrictValidation;
                ecslData.TaxQuarter = _provider1.TaxQuarter;
                ecslData.TaxYear = _provider1.TaxYear;
                ecslData.ResponseHandler = _provider1.ResponseHandler;
                ecslData.TaxMonthAndPeriodProvided = false;
            }

            // With no provider, the header fields keep their defaults and the sale list comes back
            // empty.
            ecslData.SaleData = CreateECSLSaleData();

            return ecslData;
        }

        /// <summary>
        /// Returns an empty list when there is no iterator or MoveFirst reports no records. Each
        /// pass copies fields from CurrentSaleDataProvider, which is fetched again for every
        /// property, so the values follow the iterator's current position.
        /// </summary>
        List<ECSLSaleData> CreateECSLSaleData()
        {
            var saleData = new List<ECSLSaleData>();

            var iterator = SaleDataIterator;
            if (iterator != null)
            {
                bool more = iterator.MoveFirst();

                while (more)
                {
                    ECSLSaleData saleDatum = new ECSLSaleData
                    {
                        SubmittersReference = CurrentSaleDataProvider.SubmittersReference,
                        CountryCode = CurrentSaleDataProvider.CountryCode,
                        CustomerVATRegNumber = CurrentSaleDataProvider.CustomerVATRegNumber,
                        TotalValueOfSupplies = CurrentSaleDataProvider.TotalValueOfSupplies,
                        TransactionIndicator = CurrentSaleDataProvider.TransactionIndicator
                    };

                    saleData.Add(saleDatum);

                    more = iterator.MoveNext();
                }

            }

            return saleData;
        }

        /// <summary>
        /// Uses the same precedence as ReadData, so the iterator and the current-sale provider
        /// always come from one source.
        /// </summary>
        IIterator1 SaleDataIterator
        {
            get
            {
                IIterator1 iterator = null;

                if (_provider2 != null)
                {
                    iterator = _provider2.Iterator;
                }
                else if (_provider1 != null)
                {
                    iterator = _provider1.Iterator;
                }

                return iterator;
            }
        }

        IECSaleDataProvider1 CurrentSaleDataProvider
        {
            get
            {
                IECSaleDataProvider1 saleDataProvider = null;

                if (_provider2 != null)
                {
                    saleDataProvider = _provider2.ECSale;
                }
                else if (_provider1 != null)
                {
                    saleDataProvider = _provider1.ECSale;
                }

                return saleDataProvider;
            }
        }
    }
}
