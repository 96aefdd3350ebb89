/*
 * Names a budget and holds an array of BudgetInfo entries. It overrides no XML hooks, so XML
 * handling is left to the base class.
 */
using System;
using Serializable = System.SerializableAttribute;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public class BudgetGroupSummary : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string BudgetName { get; set; }

        [JsonProperty]
        public BudgetInfo[] Budgets { get; set; }
    }
}
