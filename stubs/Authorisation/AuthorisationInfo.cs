// Stand-in for the sign-in library's authorisation request (Sage.Authorisation).
namespace Sage.Authorisation
{
    public interface IAuthorisationInfo
    {
        string Scope { get; set; }
        string TemplateName { get; set; }
        string CaptchaTheme { get; set; }
        string ResponseType { get; set; }
        string State { get; set; }
        string DeviceName { get; set; }
    }

    public class AuthorisationInfo : IAuthorisationInfo
    {
        public string Scope { get; set; }
        public string TemplateName { get; set; }
        public string CaptchaTheme { get; set; }
        public string ResponseType { get; set; }
        public string State { get; set; }
        public string DeviceName { get; set; }
    }
}
