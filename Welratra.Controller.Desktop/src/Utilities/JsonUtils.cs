using Newtonsoft.Json.Linq;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Contains utilities for converting between Json and SCLib types.
    /// </summary>
    public static class JsonUtils
    {
        /// <summary>
        /// Creates an SCLib property bag from a given Json object.
        /// </summary>
        /// <param name="jsonObject">Json object to create the property bag from.</param>
        /// <returns>The created SCLib bag, or null if the source object is null.</returns>
        public static SCIPropertyBag CreatePropertyBag(JObject jsonObject)
        {
            // Null input gives null output, so a nested null object becomes a null bag property.
            if (null == jsonObject)
                return null;

            var bag = sclib.createPropertyBag();

            // The mapping is Boolean→bool, Integer→int, Float→double, String→string, string-only
            // Array→string array, Object→nested bag (recursive). Null, Date and other token types
            // are logged, and their keys are left out of the bag.
            foreach (var entry in jsonObject)
            {
                var key = entry.Key;
                var value = entry.Value;

                // The (int) cast throws OverflowException for integers outside the Int32 range
                // instead of truncating them.
                if (value.Type == JTokenType.Boolean)
                    bag.setBoolProp(key, (bool)value);
                else if (value.Type == JTokenType.Integer)
                    bag.setIntProp(key, (int)value);
                else if (value.Type == JTokenType.Float)
                    bag.setDoubleProp(key, (double)value);
                else if (value.Type == JTokenType.String)
                    bag.setStrProp(key, (string)value);
                else if (value.Type == JTokenType.Array)
                {
                    var jsonArray = (JArray)value;
                    // An empty array counts as string-only and is stored as an empty string array.
                    // A mixed array, or one holding nulls, drops the key entirely.
                    if (IsStringOnlyArray(jsonArray))
                        bag.setStrArrayProp(key, CreateStringArray(jsonArray));
                    else
                        LogManager.Logger.LogError("Non-string array storage unsupported");
                }
                else if (value.Type == JTokenType.Object)
                    bag.setPropBagProp(key, CreatePropertyBag((JObject)value));
                else
                    LogManager.Logger.LogError(value.Type + " storage unsupported");
            }

            return bag;
        }

        /// <summary>
        /// Creates an SCLib string array from a given Json array.
        /// </summary>
        /// <param name="jsonArray">Json array to create the SCLib string array from.</param>
        /// <returns>The created SCLib array, or null if the source object is null.</returns>
        public static SCIStringArray CreateStringArray(JArray jsonArray)
        {
            if (null == jsonArray)
                return null;

            var stringArray = sclib.createSCStringArray();

            // This method does not check element types. CreatePropertyBag checks IsStringOnlyArray
            // before calling it.
            foreach (var value in jsonArray)
                stringArray.append((string)value);

            return stringArray;
        }

        /// <summary>
        /// Checks if a given Json array is a string-only array.
        /// </summary>
        /// <param name="jsonArray">Json array to check.</param>
        /// <returns>True if the given Json array is a string-only array, false otherwise.</returns>
        private static bool IsStringOnlyArray(JArray jsonArray)
        {
            // Null is treated like an empty array: trivially string-only.
            if (null == jsonArray)
                return true;

            foreach (var value in jsonArray)
            {
                if (value.Type != JTokenType.String)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Create a Json object from an SCLib property bag.
        /// </summary>
        /// <param name="propertyBag">SCLib bag to create the Json object from.</param>
        /// <returns>The created Json object, or null if the source object is null</returns>
        public static JObject CreateFromPropertyBag(SCIPropertyBag propertyBag)
        {
            // A null bag, or a bag whose getKeys returns null, gives null. A bag with zero keys
            // gives an empty object.
            var keys = (null != propertyBag ? propertyBag.getKeys() : null);
            if (null == keys)
                return null;

            var jsonObject = new JObject();
            for (uint i = 0; i < keys.size(); ++i)
            {
                var key = keys.getAt(i);
                var value = propertyBag.getProperty(key);

                switch (value.getPropType())
                {
                    // Properties of unknown type are dropped without logging, unlike SC_PROP_TYPE_OBJ
                    // below.
                    case SCPropertyType.SC_PROP_TYPE_INVALID:
                        continue;

                    case SCPropertyType.SC_PROP_TYPE_BOOL:
                        // JObject.Add throws if the same key is added twice.
                        jsonObject.Add(key, value.getBoolValue());
                        break;

                    case SCPropertyType.SC_PROP_TYPE_INT:
                        jsonObject.Add(key, value.getIntValue());
                        break;

                    case SCPropertyType.SC_PROP_TYPE_DOUBLE:
                        jsonObject.Add(key, value.getDoubleValue());
                        break;

                    case SCPropertyType.SC_PROP_TYPE_STR:
                        jsonObject.Add(key, value.getStrValue());
                        break;

                    case SCPropertyType.SC_PROP_TYPE_STR_ARRAY:
                        jsonObject.Add(key, CreateFromStringArray(value.getStrArrayValue()));
                        break;

                    case SCPropertyType.SC_PROP_TYPE_OBJ_ARRAY:
                        // CreatePropertyBag never writes general arrays. Arrays of bags read here
                        // come back as non-string JSON arrays, so a round trip drops those keys.
                        jsonObject.Add(key, CreateFromArray(value.getArrayValue()));
                        break;

                    case SCPropertyType.SC_PROP_TYPE_OBJ:
                        // No value is added, so the key is absent from the resulting object.
                        LogManager.Logger.LogError("SCIObj storage unsupported");
                        break;

                    case SCPropertyType.SC_PROP_TYPE_PBAG:
                        jsonObject.Add(key, CreateFromPropertyBag(value.getPropBagValue()));
                        break;
                }
            }

            return jsonObject;
        }

        /// <summary>
        /// Creates a Json array from an SCLib string array.
        /// </summary>
        /// <param name="array">SCLib string array to create a Json array from.</param>
        /// <returns>The created Json array, or null if the source object is null.</returns>
        public static JArray CreateFromStringArray(SCIStringArray array)
        {
            if (null == array)
                return null;

            var jsonArray = new JArray();
            for (uint i = 0; i < array.size(); ++i)
                jsonArray.Add(array.getAt(i));

            return jsonArray;
        }

        /// <summary>
        /// Creates a Json array from an SCLib SCIArray.
        /// </summary>
        /// <param name="array">SCLib SCIArray to create a Json array from.</param>
        /// <returns>The created Json array, or null if the source object is null.</returns>
        public static JArray CreateFromArray(SCIArray array)
        {
            if (null == array)
                return null;

            var jsonArray = new JArray();
            for (uint i = 0; i < array.size(); ++i)
            {
                // Elements are tested as bag, then array, then string array. Anything else is
                // logged and skipped, so the result can be shorter than the source.
                var scObj = array.getAt(i);

                var propertyBag = scObj as SCIPropertyBag;
                if (null != propertyBag)
                {
                    jsonArray.Add(CreateFromPropertyBag(propertyBag));
                    continue;
                }

                var scArray = scObj as SCIArray;
                if (null != scArray)
                {
                    jsonArray.Add(CreateFromArray(scArray));
                    continue;
                }

                var stringArray = scObj as SCIStringArray;
                if (null != stringArray)
                {
                    jsonArray.Add(CreateFromStringArray(stringArray));
                    continue;
                }

                LogManager.Logger.LogError("Unknown SCIObj in array- skipping");
            }

            return jsonArray;
        }
    }
}
