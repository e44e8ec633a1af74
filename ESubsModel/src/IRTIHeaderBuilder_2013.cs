/*
 * Contract building an RTI.IRenvelope from a submit date, employer data and credentials.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IRTIHeaderBuilder_2013
    {
        RTI.IRenvelope Build(DateTime submitDate, EmployerData employerData, SubmissionCredentials credentials);
    }
}
