// Stand-in for the Foresight framework that the sources were written against: the fault-filter
// attribute the client methods carry.
using System;

namespace Foresight.ServiceModel
{
    /// <summary>
    /// How severe a fault raised by the marked call is.
    /// </summary>
    public enum FaultCheckSeverity
    {
        ErrorFatal
    }

    /// <summary>
    /// Marks a service call with the severity of the faults it raises.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class FIFaultFilterAttribute : Attribute
    {
        public FIFaultFilterAttribute(FaultCheckSeverity severity)
        {
            Severity = severity;
        }

        public FaultCheckSeverity Severity { get; private set; }
    }
}
