/*
 * Plain data holders for the grid: a Layer groups a list of LayerData rows, and each row keeps its
 * cells in a string-keyed dictionary instead of properties, so the columns are set by the keys.
 */
using System.Collections.Generic;

namespace BindingToDictionary
{
    public class Layer
    {
        public int LayerId { get; set; }
        public string Description { get; set; }
        public List<LayerData> Data { get; set; }

        public Layer()
        {
        }

        public Layer(int layerId, string description, List<LayerData> data)
        {
            this.LayerId = layerId;
            this.Description = description;
            this.Data = data;
        }
    }

    public class LayerData
    {
        public bool IsSelected { get; set; }
        /// <summary>
        /// The page reads column headers from the first row's keys, so rows are expected to share
        /// one key set.
        /// </summary>
        public Dictionary<string, object> Attributes { get; set; }

        public LayerData()
        {
        }

        public LayerData(bool isSelected, Dictionary<string, object> attributes)
        {
            this.IsSelected = isSelected;
            this.Attributes = attributes;
        }
    }
}
