// Stand-in for the permissions client's role (Sage.MMS.SAA.Client.Role).
namespace Sage.MMS.SAA.Client
{
    public class Role
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
