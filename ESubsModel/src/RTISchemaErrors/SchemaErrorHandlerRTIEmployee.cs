
/*
 * Base for RTI employee handlers, passing EmployeeDetails to the SchemaErrorHandlerEmployee
 * constructor.
 */
namespace ESubs.Model.RTISchemaErrors
{
    public abstract class SchemaErrorHandlerRTIEmployee : SchemaErrorHandlerEmployee
    {
        protected SchemaErrorHandlerRTIEmployee() : base("EmployeeDetails") { }
    }
}
