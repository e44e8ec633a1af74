/*
 * Sign-in, contact and optional agent details for a submission. Sender is a bare int, and nothing
 * here requires the agent fields to be filled when AgentSubmission is true.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class SubmissionCredentials
    {
        public String UserID {get;	set;}
        public String Password { get; set; }
        public String Telephone {get;	set;}
        public String Email {get;	set;}
        public String Title {get;	set;}
        public String Forenames {get;	set;}
        public String Surname {get;	set;}
        public int Sender { get; set; }
        public Boolean AgentSubmission { get; set; }
        public String AgentName { get; set; }
        public Address AgentAddress  { get; set; }
        public String AgentContactForename { get; set; }
        public String AgentContactSurname { get; set; }
    }
}
