/*
 * Builds NicData items from whichever of four provider interfaces was passed to the constructor.
 * It overrides the IteratingDataReader hooks for the iterator and for reading one item. Each
 * constructor sets only its own provider field, so the checks in both overrides, tried from 4 down
 * to 1, always select that same provider. The providers expose different fields, so the NicData
 * produced differs in which table letter and earnings bands are filled.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
	public class EYUNICDataReader : IteratingDataReader<NicData>
	{
		private readonly IEYUNicDataProvider4 _provider4;
		private readonly IEYUNicDataProvider3 _provider3;
		private readonly IEYUNicDataProvider2 _provider2;
		private readonly IEYUNicDataProvider1 _provider1;

		public EYUNICDataReader(IEYUNicDataProvider4 provider)
		{
			_provider4 = provider;
		}
		public EYUNICDataReader(IEYUNicDataProvider3 provider)
		{
			_provider3 = provider;
		}
		public EYUNICDataReader(IEYUNicDataProvider2 provider)
		{
			_provider2 = provider;
		}
		public EYUNICDataReader(IEYUNicDataProvider1 provider)
		{
			_provider1 = provider;
		}

		/// <summary>
		/// Returns null only if the reader was built with a null provider.
		/// </summary>
		protected override IIterator1 GetIterator()
		{
			if (_provider4 != null)
				return _provider4.Iterator;

			if (_provider3 != null)
				return _provider3.Iterator;

			if (_provider2 != null)
				return _provider2.Iterator;

			return _provider1 == null ? null : _provider1.Iterator;
		}

		protected override NicData ReadDataItem()
		{
			NicData data = null;

			// Providers 4 and 3 supply TableLetter2 directly, while 2 and 1 go through
			// FPSNICDataReader.MapTableLetter. Provider 4 fills the single PT-to-UEL band, and 3
			// and 2 fill the PT-to-UAP and UAP-to-UEL bands. Provider 1 sets neither gross
			// earnings nor SCON, so those keep their defaults. In every branch the providers'
			// TotalEmpNIC and EmpeeContribns go into the YTD fields.
			if (_provider4 != null)
			{
				data = new NicData
				{
					TableLetter = _provider4.TableLetter2,
					GrossEarningsForNICsYTD = _provider4.GrossEarningsForNICsYTD,
					EarningsAtLEL = _provider4.EarningsAtLEL,
					EarningsLELToPT = _provider4.EarningsLELToPT,
					EarningsPTToUEL = _provider4.EarningsPTToUEL,
					TotalEmpNICYTD = _provider4.TotalEmpNIC,
					EmpeeContribnsYTD = _provider4.EmpeeContribns,
				};
			} 
			else if (_provider3 != null)
			{
				data = new NicData
				{
					TableLetter = _provider3.TableLetter2,
					SCON = DataReader<List<NicData>>.SetEmptyToNull(_provider3.SCON),
					GrossEarningsForNICsYTD = _provider3.GrossEarningsForNICsYTD,
					EarningsAtLEL = _provider3.EarningsAtLEL,
					EarningsLELToPT = _provider3.EarningsLELToPT,
					EarningsPTToUAP = _provider3.EarningsPTToUAP,
					EarningsUAPToUEL = _provider3.EarningsUAPToUEL,
					TotalEmpNICYTD = _provider3.TotalEmpNIC,
					EmpeeContribnsYTD = _provider3.EmpeeContribns
				};
			}
			else if (_provider2 != null)
			{
				data = new NicData
				{
					TableLetter = FPSNICDataReader.MapTableLetter(_provider2.TableLetter),
					SCON = DataReader<List<NicData>>.SetEmptyToNull(_provider2.SCON),
					GrossEarningsForNICsYTD = _provider2.GrossEarningsForNICsYTD,
					EarningsAtLEL = _provider2.EarningsAtLEL,
					EarningsLELToPT = _provider2.EarningsLELToPT,
					EarningsPTToUAP = _provider2.EarningsPTToUAP,
					EarningsUAPToUEL = _provider2.EarningsUAPToUEL,
					TotalEmpNICYTD = _provider2.TotalEmpNIC,
					EmpeeContribnsYTD = _provider2.EmpeeContribns
				};
			}
			else if (_provider1 != null)
			{
				data = new NicData
				{
					TableLetter = FPSNICDataReader.MapTableLetter(_provider1.TableLetter),
					EarningsAtLEL = _provider1.EarningsAtLEL,
					EarningsLELToPT = _provider1.EarningsLELToPT,
					EarningsPTToUAP = _provider1.EarningsPTToUAP,
					EarningsUAPToUEL = _provider1.EarningsUAPToUEL,
					TotalEmpNICYTD = _provider1.TotalEmpNIC,
					EmpeeContribnsYTD = _provider1.EmpeeContribns
				};
			}

			// Null when no provider field is set.
			return data;
		}
	}
}
