/*
 * Maps invalid children of a Car element to readable display names. The abstract base matches only
 * when the node's local name equals the subclass's NodeName and its immediate parent's local name
 * is Car, so both must hold. Each subclass supplies just the element name and its label. Because
 * the parent is checked, a CashEquiv node under Car is claimed here, while one under FreeFuel goes
 * to the free fuel handlers.
 */
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model.FPSSchemaErrors
{
    public abstract class ErrorHandlerCar : SchemaErrorHandlerRTIEmployee
    {
        /// <summary>
        /// Local name that each subclass claims; it must match the schema spelling exactly, for
        /// example AvailFrom rather than AvailableFrom.
        /// </summary>
        protected abstract string NodeName { get; }

        /// <summary>
        /// Both comparisons are exact and case-sensitive, and the parent is only read when the name
        /// already matches, because &amp;&amp; short-circuits.
        /// </summary>
        protected override bool HandlesInvalidNode()
        {
            return this.InvalidNode.LocalName == NodeName &&
                this.InvalidNode.ParentNode.LocalName == "Car";
        }
    }

    public class ErrorHandlerCarMake : ErrorHandlerCar
    {
        protected override string NodeName { get { return "Make"; } }
        protected override string DisplayName
        {
            get
            {
                return "car make";
            }
        }
    }

    public class ErrorHandlerCarCO2 : ErrorHandlerCar
    {
        protected override string NodeName { get { return "CO2"; } }
        protected override string DisplayName
        {
            get
            {
                return "car CO2 emissions value";
            }
        }
    }

    public class ErrorHandlerCarId : ErrorHandlerCar
    {
        protected override string NodeName { get { return "ID"; } }
        protected override string DisplayName
        {
            get
            {
                return "car ID";
            }
        }
    }

    public class ErrorHandlerCarPrice : ErrorHandlerCar
    {
        protected override string NodeName { get { return "Price"; } }
        protected override string DisplayName
        {
            get
            {
                return "car price";
            }
        }
    }

    public class ErrorHandlerCarAvailableFromDate : ErrorHandlerCar
    {
        protected override string NodeName { get { return "AvailFrom"; } }
        protected override string DisplayName
        {
            get
            {
                return "car available from date";
            }
        }
    }

    public class ErrorHandlerCarAvailableToDate : ErrorHandlerCar
    {
        protected override string NodeName { get { return "AvailTo"; } }
        protected override string DisplayName
        {
            get
            {
                return "car available to date";
            }
        }
    }

    public class ErrorHandlerCarCashEquivalentValue : ErrorHandlerCar
    {
        /// <summary>
        /// CashEquiv also exists under FreeFuel; the parent check above keeps these two handlers
        /// apart.
        /// </summary>
        protected override string NodeName { get { return "CashEquiv"; } }
        protected override string DisplayName
        {
            get
            {
                return "car cash equivalent value";
            }
        }
    }

    public class ErrorHandlerCarFirstRegd : ErrorHandlerCar
    {
        protected override string NodeName { get { return "FirstRegd"; } }
        protected override string DisplayName
        {
            get
            {
                return "car date first registered";
            }
        }
    }

    public class ErrorHandlerCarZeroEmissionsMileage : ErrorHandlerCar
    {
        protected override string NodeName { get { return "ZeroEmissionsMileage"; } }
        protected override string DisplayName
        {
            get
            {
                return "car zero emissions mileage";
            }
        }
    }
}
