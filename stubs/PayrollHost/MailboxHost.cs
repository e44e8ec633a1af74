// Stand-in for the payroll host's type library (the host program is not here).
// The host side of the mailbox: mail states and the actions that apply notices. Only the members the module calls.
using ESubs.Model.Interfaces.Mailbox;

public interface IIncomingFormCategoryStateDataProvider1
{
    IIncomingFormState1 CurrentItem { get; }
    int get_HighWatermark(ref FormCategory category);
    void InitialiseCurrentData(ref FormCategory category);
    IIterator1 Iterator { get; }
}

public interface IIncomingFormState1
{
    FormCategory Category { get; }
    int ID { get; }
    FormState1 State { get; set; }
    IIncomingFormSummary1 Summary { get; }
}

public interface IIncomingFormStateDataProvider1
{
    bool SetState(ref IIncomingFormState1 state);
}

public interface IIncomingFormSummary1
{
    string Subject { get; }
    System.DateTime Date { get; }
}

public interface IIncomingNotifActionError
{
    string Description { get; set; }
}

public interface IIncomingNotifActionErrorReceiver
{
    bool Receives(ref string errorInterface);
    void Apply(ref string errorInterface, ref IIncomingNotifActionError error);
}

public interface IIncomingNotificationAction
{
    string ActionedBy { get; }
    System.DateTime DateOfBirth { get; }
    long Reference { get; }
    bool Action(ref IIncomingNotifActionErrorReceiver errorReceiver);
}

public interface IIncomingNotificationData
{
    bool Actions(ref string interfaceName);
    IIncomingNotificationAction GetActioner(ref string interfaceName);
}

public interface INVRAction1
{
    string Forenames { get; set; }
    string NewNiNumber { get; set; }
    string OldNiNumber { get; set; }
    string PayrollID { get; set; }
    string Surname { get; set; }
    string Title { get; set; }
}

public interface IP6Action1
{
    System.DateTime EffectiveDate { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    decimal PreviousPay { get; set; }
    decimal PreviousTax { get; set; }
    string Surname { get; set; }
    string TaxCode { get; set; }
    string Title { get; set; }
    bool Wk1Mth1 { get; set; }
}

public interface IP6Action2 : IP6Action1
{
}

public interface IP6BAction1
{
    System.DateTime EffectiveDate { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    decimal PreviousPay { get; set; }
    decimal PreviousTax { get; set; }
    string Surname { get; set; }
    string TaxCode { get; set; }
    string Title { get; set; }
    bool Wk1Mth1 { get; set; }
}

public interface IP6BAction2 : IP6BAction1
{
}

public interface IP9Action1
{
    System.DateTime EffectiveDate { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    string Surname { get; set; }
    string TaxCode { get; set; }
    string Title { get; set; }
    bool Wk1Mth1 { get; set; }
}

public interface IPGL1Action1
{
    System.DateTime EffectiveDate { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    System.DateTime PGLStartDate { get; set; }
    string Surname { get; set; }
    string Title { get; set; }
}

public interface IPGL2Action1
{
    System.DateTime EffectiveDate { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    System.DateTime PGLStopDate { get; set; }
    string Surname { get; set; }
    string Title { get; set; }
}

public interface ISL1Action1
{
    System.DateTime EffectiveDate { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    System.DateTime SLStartDate { get; set; }
    string Surname { get; set; }
    string Title { get; set; }
}

public interface ISL1Action2 : ISL1Action1
{
    int PlanType { get; set; }
}

public interface ISL2Action1
{
    System.DateTime EffectiveDate { get; set; }
    string Forenames { get; set; }
    string NiNumber { get; set; }
    System.DateTime SLStopDate { get; set; }
    string Surname { get; set; }
    string Title { get; set; }
}
