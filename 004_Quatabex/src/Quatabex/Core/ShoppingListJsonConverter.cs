/*
 * Serializes a ShoppingList as one flat JSON object. Its property names are item string ids and
 * its values are wanted quantities. Reading rebuilds the list from such an object through
 * ItemDatabase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quatabex.Utility;
using System;
using System.Collections.Generic;

namespace Quatabex.Core
{
    public class ShoppingListJsonConverter : JsonConverter<ShoppingList>
    {
        public override void WriteJson(JsonWriter writer, ShoppingList value, JsonSerializer serializer)
        {
            writer.WriteStartObject();

            List<Item> shoppingListItems = value.GetWantedItems();

            for (int i = 0; i < shoppingListItems.Count; i++)
            {
                // Example: wanting 2 of one item and 5 of another writes {"<first id>": 2,
                // "<second id>": 5}.
                JProperty itemId = new(shoppingListItems[i].StringId, value.GetWantedQuantity(shoppingListItems[i]));
                itemId.WriteTo(writer);
            }

            writer.WriteEndObject();
        }

        public override ShoppingList ReadJson(JsonReader reader, Type objectType, ShoppingList existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            else
            {
                ShoppingList shoppingList = new();

                JObject itemIn = JObject.Load(reader);
                var properties = itemIn.Properties();

                // Each property becomes one AddWantedItem call; a JSON null yields a null list
                // rather than an empty one.
                foreach (JProperty property in properties)
                {
                    shoppingList.AddWantedItem(ItemDatabase.Instance.GetItem(property.Name), property.Value.Value<int>());
                }

                return shoppingList;
            }
        }

        public override bool CanWrite => true;

        public override bool CanRead => true;
    }
}
