/*
 * Gathers combined P35 and P14 return data from the single provider the reader was built with.
 * Each constructor stores exactly one provider. ReadData asks three helpers to pick a concrete
 * P35, P14 or P14-part reader from that provider by a fixed priority. A helper whose data the
 * provider does not offer yields null, or an empty list for P14 data. Progress messages from the
 * inner readers are raised again through this reader's own GatherDataProgress event.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P35P14DataReader : DataReader<P35P14Data>
    {
        /// <summary>
        /// Raised for progress from this reader and from the P14 reader it creates; it may have no
        /// subscribers.
        /// </summary>
        public event EventHandler<GatherDataProgressArgs> GatherDataProgress;
        private readonly IP14P35DataProvider1 _provider1;
        private readonly IP14P35DataProvider2 _provider2;
        private readonly IP14P35DataProvider3 _provider3;
        private readonly IP14P35DataProvider4 _provider4;
        private readonly IP35PartDataProvider1 _p35PartProvider1;
        private readonly IP35PartDataProvider2 _p35PartProvider2;
        private readonly IP14PartDataProvider1 _p14PartProvider1;
        private readonly IP14PartDataProvider2 _p14PartProvider2;
        private readonly IP14PartDataProvider3 _p14PartProvider3;

	    /// <summary>
	    /// Each constructor fills one field and leaves the rest null, so the provider type chosen
	    /// at construction decides which branches of the Read helpers run.
	    /// </summary>
	    public P35P14DataReader(IP14P35DataProvider1 provider1)
        { _provider1 = provider1; }

        public P35P14DataReader (IP14P35DataProvider2 provider2)
        { _provider2 = provider2;}

        public P35P14DataReader(IP14P35DataProvider3 provider3)
        { _provider3 = provider3; }

        public P35P14DataReader(IP14P35DataProvider4 provider4)
        {
            _provider4 = provider4;
        }

        public P35P14DataReader(IP35PartDataProvider1 p35PartProvider)
        {
            _p35PartProvider1 = p35PartProvider;
        }

        public P35P14DataReader(IP35PartDataProvider2 p35PartProvider2)
        {
            _p35PartProvider2 = p35PartProvider2;
        }

        public P35P14DataReader(IP14PartDataProvider1 p14PartProvider1)
        {
            _p14PartProvider1 = p14PartProvider1;
        }

        public P35P14DataReader(IP14PartDataProvider2 p14PartProvider2)
        {
            _p14PartProvider2 = p14PartProvider2;
        }
        public P35P14DataReader(IP14PartDataProvider3 p14PartProvider3)
        {
            _p14PartProvider3 = p14PartProvider3;
        }


        public override P35P14Data ReadData()
        {
            // A reader built with a null provider has every field null and yields null rather than
            // an empty result.
            if (_provider1 == null && _provider2 == null && _provider3 == null && _provider4 == null &&
                _p35PartProvider1 == null && _p35PartProvider2 == null &&
                _p14PartProvider1 == null && _p14PartProvider2 == null && _p14PartProvider3 == null)
            {
                return null;
            }

            // P35 data is read before P14 data, so "Building P35 Data..." is raised before any P14
            // progress.
            return new P35P14Data
                          {
                              P35Data = ReadP35Data(),
                              P14Data = ReadP14Data(),
                              P14PartData = ReadP14PartData()
                          };
        }

        private List<P14Data> ReadP14Data()
        {
            var p14Data = new List<P14Data>();
            P14DataReader p14DataReader = null;

	        // This check stands apart from the else-if chain below. Since a constructor sets only
	        // one field, the chain finds nothing else when provider4 is set.
	        if (_provider4 != null)
	        {
		        p14DataReader = new P14DataReader(_provider4.P14DataProvider4);
	        }

			// Order of preference: the full providers from 3 down to 1, then the P14-part
			// providers from 3 down to 1.
			if (_provider3 != null)
            {
                p14DataReader = new P14DataReader(_provider3.P14DataProvider3);
            }
            else if (_provider2 != null)
            {
                p14DataReader = new P14DataReader(_provider2.P14DataProvider2);
            }
            else if (_provider1 != null)
            {
                p14DataReader = new P14DataReader(_provider1.P14DataProvider);
            }
            else if (_p14PartProvider3 != null)
            {
                p14DataReader = new P14DataReader(_p14PartProvider3);
            }
            else if (_p14PartProvider2 != null)
            {
                p14DataReader = new P14DataReader(_p14PartProvider2);
            }
            else if (_p14PartProvider1 != null)
            {
                p14DataReader = new P14DataReader(_p14PartProvider1);
            }

            if (p14DataReader != null)
            {
                // The handler is attached only while the inner reader runs, so its progress
                // reaches this reader's subscribers without a lasting subscription.
                p14DataReader.GatherDataProgress += OnGatherDataProgress;
                p14Data = p14DataReader.ReadData();
                p14DataReader.GatherDataProgress -= OnGatherDataProgress;
            }

            // Stays an empty list when no provider offers P14 data.
            return p14Data;
        }

        private P35Data ReadP35Data()
        {
            P35DataReader p35Reader = null;
	        if (_provider4 != null)
	        {
		        // The fourth full provider exposes its P35 source as P35DataProvider3. P35 part
		        // providers are consulted only when no full provider is set.
		        p35Reader = new P35DataReader(_provider4.P35DataProvider3);
	        }
			if (_provider3 != null)
            {
                p35Reader = new P35DataReader(_provider3.P35DataProvider2);
            }
            else if (_provider2 != null)
            {
                p35Reader = new P35DataReader(_provider2.P35DataProvider2);
            }
            else if (_provider1 != null)
            {
                p35Reader = new P35DataReader(_provider1.P35DataProvider);
            }
            else if (_p35PartProvider2 != null)
            {
                p35Reader = new P35DataReader(_p35PartProvider2);
            }
            else if (_p35PartProvider1 != null)
            {
                p35Reader = new P35DataReader(_p35PartProvider1);
            }

            if (p35Reader != null)
            {
                // This reader itself is the sender of the P35 progress message.
                OnGatherDataProgress(this, new GatherDataProgressArgs { Message = "Building P35 Data..." });
                return p35Reader.ReadData();
            }
            return null;
        }

        /// <summary>
        /// Only the P14-part providers yield part data, chosen from 3 down to 1; any other provider
        /// gives null.
        /// </summary>
        private P14PartData ReadP14PartData()
        {
            P14PartDataReader p14PartReader = null;
            if (_p14PartProvider3 != null)
            {
                p14PartReader = new P14PartDataReader(_p14PartProvider3);
            }
            else if (_p14PartProvider2 != null)
            {
                p14PartReader = new P14PartDataReader(_p14PartProvider2);
            }
            else if (_p14PartProvider1 != null)
            {
                p14PartReader = new P14PartDataReader(_p14PartProvider1);
            }

            if (p14PartReader != null)
            {
                return p14PartReader.ReadData();
            }
            return null;
        }

        /// <summary>
        /// Forwards to subscribers with the original sender; with no subscribers the event is
        /// dropped.
        /// </summary>
        private void OnGatherDataProgress(object sender, GatherDataProgressArgs gatherDataProgressArgs)
        {
            if (GatherDataProgress != null)
            {
                GatherDataProgress(sender, gatherDataProgressArgs);
            }
        }
    }
}
