/*
 * Contract filling an existing EXB.P46Car from P46CarData and an inYearSchema integer.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IP46CarBuilder
    {
        void Build(EXB.P46Car p46Car, P46CarData p46CarData, int inYearSchema);
    }
}
