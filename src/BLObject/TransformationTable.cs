/*
 * Describes a transformation table: identifier strings, the names of its order-index and primary
 * columns, a selected data table identifier, and two nested lists of TransformationColumn and
 * TransformationRowValue objects. Serialization writes the base data, a VER element and the scalar
 * strings, then each list. Every nested object is turned into its own XML and stored as the text
 * of a child element. Deserialization reverses this by parsing each child's text into a new nested
 * object through FillFromXml, so the nested classes' own hooks decide their content.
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
	public class TransformationTable : DataTransferObject2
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
		#region String Value OrderIndexColumnName
		[FIDatatableColumnMapping("OrderIndexColumnName")]
		[JsonProperty]
		public string OrderIndexColumnName { get; set; }
		#endregion
		#region String Value PrimaryColumnName
		[FIDatatableColumnMapping("PrimaryColumnName")]
		[JsonProperty]
		public string PrimaryColumnName { get; set; }
		#endregion
		#region String Value SelectedDataTableIID
		[FIDatatableColumnMapping("SelectedDataTableIID")]
		[JsonProperty]
		public string SelectedDataTableIID { get; set; }
		#endregion

		#region ObjectList Value TransformationColumns

		[JsonProperty]
		public List<TransformationColumn> TransformationColumns {get;set;}

		#endregion
		#region ObjectList Value TransformationRows

		[JsonProperty]
		public List<TransformationRowValue> TransformationRows {get;set;}

		#endregion
		#endregion
		#region Other Methods

		/// <summary>
		/// Properties are matched by element name and the rest are skipped. A list element replaces
		/// any existing list with a freshly built one rather than appending to it.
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
					#region String Value OrderIndexColumnName
					else if (IsEqual(name, "OrderIndexColumnName"))
					{
						this.OrderIndexColumnName = element.Value;
					}
					#endregion
					#region String Value PrimaryColumnName
					else if (IsEqual(name, "PrimaryColumnName"))
					{
						this.PrimaryColumnName = element.Value;
					}
					#endregion
					#region String Value SelectedDataTableIID
					else if (IsEqual(name, "SelectedDataTableIID"))
					{
						this.SelectedDataTableIID = element.Value;
					}
					#endregion
					#region ObjectList Value TransformationColumns
					else if (IsEqual(name, "TransformationColumns"))
					{
						List<TransformationColumn> list = new List<TransformationColumn>();
						// Each child's text is a complete serialized column. XElement.Parse throws
						// on empty or malformed text, which aborts loading the whole table. Child
						// names are not checked.
						foreach (var objElement in element.Elements())
						{
							var value = objElement.Value;
							TransformationColumn obj = new TransformationColumn();
							obj.FillFromXml(XElement.Parse(value));
							list.Add(obj);
						}
						this.TransformationColumns = list;
					}
					#endregion
					#region ObjectList Value TransformationRows
					else if (IsEqual(name, "TransformationRows"))
					{
						List<TransformationRowValue> list = new List<TransformationRowValue>();
						// Rows take the same path. Children are read in document order, so three
						// children give three TransformationRowValue items in the order they were
						// written.
						foreach (var objElement in element.Elements())
						{
							var value = objElement.Value;
							TransformationRowValue obj = new TransformationRowValue();
							obj.FillFromXml(XElement.Parse(value));
							list.Add(obj);
						}
						this.TransformationRows = list;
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
			#region String Value OrderIndexColumnName
			WriteString(node, "OrderIndexColumnName",OrderIndexColumnName);
			#endregion
			#region String Value PrimaryColumnName
			WriteString(node, "PrimaryColumnName",PrimaryColumnName);
			#endregion
			#region String Value SelectedDataTableIID
			WriteString(node, "SelectedDataTableIID",SelectedDataTableIID);
			#endregion
			#region ObjectList Value TransformationColumns
			// A null list writes nothing, so on a new object the list stays null after loading. An
			// empty list writes an empty element and loads back as an empty list.
			if(this.TransformationColumns != null)
			{
				XElement columnsNode = new XElement("TransformationColumns");
				node.Add(columnsNode);
				foreach (var item in this.TransformationColumns)
				{
					// ToXml produces the column's full XML and ToString turns it into text, so the
					// column nests as a string rather than as child elements. The reader parses
					// that text back.
					WriteString(columnsNode, "TransformationColumn", item.ToXml().ToString());
				}
			}
			#endregion
			#region ObjectList Value TransformationRows
			if(this.TransformationRows != null)
			{
				XElement columnsNode = new XElement("TransformationRows");
				node.Add(columnsNode);
				foreach (var item in this.TransformationRows)
				{
					WriteString(columnsNode, "TransformationRowValue", item.ToXml().ToString());
				}
			}
			#endregion
			#endregion
		}
		#endregion
	}
}
