/*
 * Carries one cell of a transformation row: identifier strings, an OrderIndex, the original field
 * name, a column name and the value itself as a string. Serialization writes the base data, a VER
 * element and each property. Deserialization reads the base data and assigns each property from
 * the child element of the same name. Properties with no matching element keep their prior values.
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
	public class TransformationRowValue : DataTransferObject2
	{
		private const byte VER = 0;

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
		#region Integer Value OrderIndex
		[FIDatatableColumnMapping("OrderIndex")]
		[JsonProperty]
		public int OrderIndex { get; set; }
		#endregion
		#region String Value OriginalFieldName
		[FIDatatableColumnMapping("OriginalFieldName")]
		[JsonProperty]
		public string OriginalFieldName { get; set; }
		#endregion
		#region String Value ColumnName
		[FIDatatableColumnMapping("ColumnName")]
		[JsonProperty]
		public string ColumnName { get; set; }
		#endregion
		#region String Value RowValue
		/// <summary>
		/// RowValue is kept as text whatever the column's type, and this class does no conversion
		/// on it.
		/// </summary>
		[FIDatatableColumnMapping("RowValue")]
		[JsonProperty]
		public string RowValue { get; set; }
		#endregion
		#endregion
		#region Other Methods

		/// <summary>
		/// A new instance has null strings and OrderIndex 0, so any element missing from the XML
		/// leaves those defaults. Unknown names are skipped.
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
					#region Integer Value OrderIndex
					else if (IsEqual(name, "OrderIndex"))
					{
						// Empty or non-numeric text makes Convert.ToInt32 throw and ends the load
						// at this element. Text such as 3 sets OrderIndex to 3.
						this.OrderIndex = Convert.ToInt32(element.Value);
					}
					#endregion
					#region String Value OriginalFieldName
					else if (IsEqual(name, "OriginalFieldName"))
					{
						this.OriginalFieldName = element.Value;
					}
					#endregion
					#region String Value ColumnName
					else if (IsEqual(name, "ColumnName"))
					{
						this.ColumnName = element.Value;
					}
					#endregion
					#region String Value RowValue
					else if (IsEqual(name, "RowValue"))
					{
						this.RowValue = element.Value;
					}
					#endregion

				#endregion
			}
		}

		/// <summary>
		/// Elements are written in property order, but the reader matches by name, so reordering
		/// these writes does not affect loading.
		/// </summary>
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
			#region Integer Value OrderIndex
			WriteInteger(node, "OrderIndex",OrderIndex);
			#endregion
			#region String Value OriginalFieldName
			WriteString(node, "OriginalFieldName",OriginalFieldName);
			#endregion
			#region String Value ColumnName
			WriteString(node, "ColumnName",ColumnName);
			#endregion
			#region String Value RowValue
			WriteString(node, "RowValue",RowValue);
			#endregion
			#endregion
		}
		#endregion
	}
}
