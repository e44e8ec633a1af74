/*
 * Reads car benefit data from a version-1 provider into FPSBenefitsData. ReadData returns null
 * when no provider was supplied. Otherwise it returns a benefits object whose car list is built by
 * walking the provider's iterator. ReadCar reads the provider's current car, so each call depends
 * on the iterator position set just before it. Dates pass through FilterMinDateValue, blank text
 * passes through SetEmptyToNull, and free fuel is read only when the car has it.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentBenefitsDataReader : DataReader<FPSBenefitsData>
    {
        private readonly IFPSBenefitsDataProvider1 _provider;

        public FPSEmploymentBenefitsDataReader(IFPSBenefitsDataProvider1 provider)
        {
            _provider = provider;
        }

        public override FPSBenefitsData ReadData()
        {
            if(_provider != null)
                return new FPSBenefitsData
                {
                    CarData = ReadCarData(_provider.CarData1)
                };

            return null;
        }

        private List<FPSCarData> ReadCarData(IFPSCarDataProvider1 carData1)
        {
            List<FPSCarData> cars = new List<FPSCarData>();
            // The first read needs a successful MoveFirst. A null car provider, or a MoveFirst
            // that returns false, gives an empty list rather than null.
            if(carData1 != null && carData1.Iterator.MoveFirst())
            {
                cars.Add(ReadCar(carData1));
                // Reads one more car each time MoveNext succeeds, so a provider holding three cars
                // yields three entries in iterator order.
                while(carData1.Iterator.MoveNext())
                {
                    cars.Add(ReadCar(carData1));
                }
            }
            return cars;
        }

        private FPSCarData ReadCar(IFPSCarDataProvider1 carData)
        {
            return new FPSCarData
            {
                Amendment = carData.Ammendment,
                AvailableFrom = FilterMinDateValue(carData.AvailableFrom),
                AvailableTo = FilterMinDateValue(carData.AvailableTo),
                CashEquivalent = carData.CashEquivalent,
                CO2 = carData.CO2,
                CO2Specified = carData.CO2Specified,
                Fuel = carData.FuelType,
                ID = SetEmptyToNull(carData.ID),
                Make = SetEmptyToNull(carData.Make),
                Price = carData.Price,
                FreeFuel = ReadFreeFuel(carData.FreeFuelData)
            };
        }

        /// <summary>
        /// Returns null when the car has no free fuel data, leaving that car's FreeFuel empty.
        /// </summary>
        private FPSCarFreeFuelData ReadFreeFuel(IFreeFuelDataProvider1 freeFuelData)
        {
            if (freeFuelData != null)
            {
                return new FPSCarFreeFuelData
                {
                    CashEquivalent = freeFuelData.CashEquivalent,
                    Provided = FilterMinDateValue(freeFuelData.Provided),
                    Withdrawn = FilterMinDateValue(freeFuelData.Withdrawn)
                };
            }
            return null;
        }
    }
}
