/*
 * Replaces the CO2 emissions step for the 2021 schema year by overriding the hook that the base
 * Build calls. The first item follows the same precedence as the base method. A zero-emission
 * mileage item is appended for low-emission cars. Items and element names are kept in two parallel
 * lists, so each index pairs a value with its element name.
 */
using System;
using System.Collections.Generic;
using EXB;
using ESubs.Model.Interfaces;
using P46CarFuelType = P46CarFuelType1;

namespace ESubs.Model
{
    public class P46CarBuilder2021 : P46CarBuilder
    {
        protected override P46CarCO2Emissions BuildCO2Emissions(P46CarData p46CarData)
        {
            var items = new List<object>();
            var itemsElementName = new List<ItemsChoiceType>();
            var cutoffDate = new DateTime(1998, 1, 1);
            // The precedence matches the base class: pre-1998 unless electric, then no approved
            // figure or electric, then the CO2 figure itself. Exactly one first item is always
            // added.
            if (p46CarData.DateFirstRegistered < cutoffDate && p46CarData.FuelType != P46CarFuelType.Electric)
            {
                items.Add(EXB.P46CarCO2EmissionsBefore1998.Item);
                itemsElementName.Add(ItemsChoiceType.P46CarCO2EmissionsBefore1998);
            }
            else if (p46CarData.NoApprovedCO2 || p46CarData.FuelType == P46CarFuelType.Electric)
            {
                items.Add(EXB.P46CarCO2EmissionsNoApproved.Item);
                itemsElementName.Add(ItemsChoiceType.P46CarCO2EmissionsNoApproved);
            }
            else
            {
                items.Add(p46CarData.CO2Emissions.ToString());
                itemsElementName.Add(ItemsChoiceType.P46CarCO2Emissions);
            }

            // The range is 1 to 50 inclusive and is tested on the CO2 figure even when the first
            // item is a marker. For example, 50 adds the mileage as a second item, while 0 or 51
            // do not.
            if (p46CarData.CO2Emissions >= 1 && p46CarData.CO2Emissions <= 50)
            {
                items.Add(p46CarData.ZeroEmissionMileage.ToString());
                itemsElementName.Add(ItemsChoiceType.ZeroEmissionMileage);
            }

            return new P46CarCO2Emissions
            {
                Items = items.ToArray(),
                ItemsElementName = itemsElementName.ToArray(),
            };
        }
    }
}
