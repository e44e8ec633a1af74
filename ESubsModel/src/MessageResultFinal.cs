/*
 * Implements IMessageResultFinal; holds no fields and reads nothing from the message passed in.
 */
namespace ESubs.Model
{
    using ESubs.Model.Interfaces;

    public class MessageResultFinal : IMessageResultFinal
    {
        public MessageResultFinal(SageTalkMessage message)
        {
        }
    }

}
