// Stand-in for the payroll host's type library (the host program is not here). The category of
// the host's incoming mail, which the module's mail items also carry, so the library declares it
// in the module's namespace; the module names it FormCategory and FormCategory1.
using System.ComponentModel;

namespace ESubs.Model.Interfaces.Mailbox
{
    /// <summary>
    /// Category of a mail item. The other names of a value are the names some callers use. The
    /// descriptions are the text of the kinds of mail applied (the mail log's printout shows them);
    /// every name of a value carries it.
    /// </summary>
    public enum FormCategory
    {
        Unspecified,
        [Description("RTI")] RTI, [Description("RTI")] RTINotification = RTI, [Description("RTI")] Incoming_RTI = RTI,
        [Description("P9")] P9, [Description("P9")] Incoming_P9 = P9,
        [Description("P6/P6B")] P6, [Description("P6/P6B")] P6P6B = P6, [Description("P6/P6B")] Incoming_P6 = P6,
        [Description("SL1")] SL1, [Description("SL1")] Incoming_SL1 = SL1,
        [Description("SL2")] SL2, [Description("SL2")] Incoming_SL2 = SL2,
        [Description("PGL1")] PGL1, [Description("PGL1")] Incoming_PGL1 = PGL1,
        [Description("PGL2")] PGL2, [Description("PGL2")] Incoming_PGL2 = PGL2,
        AR, Reminder = AR, Incoming_Reminder = AR,
        NOT, Notification = NOT, Incoming_Notification = NOT,
        PSA,
        P11D,
        P11DB
    }
}
