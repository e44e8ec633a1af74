/*
 * Generic send contract returning a reply of the same type; overloads add an explicit URI, then a
 * timeout.
 */
namespace ESubs.Model
{
    public interface IMessageSender<T>
    {
        string DefaultURI { get; set; }
        T Send(T message);
        T Send(T message, string uri);
        T Send(T message, string uri, int timeout);
    }
}
