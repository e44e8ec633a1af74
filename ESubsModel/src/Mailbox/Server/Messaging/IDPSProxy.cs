/*
 * Extends the generated dpsSoap contract with overloads taking each request field as a separate
 * argument and returning plain results: long for date-to-index and query, DPSdata for retrieve.
 * The WCF ServiceEndpoint is exposed too. Because it inherits dpsSoap, an implementation must
 * supply both the request-object form and the flattened form of each of the three operations.
 */
using System;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using ESubs.Model.DPSService;
using ESubs.Model.DPSAuthenticationService;
using System.ServiceModel.Description;

namespace ESubs.Model.Mailbox.Server.Messaging
{
    public interface IDPSProxy:dpsSoap       
    {        
        long DPSdate2index(Int32 version, string vendorID, string service, string entityType, string entity, string dataType, DateTime date);
        long DPSquery(Int32 version, string vendorID, string service, string entityType, string entity, string dataType, string got);
        DPSdata DPSretrieve(int version, string vendorID, string service, string entityType, string entity, string dataType, string got, string nItems);
        ServiceEndpoint Endpoint { get; }
    }
}
