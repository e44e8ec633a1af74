// Stand-in for the payroll host's type library (the host program is not here). The category of
// the host's incoming mail, which the module's mail items also carry, so the library declares it
// in the module's namespace; the module names it FormCategory and FormCategory1.
namespace ESubs.Model.Interfaces.Mailbox
{
    /// <summary>
    /// Category of a mail item. The other names of a value are the names some callers use.
    /// </summary>
    public enum FormCategory
    {
        Unspecified,
        RTI, RTINotification = RTI, Incoming_RTI = RTI,
        P9, Incoming_P9 = P9,
        P6, P6P6B = P6, Incoming_P6 = P6,
        SL1, Incoming_SL1 = SL1,
        SL2, Incoming_SL2 = SL2,
        PGL1, Incoming_PGL1 = PGL1,
        PGL2, Incoming_PGL2 = PGL2,
        AR, Reminder = AR, Incoming_Reminder = AR,
        NOT, Notification = NOT, Incoming_Notification = NOT,
        PSA,
        P11D,
        P11DB
    }
}
