/*
 * Models permission choices as titled groups whose Nodes are items with selected and disabled
 * flags, each of which can nest further items in SubData.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public class PermissionItem
    {
        public string ID { get; set; }

        public string Description { get; set; }

        public bool Selected { get; set; }

        public bool Disabled { get; set; }

        public PermissionItem[] SubData { get; set; }
    }

    public class PermissionGroup
    {
        public string Title { get; set; }

        public PermissionItem[] Nodes { get; set; }
    }

}
