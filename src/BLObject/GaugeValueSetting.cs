/*
 * Holds one gauge setting: a string list of colors, an integer ColorsSegment, a ColorsString, two
 * enum fields, a measuring unit and several identifier strings. OnXmlSerialize writes the base
 * data, a VER element, then every property as a child element, with enums written as integers.
 * OnXmlDeserialize reads the base data, then maps child elements back by name. Both methods must
 * use the same element names for a value to survive a round trip.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Newtonsoft.Json;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
	[JsonObject]
	public class GaugeValueSetting : DataTransferObject2
	{
		private const byte VER = 0;

		#region properties

		#region StringList Value Colors

		[JsonProperty]
		public List<string> Colors {get;set;}

		#endregion
		#region Segment Value ColorsSegment
		/// <summary>
		/// ColorsSegment and ColorsString carry no JsonProperty attribute, yet JsonObject in its
		/// default opt-out mode still makes Json.NET include them like every other public property.
		/// </summary>
		[FIDatatableColumnMapping("ColorsSegment")]
		public int ColorsSegment { get; set; }
		#endregion
		#region String Value ColorsString
		[FIDatatableColumnMapping("ColorsString")]
		public string ColorsString { get; set; }
		#endregion
		#region Enum Value ComputeType
		[FIDatatableColumnMapping("ComputeType")]
		[JsonProperty]
		public GaugeScaleComputeType ComputeType { get; set; }
		#endregion
		#region String Value MeasuringUnit
		[FIDatatableColumnMapping("MeasuringUnit")]
		[JsonProperty]
		public string MeasuringUnit { get; set; }
		#endregion
		#region String Value YIID
		[FIDatatableColumnMapping("YIID")]
		[JsonProperty]
		public string YIID { get; set; }
		#endregion
		#region String Value ChartIID
		[FIDatatableColumnMapping("ChartIID")]
		[JsonProperty]
		public string ChartIID { get; set; }
		#endregion
		#region String Value IID
		[FIDatatableColumnMapping("IID")]
		[JsonProperty]
		public string IID { get; set; }
		#endregion
		#region Enum Value GuageValueType
		[FIDatatableColumnMapping("GuageValueType")]
		[JsonProperty]
		public GuageScaleValueType GuageValueType { get; set; }
		#endregion
		#endregion
		#region Other Methods

		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach (var element in node.Elements())
			{
				var name = element.Name.ToString();
				#region Set Member Value

					#region StringList Value Colors
					if (IsEqual(name, "Colors"))
					{
						List<string> list = new List<string>();
						// Child names are not checked, so any child counts as one color. Its text
						// is taken as is, and an empty child adds an empty string.
						foreach (var uiElement in element.Elements())
						{
							var value = uiElement.Value;
							list.Add(value);
						}
						this.Colors = list;
					}
					#endregion
					#region Segment Value ColorsSegment
					else if (IsEqual(name, "ColorsSegment"))
					{
						// Convert.ToInt32 throws FormatException on empty or non-numeric text and
						// OverflowException beyond the Int32 range, which stops the rest of the
						// load.
						this.ColorsSegment = Convert.ToInt32(element.Value);
					}
					#endregion
					#region String Value ColorsString
					else if (IsEqual(name, "ColorsString"))
					{
						this.ColorsString = element.Value;
					}
					#endregion
					#region Enum Value ComputeType
					else if (IsEqual(name, "ComputeType"))
					{
						int iComputeType = Convert.ToInt32(element.Value);
						// The cast does not validate, so a number with no matching
						// GaugeScaleComputeType member is stored as that raw value rather than
						// rejected.
						this.ComputeType = (GaugeScaleComputeType)iComputeType;
					}
					#endregion
					#region String Value MeasuringUnit
					else if (IsEqual(name, "MeasuringUnit"))
					{
						this.MeasuringUnit = element.Value;
					}
					#endregion
					#region String Value YIID
					else if (IsEqual(name, "YIID"))
					{
						this.YIID = element.Value;
					}
					#endregion
					#region String Value ChartIID
					else if (IsEqual(name, "ChartIID"))
					{
						this.ChartIID = element.Value;
					}
					#endregion
					#region String Value IID
					else if (IsEqual(name, "IID"))
					{
						this.IID = element.Value;
					}
					#endregion
					#region Enum Value GuageValueType
					else if (IsEqual(name, "GuageValueType"))
					{
						int iGuageValueType = Convert.ToInt32(element.Value);
						this.GuageValueType = (GuageScaleValueType)iGuageValueType;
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
			#region StringList Value Colors
			// A null list writes no Colors element, so loading leaves Colors as it was. An empty
			// list writes an empty element that loads back as an empty list, so the two cases stay
			// distinct.
			if(this.Colors != null)
			{
				XElement columnsNode = new XElement("Colors");
				node.Add(columnsNode);
				foreach (var item in this.Colors)
				{
					// Items are written under the name String, but the reader accepts any child
					// name.
					WriteString(columnsNode, "String", item);
				}
			}
			#endregion
			#region Segment Value ColorsSegment
			WriteInteger(node, "ColorsSegment",ColorsSegment);
			#endregion
			#region String Value ColorsString
			WriteString(node, "ColorsString",ColorsString);
			#endregion
			#region Enum Value ComputeType
			// Enums are written as their integer values, matching the Convert.ToInt32 and cast on
			// the read side. Renumbering enum members therefore changes what stored data means.
			WriteInteger(node, "ComputeType",(int)ComputeType);
			#endregion
			#region String Value MeasuringUnit
			WriteString(node, "MeasuringUnit",MeasuringUnit);
			#endregion
			#region String Value YIID
			WriteString(node, "YIID",YIID);
			#endregion
			#region String Value ChartIID
			WriteString(node, "ChartIID",ChartIID);
			#endregion
			#region String Value IID
			WriteString(node, "IID",IID);
			#endregion
			#region Enum Value GuageValueType
			WriteInteger(node, "GuageValueType",(int)GuageValueType);
			#endregion
			#endregion
		}
		#endregion
	}
}
