/*
 * Contract creating a MailItem from a client-side IIncomingFormState1 record.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public interface IMailItemFactory
    {
        MailItem Create(IIncomingFormState1 clientMailItem);
    }
}
