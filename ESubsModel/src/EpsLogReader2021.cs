/*
 * Reads EPS logs like the 2016 reader, but its summaries also carry two more year-to-date amounts.
 * The default constructor supplies a scrambled XML handler and the 2021 in-year file loader.
 */
namespace ESubs.Model
{
    public class EpsLogReader2021 : EPSLogReader_2016
    {
        public EpsLogReader2021() : this(new XmlFileHandlerScrambled(), new EpsInYearFileLoader2021())
        {}

        public EpsLogReader2021(IXmlFileHandler fileHandler, ISubmissionFileLoader epsFileLoader) : base(fileHandler, epsFileLoader)
        {
        }

        protected override EPSSummary CreateSummary(int taxMonth, Interfaces.EPSRecoverableAmountsYTDLogDetails ytds)
        {
            // The base fills the shared fields first, and the two amounts below are then added on
            // top. double.Parse throws if either string is null or not numeric.
            EPSSummary result = base.CreateSummary(taxMonth, ytds);

            // Specifically created for EPS 2021-2022: all YTDs available
            result.SPBPRecovered = double.Parse(ytds.SPBPRecovered);
            result.NICCompensationOnSPBP = double.Parse(ytds.NicCompensationSPBP);

            return result;
        }

    }
}
