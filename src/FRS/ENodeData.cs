/*
 * Holds one node's ID, parent ID, description and linked-ID flag.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public class ENodeData
    {
        public string Description;
        public string ID;
        public bool IsLinkedID;
        public string PID;
    }
}
