/*
 * Extends CustomizedChart with a list of SubscribeMessage objects and an integer
 * DisplayCreateTime, and carries both through XML along with the base chart's data. OnXmlSerialize
 * lets the base write first, then appends a VER element, the message list (each message stored as
 * its own XML text) and the integer. OnXmlDeserialize lets the base read first, then scans the
 * node's child elements for these two names and rebuilds each message through FillFromXml.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using Newtonsoft.Json;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
	[JsonObject]
	public class Alert : CustomizedChart
	{
		private const byte VER = 0;

		#region properties

		#region ObjectList Value SubscribeMessages

		[JsonProperty]
		public List<SubscribeMessage> SubscribeMessages {get;set;}

		#endregion
		
		#region Direct Properties

		#region Integer Value DisplayCreateTime
		[JsonProperty]
		[ChartProperty("DisplayCreateTime", ChartPropertyDataType.IntValue)]
		public int DisplayCreateTime { get; set; } = 1;
		#endregion
		#endregion
		#endregion
		#region Other Methods

		/// <summary>
		/// Elements with other names fall through both branches and are skipped. A name seen twice
		/// overwrites the earlier value. If no DisplayCreateTime element is present, the property
		/// keeps its initial 1.
		/// </summary>
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach (var element in node.Elements())
			{
				var name = element.Name.ToString();
				#region Set Member Value

					#region ObjectList Value SubscribeMessages
					if (IsEqual(name, "SubscribeMessages"))
					{
						List<SubscribeMessage> list = new List<SubscribeMessage>();
						foreach (var objElement in element.Elements())
						{
							var value = objElement.Value;
							SubscribeMessage obj = new SubscribeMessage();
							// Each child holds a whole serialized message as text, so its Value is
							// parsed as a fresh XML document. Empty or malformed text makes
							// XElement.Parse throw and stops the load.
							obj.FillFromXml(XElement.Parse(value));
							list.Add(obj);
						}
						this.SubscribeMessages = list;
					}
					#endregion

					#region Integer Value DisplayCreateTime
					else if (IsEqual(name, "DisplayCreateTime"))
					{
						this.DisplayCreateTime = Convert.ToInt32(element.Value);
					}
					#endregion

				#endregion
			}
		}

		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			#region Create Version Element
			WriteString(node, "VER", VER.ToString());
			#endregion

			#region Direct Properties
			#region ObjectList Value SubscribeMessages
			// A null list writes no element, so a load leaves the property as it was. An empty
			// list writes an empty element that loads back as an empty list.
			if(this.SubscribeMessages != null)
			{
				XElement columnsNode = new XElement("SubscribeMessages");
				node.Add(columnsNode);
				foreach (var item in this.SubscribeMessages)
				{
					WriteString(columnsNode, "SubscribeMessage", item.ToXml().ToString());
				}
			}
			#endregion

			#region Integer Value DisplayCreateTime
			WriteInteger(node, "DisplayCreateTime",DisplayCreateTime);
			#endregion
			#endregion
		}
		#endregion
	}
}
