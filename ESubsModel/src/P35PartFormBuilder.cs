/*
 * Specializes the shared P35/P14 form builder for a P35 part submission. It supplies the form
 * description, the submission type and the P35Part data, and it appends that data's P35 and its
 * part count to the return's choice items.
 */
using System.Collections.Generic;
using P35P14;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
  public class P35PartFormBuilder : P35P14FormBuilder<BuildFormCompleteArgs>
  {
    protected override string FormTypeDescription
    {
      get { return "P35Part"; }
    }

    protected override IRenvelopeEndOfYearReturnSubmissionType SubmissionType
    {
      get { return IRenvelopeEndOfYearReturnSubmissionType.P35Part; }
    }

    protected override P35P14Data Data
    {
      get { return SubmissionData.ClientData.P35PartData; }
    }

    protected override int AddAdditionalChoiceItems(List<object> items, List<ItemsChoiceType> itemsChoiceTypes)
    {
      // P35Builder may return null, in which case no P35 item is added but the count item below
      // still is.
      var p35 = P35Builder.Build(Data.P35Data, SubmissionData.ClientData.EmployerData, YearEndDate.Year);
      if (p35 != null)
      {
        items.Add(p35);
        itemsChoiceTypes.Add(ItemsChoiceType.P35);
      }
      // Items and itemsChoiceTypes are parallel lists, so every Add to one is matched by an Add to
      // the other; this keeps each choice type at the same index as its item.
      items.Add(Data.P35Data.NumberOfParts.ToString());
      itemsChoiceTypes.Add(ItemsChoiceType.P35Count);
      // Returns 1 whether or not the P35 item was added.
      return 1;
    }
  }
}
