/*
 * A D2Chart that adds no data of its own. Its XML hooks defer to the base and then append only a
 * VER element holding 0, so its stored form is the base's plus that marker.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System;
using System.Xml.Linq;

using Newtonsoft.Json;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
	[JsonObject]
	public class Bar2D : D2Chart
	{
		private const byte VER = 0;
		#region Other Methods

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach (var element in node.Elements())
			{
				var name = element.Name.ToString();
			}
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			#region Create Version Element
			WriteString(node, "VER", VER.ToString());
			#endregion
		}
		#endregion
	}
}
