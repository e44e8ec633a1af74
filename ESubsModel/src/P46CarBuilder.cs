/*
 * Fills a supplied EXB P46Car record from P46CarData for a given schema year. Build first stores
 * the year in InYearschema, which the fuel-type and cash-forgone helpers read. It then builds the
 * submission reason; if that yields a car-withdrawn block, Build stops there. Otherwise it adds
 * car details, CO2 emissions, monetary details and the fuel node. Money goes through
 * MonetaryCalculator.ToNearestWholePound, and most optional amounts under one pound are left out.
 * BuildCO2Emissions is virtual so a schema-specific subclass can change the emissions element.
 */
using System;
using EXB;
using ESubs.Model.Interfaces;
using P46CarFuelType = P46CarFuelType1;
using P46CarIntervalOfPaymentType = P46CarIntervalOfPaymentType1;

namespace ESubs.Model
{
    public class P46CarBuilder : IP46CarBuilder
    {
        /// <summary>
        /// Every Build call overwrites this, so the helpers always see the schema year of the
        /// latest Build.
        /// </summary>
        int InYearschema { get; set; }

        /// <summary>
        /// Build into supplied P46Car
        /// </summary>
        public void Build(P46Car p46Car, P46CarData p46CarData, int inYearSchema)
        {
            InYearschema = inYearSchema;
            p46Car.SubmissionReason = BuildSubmissionReason(p46CarData);

            // A withdrawn car keeps only its submission reason. Car details, emissions, money and
            // fuel stay whatever they already were on the supplied object.
            if (p46Car.SubmissionReason != null && p46Car.SubmissionReason.CarWithdrawn != null) return;
            p46Car.CarDetails = BuildCarDetails(p46CarData);
            p46Car.CO2Emissions = BuildCO2Emissions(p46CarData);

            p46Car.MonetaryDetails = BuildMonetaryDetails(p46CarData);
            p46Car.Fuel = BuildFuelNode(p46CarData);
        }

        private P46CarFuel BuildFuelNode(P46CarData p46CarData)
        {
            // Electric cars get no fuel node. FuelPaidByEmployee is marked specified only when the
            // car has private use. With no private use, only PrivateUse No is set.
            if (p46CarData.FuelType == P46CarFuelType.Electric) return null;

            var result = new P46CarFuel
            {
                FuelPaidByEmployee = p46CarData.FuelReimbursedByEmployee ? YesNoType.Yes : YesNoType.No,
                FuelPaidByEmployeeSpecified = p46CarData.PrivateUseIndicator,
                PrivateUse = p46CarData.PrivateUseIndicator ? YesNoType.Yes : YesNoType.No
            };


            return result;
        }

        /// <summary>
        /// Car price, capital contributions and first-available date are always present.
        /// Accessories, cash forgone and private-use payment may come back null.
        /// </summary>
        private P46CarMonetaryDetails BuildMonetaryDetails(P46CarData p46CarData)
        {
            var result = new P46CarMonetaryDetails
            {
                CarPrice = BuildCarPrice(p46CarData.CarPrice),
                AccessoriesPrice = BuildAccessoriesPrice(p46CarData.Accessories),
                DateFirstAvailable = p46CarData.DateFirstAvailable,
                CashForgone = BuildCashForgone(p46CarData),
            };

            result.CapitalContributions = BuildCapitalContributions(p46CarData.CapitalContribution);
            result.PrivateUsePayment = BuildPrivateUsePayment(p46CarData);

            return result;
        }

        private P46CarMonetaryDetailsPrivateUsePayment BuildPrivateUsePayment(P46CarData p46CarData)
        {
            // The one-pound test is done on the raw amount before rounding, so 0.6 produces no
            // element at all. Intervals other than the three listed default to Annual.
            if (p46CarData.PrivateUsePayment < 1) return null;
            P46CarMonetaryDetailsPrivateUsePaymentInterval payInterval;
            switch (p46CarData.PrivateUsePaymentInterval)
            {
                case P46CarIntervalOfPaymentType.Monthly:
                    payInterval = P46CarMonetaryDetailsPrivateUsePaymentInterval.Monthly;
                    break;
                case P46CarIntervalOfPaymentType.FourWeekly:
                    payInterval = P46CarMonetaryDetailsPrivateUsePaymentInterval.FourWeekly;
                    break;
                case P46CarIntervalOfPaymentType.Weekly:
                    payInterval = P46CarMonetaryDetailsPrivateUsePaymentInterval.Weekly;
                    break;
                default:
                    payInterval = P46CarMonetaryDetailsPrivateUsePaymentInterval.Annual;
                    break;
            }
            var result = new P46CarMonetaryDetailsPrivateUsePayment
            {
                Value = MonetaryCalculator.ToNearestWholePound(p46CarData.PrivateUsePayment),
                Interval = payInterval,
                IntervalSpecified = true
            };
            return result;
        }

        private P46CarMonetaryDetailsCashForgone BuildCashForgone(P46CarData p46CarData)
        {
            // Cash forgone exists only from schema 2019 onwards. Here the one-pound test is
            // applied after rounding, unlike the accessories and private-use checks.
            if (InYearschema >= 2019)
            {
                var payment = MonetaryCalculator.ToNearestWholePound(p46CarData.CashForgone);
                if (payment < 1.0M) return null;

                var result = new P46CarMonetaryDetailsCashForgone
                {
                    Value = payment,
                };
                return result;
            }

            return null;
        }

        /// <summary>
        /// The value is always emitted, even when the contribution is zero.
        /// </summary>
        private P46CarMonetaryDetailsCapitalContributions BuildCapitalContributions(Double contributions)
        {
            var result = new P46CarMonetaryDetailsCapitalContributions
            {
                Value = MonetaryCalculator.ToNearestWholePound(contributions),
            };
            return result;
        }

        private P46CarMonetaryDetailsAccessoriesPrice BuildAccessoriesPrice(Double accessoriesPrice)
        {
            // The threshold is checked on the unrounded price, the same way as the private-use
            // payment.
            if (accessoriesPrice < 1) return null;

            var result = new P46CarMonetaryDetailsAccessoriesPrice
            {
                Value = MonetaryCalculator.ToNearestWholePound(accessoriesPrice),
            };
            return result;
        }

        private P46CarMonetaryDetailsCarPrice BuildCarPrice(Double carPrice)
        {
            var result = new P46CarMonetaryDetailsCarPrice
            {
                Value = MonetaryCalculator.ToNearestWholePound(carPrice),
            };
            return result;
        }

        protected virtual P46CarCO2Emissions BuildCO2Emissions(P46CarData p46CarData)
        {
            var cutoffDate = new DateTime(1998, 1, 1);
            object item = null;
            var itemType = ItemsChoiceType.P46CarCO2Emissions;

            // applyApproved stays true only when none of the three exception cases hold. The block
            // further down then replaces the item in those cases.
            var applyApproved = true;

            if(p46CarData.DateFirstRegistered < cutoffDate || p46CarData.NoApprovedCO2 || p46CarData.FuelType == P46CarFuelType.Electric)
            {
                applyApproved = false;
            }

            if (applyApproved)
            {
                item = p46CarData.CO2Emissions.ToString();
                itemType = ItemsChoiceType.P46CarCO2Emissions;
            }
            

            // The checks run in order. Pre-1998 registration wins unless the car is electric;
            // otherwise no approved figure, or an electric car, gives the NoApproved marker. For
            // example, an electric car first registered in 1995 fails the first test and gets
            // NoApproved. Every combination of inputs ends up setting one item, so item is never
            // null.
            if (p46CarData.DateFirstRegistered < cutoffDate && p46CarData.FuelType != P46CarFuelType.Electric)
            {
                item = EXB.P46CarCO2EmissionsBefore1998.Item;
                itemType = ItemsChoiceType.P46CarCO2EmissionsBefore1998;
            }else if (p46CarData.NoApprovedCO2 || p46CarData.FuelType == P46CarFuelType.Electric)
            {
                item = EXB.P46CarCO2EmissionsNoApproved.Item;
                itemType = ItemsChoiceType.P46CarCO2EmissionsNoApproved;
            }

            return new P46CarCO2Emissions
            {
                Items = new[] { item },
                ItemsElementName = new[] { itemType }
            };

        }

        /// <summary>
        /// FuelTypeSpecified is always true, so a fuel type is present even when it maps to
        /// NotApplicable.
        /// </summary>
        private P46CarCarDetails BuildCarDetails(P46CarData p46CarData)
        {
            var result = new P46CarCarDetails
            {
                MakeAndModel = p46CarData.MakeAndModel,
                DateFirstRegistered = p46CarData.DateFirstRegistered,
                EngineSize = BuildCarEngineSize(p46CarData),
                FuelType = BuildFuelType(p46CarData),
                FuelTypeSpecified = true                
            };

            return result;
        }

        private P46CarCarDetailsFuelType BuildFuelType(P46CarData p46CarData)
        {
            // From schema 2020, ParaffinOrGas gets its own output value. In both branches, Hybrid
            // and PlugInHybrid share one value, and every other fuel type, Electric included,
            // becomes NotApplicable.
            if (InYearschema >= 2020)
            {
                switch (p46CarData.FuelType)
                {
                    case P46CarFuelType.Hybrid:
                    case P46CarFuelType.PlugInHybrid:
                        return P46CarCarDetailsFuelType.Electric;
                    case P46CarFuelType.ParaffinOrGas:
                        return P46CarCarDetailsFuelType.Hybrid;
                    default:
                        return P46CarCarDetailsFuelType.NotApplicable;
                }
            }
            else
            {
                switch (p46CarData.FuelType)
                {
                    case P46CarFuelType.Hybrid:
                    case P46CarFuelType.PlugInHybrid:
                        return P46CarCarDetailsFuelType.Electric;
                    default:
                        return P46CarCarDetailsFuelType.NotApplicable;                        
                }
            }
        }

        /// <summary>
        /// The engine size is written both as its number in text and as a size band from
        /// BuildEngineSizeCategory.
        /// </summary>
        private static P46CarCarDetailsEngineSize BuildCarEngineSize(P46CarData p46CarData)
        {
            var result = new P46CarCarDetailsEngineSize
            {
                Value = p46CarData.EngineSize.ToString(),
                Category = BuildEngineSizeCategory(p46CarData.EngineSize),
            };

            return result;
        }

        private static P46CarCarDetailsEngineSize BuildReplacedCarEngineSize(P46CarData p46CarData)
        {
            var result = new P46CarCarDetailsEngineSize
            {
                Value = p46CarData.ReplacedCarEngineSize.ToString(),
                Category = BuildEngineSizeCategory(p46CarData.ReplacedCarEngineSize),
            };

            return result;
        }

        private static P46CarSubmissionReason BuildSubmissionReason(P46CarData p46Car)
        {
            var providedCar = p46Car.ProvidedCar;
            var replacedCar = p46Car.ReplacedCar;
            var secondCar = p46Car.SecondCar;
            var director = p46Car.DirectorOrEarnings;
            var withdrawn = p46Car.WithdrawnCar;

            // A set flag clears the later ones in the order provided, replaced, second car. Any of
            // those, or director, clears withdrawn. Director itself is never cleared, so, for
            // example, provided plus director keeps both. Withdrawn survives only when all the
            // other four flags are false.
            if (providedCar)
            {
                replacedCar = false;
                secondCar = false;
                withdrawn = false;
            }
            else if (replacedCar)
            {
                secondCar = false;
                withdrawn = false;
            }
            else if (secondCar)
            {
                withdrawn = false;
            }
            else if (director)
            {
                withdrawn = false;
            }

            // With no flag left, there is no SubmissionReason, and Build goes on to fill in the
            // full car details.
            if (!providedCar && !replacedCar && !secondCar && !director && !withdrawn) return null;

            // The Yes values are fixed and only the Specified flags vary, so a false flag leaves
            // its Yes unmarked. The CarReplaced block is always created from the replaced car's
            // data, and ReplacedCarSpecified says whether it counts.
            return new P46CarSubmissionReason
            {
                ProvidedCar = YesNoType.Yes,
                ProvidedCarSpecified = providedCar,
                SecondCar = YesNoType.Yes,
                SecondCarSpecified = secondCar,
                Director = YesNoType.Yes,
                DirectorSpecified = director,
                CarWithdrawn = BuildCarWithdrawn(withdrawn, p46Car),
                ReplacedCarSpecified = replacedCar,
                ReplacedCar = new P46CarSubmissionReasonCarReplaced
                {
                    Replaced = YesNoType.Yes,
                    MultipleCarIndicator = YesNoType.No,
                    MultipleCarIndicatorSpecified = true,
                    MultipleCars = BuildMultipleCars(p46Car)
                }
            };            
        }

        private static P46CarSubmissionReasonCarWithdrawn BuildCarWithdrawn(bool withdrawn, P46CarData p46Car)
        {
            // The withdrawn block is built only when the flag survived the precedence rules in
            // BuildSubmissionReason. Its non-null result is what makes Build stop early.
            if (withdrawn)
            {
                return new P46CarSubmissionReasonCarWithdrawn
                {
                    Withdrawn = EXB.P46CarSubmissionReasonCarWithdrawnWithdrawn.Item,
                    EngineSize = BuildWithdrawnCarEngineSize(p46Car),
                    MakeAndModel = p46Car.WithdrawnCarMakeAndModel,
                    DateWithdrawn = p46Car.DateWithdrawn
                };
            }

            return null;
        }

        private static P46CarSubmissionReasonCarWithdrawnEngineSize BuildWithdrawnCarEngineSize(P46CarData p46Car)
        {
            var result = new P46CarSubmissionReasonCarWithdrawnEngineSize
            {

                Value = p46Car.WithdrawnCarEngineSize.ToString(),
                Category = BuildEngineSizeCategory(p46Car.WithdrawnCarEngineSize)
            };
            return result;
        }

        /// <summary>
        /// Bands are 1 to 1400, 1401 to 2000, and above 2000; zero or a negative size gives
        /// NotApplicable. For example, 1400 falls in the first band and 1401 in the second.
        /// </summary>
        private static P46CarEngineSizeTypeCategory BuildEngineSizeCategory(short engineSize)
        {
            if (engineSize > 0 && engineSize < 1401)
                return P46CarEngineSizeTypeCategory.Item1400;

            if (engineSize > 1400 && engineSize < 2001)
                return P46CarEngineSizeTypeCategory.Item2000;

            if (engineSize > 2000)
                return P46CarEngineSizeTypeCategory.Above2000;

            return P46CarEngineSizeTypeCategory.NotApplicable;
        }

        /// <summary>
        /// Holds the replaced car's make, model and engine size, using the same banding as the
        /// current car.
        /// </summary>
        private static P46CarMultipleCars BuildMultipleCars(P46CarData p46Car)
        {
            return new P46CarMultipleCars
            {
                MakeAndModel = p46Car.ReplacedCarMakeAndModel,
                EngineSize = BuildReplacedCarEngineSize(p46Car)
            };
        }

    }
}
