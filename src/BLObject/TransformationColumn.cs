/*
 * Describes one column of a transformation: identifier strings, a column name, a DBDataType and an
 * OrderIndex. The constructor sets DataType to String. OnXmlDeserialize then overwrites only the
 * properties whose element names it finds. OnXmlSerialize writes the base data, a VER element and
 * each property in turn.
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
	public class TransformationColumn : DataTransferObject2
	{
		private const byte VER = 0;

		#region contructor
		/// <summary>
		/// This default matters because deserialization leaves DataType untouched when no DataType
		/// element is present. Such a column then loads as String rather than default(DBDataType).
		/// </summary>
		public TransformationColumn()
		{
			DataType = DBDataType.String;
		}
		#endregion

		#region properties
		#region String Value IID
		[FIDatatableColumnMapping("IID")]
		[JsonProperty]
		public string IID { get; set; }
		#endregion
		#region String Value ContactIID
		[FIDatatableColumnMapping("ContactIID")]
		[JsonProperty]
		public string ContactIID { get; set; }
		#endregion
		#region String Value DTIID
		[FIDatatableColumnMapping("DTIID")]
		[JsonProperty]
		public string DTIID { get; set; }
		#endregion
		#region String Value ColumnName
		[FIDatatableColumnMapping("ColumnName")]
		[JsonProperty]
		public string ColumnName { get; set; }
		#endregion
		#region Enum Value DataType
		[FIDatatableColumnMapping("DataType")]
		[JsonProperty]
		public DBDataType DataType { get; set; }
		#endregion
		#region Integer Value OrderIndex
		[FIDatatableColumnMapping("OrderIndex")]
		[JsonProperty]
		public int OrderIndex { get; set; }
		#endregion
		#endregion
		#region Other Methods

		/// <summary>
		/// Names not listed here are ignored, and a repeated name keeps the last value read.
		/// </summary>
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);

			foreach (var element in node.Elements())
			{
				var name = element.Name.ToString();
				#region Set Member Value

					#region String Value IID
					if (IsEqual(name, "IID"))
					{
						this.IID = element.Value;
					}
					#endregion
					#region String Value ContactIID
					else if (IsEqual(name, "ContactIID"))
					{
						this.ContactIID = element.Value;
					}
					#endregion
					#region String Value DTIID
					else if (IsEqual(name, "DTIID"))
					{
						this.DTIID = element.Value;
					}
					#endregion
					#region String Value ColumnName
					else if (IsEqual(name, "ColumnName"))
					{
						this.ColumnName = element.Value;
					}
					#endregion
					#region Enum Value DataType
					else if (IsEqual(name, "DataType"))
					{
						// Convert.ToInt32 throws on empty or non-numeric text. The cast accepts
						// any integer, even one that names no DBDataType member.
						int iDataType = Convert.ToInt32(element.Value);
						this.DataType = (DBDataType)iDataType;
					}
					#endregion
					#region Integer Value OrderIndex
					else if (IsEqual(name, "OrderIndex"))
					{
						this.OrderIndex = Convert.ToInt32(element.Value);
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
			#region String Value IID
			WriteString(node, "IID",IID);
			#endregion
			#region String Value ContactIID
			WriteString(node, "ContactIID",ContactIID);
			#endregion
			#region String Value DTIID
			WriteString(node, "DTIID",DTIID);
			#endregion
			#region String Value ColumnName
			WriteString(node, "ColumnName",ColumnName);
			#endregion
			#region Enum Value DataType
			// DataType is stored as its integer, so saved data depends on the enum's numeric
			// assignments staying fixed.
			WriteInteger(node, "DataType",(int)DataType);
			#endregion
			#region Integer Value OrderIndex
			// OrderIndex is written even when it is 0, so a loaded column always has an explicit
			// position.
			WriteInteger(node, "OrderIndex",OrderIndex);
			#endregion
			#endregion
		}
		#endregion
	}
}
