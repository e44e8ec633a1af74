// The payroll host's part, run here: submits one form of the sample data file to the gateway of the settings and
// prints the result, or the vendor's refusal. Arguments: the form type (e.g. FPS), the date the form pertains to
// (yyyy-MM-dd), and optionally the settings file and the data file (settings.xml, HostData.xml beside the program).
// Given a mode first (see HostModule), it starts the module's windows as the host does, with the files beside the
// program.
using System;
using System.IO;
using System.Linq;
using ESubs.Model.Interfaces;

namespace ESubsHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var form = Enum.TryParse(args[0], out OutgoingFormType formType);
            var settings = HostSettings.Load(form && args.Length > 2 ? args[2] : Path.Combine(folder, "settings.xml"));
            var data = new HostData(settings.LoadData(form && args.Length > 3 ? args[3] : Path.Combine(folder, "HostData.xml")));
            if (!form)
            {
                Console.WriteLine(new HostModule(settings, data).Launch(args[0], args.Skip(1).ToArray()));
                return 0;
            }
            var submission = new HostSubmission(settings, data, formType, DateTime.Parse(args[1]));
            var answer = submission.Run();
            var result = submission.Data;

            foreach (var error in result.ValidationResults.Errors)
            {
                Console.WriteLine("Validation: " + error.Description);
            }
            if (!answer.MaySubmit)
            {
                Console.WriteLine(result.FormType + ": not submitted: " + answer.Information);
                return 1;
            }
            Console.WriteLine(result.FormType + ": " + result.SubmissionResult + " " + result.CorrelationID + " IRmark " + result.IRMark);
            foreach (var error in result.SubmissionErrors ?? Enumerable.Empty<SubmissionError>())
            {
                Console.WriteLine(error.Number + " " + error.Location + " " + error.Description);
            }
            return result.SubmissionResult == SubmissionResult.OK ? 0 : 1;
        }
    }
}
