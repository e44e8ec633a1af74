using System.IO;
using System.Xml.Serialization;
using ESubs.Model.Interfaces;
using Xunit;

namespace Tests.ESubs
{
    public class SubmissionStateDataTests
    {
        [Fact]
        public void LogEntryFindsItsFormTypeBySubTypeThenWithoutIt()
        {
            var adjustment = new SubmissionStateData { FormType = OutgoingFormType.FPS, FormSubType = (int)OutgoingFormSubType.FPSA };
            var eyu = new SubmissionStateData { FormType = OutgoingFormType.EYU, FormSubType = (int)OutgoingFormSubType.SFPS };
            var unknown = new SubmissionStateData { FormType = OutgoingFormType.VATReturn };

            Assert.Same(CompositeFormType.FPS_Adjustment, adjustment.CompositeFormType);
            Assert.Same(CompositeFormType.EYU, eyu.CompositeFormType);
            Assert.Equal("", unknown.FormTypeString);
        }

        [Fact]
        public void LogEntryKeepsValuesSetUnderTheirOtherNamesThroughXml()
        {
            var serializer = new XmlSerializer(typeof(SubmissionStateData));
            var writer = new StringWriter();
            serializer.Serialize(writer, new SubmissionStateData { FormType = OutgoingFormType.Fps, Status = SubmissionResult.Success });

            var read = (SubmissionStateData)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Contains("FormType=\"FPS\"", writer.ToString());
            Assert.Equal(OutgoingFormType.FPS, read.FormType);
            Assert.Equal(SubmissionResult.OK, read.Status);
        }
    }
}
