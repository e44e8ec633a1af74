namespace ESubs.Model.NVRSchemaErrors
{
    /// <summary>
    /// In NVR the maximum number of Employees was specified in the schema, this isn't currently an error as it's controlled by the system but may be in future
    /// </summary>
    public class ErrorNVREmployeeCount : SchemaErrorHandler
    {
        /// <summary>
        /// Always true, so errors this handler matches on the NINOverificationRequest node are
        /// flagged to be ignored.
        /// </summary>
        protected override bool Ignore
        {
            get { return true; }
        }

        protected override bool HandlesInvalidNode()
        {
            return InvalidNode.LocalName == "NINOverificationRequest";
        }
    }
}
