/*
 * Reads car benefit data from a version-2 provider into FPSBenefitsData. ReadData returns null
 * when no provider was supplied. Otherwise it returns a benefits object whose car list is built by
 * walking the provider's iterator. ReadCar reads the provider's current car, so each call depends
 * on the iterator position set just before it. Cars carry the same fields as the version-1 reader
 * plus first registration and zero-emissions mileage.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentBenefitsDataReader2021 : DataReader<FPSBenefitsData>
    {
        private readonly IFPSBenefitsDataProvider2 _provider;

        public FPSEmploymentBenefitsDataReader2021(IFPSBenefitsDataProvider2 provider)
        {
            _provider = provider;
        }

        public override FPSBenefitsData ReadData()
        {
            if(_provider != null)
                return new FPSBenefitsData
                {
                    CarData = ReadCarData(_provider.CarData2)
                };

            return null;
        }

        private List<FPSCarData> ReadCarData(IFPSCarDataProvider2 carData2)
        {
            List<FPSCarData> cars = new List<FPSCarData>();
            // The first read needs a successful MoveFirst. A null car provider, or a MoveFirst
            // that returns false, gives an empty list rather than null.
            if(carData2 != null && carData2.Iterator.MoveFirst())
            {
                cars.Add(ReadCar(carData2));
                // Reads one more car each time MoveNext succeeds, so three cars yield three
                // entries in iterator order.
                while(carData2.Iterator.MoveNext())
                {
                    cars.Add(ReadCar(carData2));
                }
            }
            return cars;
        }

        private FPSCarData ReadCar(IFPSCarDataProvider2 carData)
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
                FreeFuel = ReadFreeFuel(carData.FreeFuelData),
                FirstRegd = carData.FirstRegd,
                ZeroEmissionsMileage = carData.ZeroEmissionsMileage
            };
        }

        /// <summary>
        /// Free fuel is still read through the version-1 free fuel provider interface. The method
        /// returns null when the car has none.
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
