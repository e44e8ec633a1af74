/*
 * Base for P14 handlers, fixing "P14" as the expected ancestor element name.
 */
namespace ESubs.Model.P35P14Errors
{
    public abstract class SchemaErrorHandlerP14 : SchemaErrorHandlerEmployee
    {
        public SchemaErrorHandlerP14()
			: base("P14")
		{ }
    }
}
