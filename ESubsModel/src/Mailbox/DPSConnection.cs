/*
 * Fetches mailbox XML items for one employer reference and form category from a remote service.
 * GetByCategory first connects through the injected proxy builder, then asks how many items lie
 * beyond the watermark and, if there are any, retrieves them page by page. Each page resumes from
 * the high-water mark returned by the previous one. Failures become InternetConnectionException,
 * HMRCConnectionException or HMRCRetrieveException, and the gathered elements are returned as a
 * read-only collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Xml;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class DPSConnection : IDPSConnection
    {
        public const string VendorID = "YOUR_VENDOR_ID";
        public const string DPSService = "PAYE";
        public const string EntityType = "EmpRef";

        private readonly DPSCredentials _credentials;
        private readonly IDPSProxyBuilder _dpsServiceProxyBuilder;

        public DPSConnection(DPSCredentials credentials, IDPSProxyBuilder dpsServiceProxyBuilder)
        {
            _credentials = credentials;
            _dpsServiceProxyBuilder = dpsServiceProxyBuilder;
        }

        public ReadOnlyCollection<XmlElement> GetByCategory(string formCategory, bool singleItem, int watermark)
        {
            List<XmlElement> data = new List<XmlElement>();

            // Connection failures are mapped apart from retrieval failures: an unreachable
            // endpoint becomes InternetConnectionException, and anything else becomes
            // HMRCConnectionException carrying only the original message.
            try
            {
                _dpsServiceProxyBuilder.Connect();
            }
            catch (EndpointNotFoundException)
            {
                throw new InternetConnectionException();
            }
            catch (Exception ex)
            {
                throw new HMRCConnectionException(ex.Message);
            }

            try
            {
                Server.Messaging.IDPSProxy serviceProxy = _dpsServiceProxyBuilder.BuildProxy();

                string localWatermark = watermark.ToString();
                // The count decides whether retrieval happens at all; zero or less returns an
                // empty collection without calling DPSretrieve.
                long numberOfMailItems = serviceProxy.DPSquery(1,
                    VendorID,
                    DPSService,
                    EntityType, 
                    _credentials.TaxDistrict + "/" + _credentials.TaxReference,
                    formCategory,
                    localWatermark.ToString());

                if (numberOfMailItems > 0)
                {
                    bool moreData = true;
                    while (moreData)
                    {
                        // With singleItem true, "1" is sent and the loop runs once whatever
                        // MoreData says. Otherwise it repeats until the header reports no more
                        // data: for example, watermark 10 returns a page ending at 25 with
                        // MoreData set, and the next call starts from 25.
                        ESubs.Model.DPSService.DPSdata serviceData = serviceProxy.DPSretrieve(1,
                            VendorID,
                            DPSService,
                            EntityType,
                            _credentials.TaxDistrict + "/" + _credentials.TaxReference,
                            formCategory,
                            localWatermark,
                            singleItem ? "1" : "0");

                        localWatermark = serviceData.DPSheader.HighWaterMark;
                        moreData = !singleItem && serviceData.DPSheader.MoreData;

                        data.AddRange(serviceData.Any);
                    }
                }
            }
            catch (EndpointNotFoundException)
            {
                throw new InternetConnectionException();
            }
            catch (TimeoutException)
            {
                throw new HMRCRetrieveException("The mailbox service is not responding.");
            }
            catch (Exception ex)
            {
                throw new HMRCRetrieveException(ex.Message);
            }

            return new ReadOnlyCollection<XmlElement>(data);
        }
    }
}
