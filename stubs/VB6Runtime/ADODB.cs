// Stands in for ADO (ADODB): the open database connection that the popup control reads its
// lookup records from. The tree only hands it on, so it has no member.
namespace ADODB
{
    public interface Connection
    {
    }
}
