/*
 * Writes an ItemStack as a small JSON object holding the item's string id, the quantity and
 * optional metadata. Reading resolves the id back through ItemDatabase. Only the metadata is
 * written with type names, so its concrete subclass can be rebuilt.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quatabex.Utility;
using System;
using UnityEngine;

namespace Quatabex.Core
{
    // If JSON lib needs to parse object types besides int, float....
    // make JSON converters
    public class ItemStackJsonConverter : JsonConverter<ItemStack>
    {
        /// <summary>
        /// Example: a stack of 3 with no metadata becomes {"Item": &lt;string id&gt;, "Quantity":
        /// 3, "ItemMeta": null}.
        /// </summary>
        public override void WriteJson(JsonWriter writer, ItemStack value, JsonSerializer serializer)
        {
            // JsonConverter.WriteJson system doesn't care about TypeNameHandling
            var typeNameHandling = serializer.TypeNameHandling;
            // TypeNameHandling is set to All only while the metadata token is built and is then
            // put back, so the rest of the document keeps the caller's setting.
            serializer.TypeNameHandling = TypeNameHandling.All;
            JToken itemMetaToken = value.HasMeta? JToken.FromObject(value.ItemMeta, serializer): null;
            serializer.TypeNameHandling = typeNameHandling;

            JObject item = new()
            {
                { "Item", value.Item.StringId },
                { "Quantity", value.Quantity },
                { "ItemMeta", itemMetaToken }
            };
            item.WriteTo(writer);
        }

        public override ItemStack ReadJson(JsonReader reader, Type objectType, ItemStack existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            JObject obj = JObject.Load(reader);

            ItemStack itemStack = null;

            // A missing Item key gives an empty id, and a missing Quantity gives 0.
            string itemId = (obj["Item"] ?? "").Value<string>();

            // An id unknown to ItemDatabase logs a warning and yields a null stack instead of
            // throwing.
            if (ItemDatabase.Instance.ItemExists(itemId))
            {
                itemStack = new ItemStack
                (
                    ItemDatabase.Instance.GetItem(itemId),
                    (obj["Quantity"] ?? 0).Value<int>()
                )
                { ItemMeta = obj["ItemMeta"]?.ToObject<ItemMeta>(serializer) };
            }
            else
            {
                Debug.LogWarning("[ItemStackJsonConverter]: Could not find item with string id: " + itemId);
            }

            return itemStack;
        }

        public override bool CanWrite => true;

        public override bool CanRead => true;
    }

}
