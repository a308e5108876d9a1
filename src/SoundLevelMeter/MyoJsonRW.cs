using System;
using System.Collections.Generic;
using GALDEREX;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SoundLevelMeter
{
    /// <summary>
    /// One part of the meter's reply: its name and its JSON text.
    /// </summary>
    public class MyoData
    {
        public string Name;
        public string Json;

        public void SetBDS(string name, string json)
        {
            this.Name = name;
            this.Json = json;
        }
    }

    public class MyoDataSSI : MyoData
    {
    }

    public class MyoDataOct1 : MyoData
    {
    }

    public class MyoDataOct3 : MyoData
    {
    }

    /// <summary>
    /// Reads the meter's JSON reply: "SSI" holds the level records, "OCT1" the 1/1-octave and
    /// "OCT3" the 1/3-octave records.
    /// </summary>
    public static class MyoJsonRW
    {
        public static MyoDataSSI readJsonMySSI(string json)
        {
            return ReadPart<MyoDataSSI>(json, "SSI");
        }

        public static MyoDataOct1 readJsonMyOct1(string json)
        {
            return ReadPart<MyoDataOct1>(json, "OCT1");
        }

        public static MyoDataOct3 readJsonMyOct3(string json)
        {
            return ReadPart<MyoDataOct3>(json, "OCT3");
        }

        public static List<SLM428DataObject> parseJsonStringToSLM428DataObject(MyoData data)
        {
            return Parse<SLM428DataObject>(data);
        }

        public static List<Octave1DataObject> parseJsonStringToOctave1DataObject(MyoData data)
        {
            return Parse<Octave1DataObject>(data);
        }

        public static List<Octave3DataObject> parseJsonStringToOctave3DataObject(MyoData data)
        {
            return Parse<Octave3DataObject>(data);
        }

        /// <summary>
        /// Returns null when the reply holds no such part.
        /// </summary>
        private static T ReadPart<T>(string json, string name) where T : MyoData, new()
        {
            JToken part = JObject.Parse(json)[name];
            if (part == null)
                return null;

            T data = new T();
            data.SetBDS(name, part.ToString());
            return data;
        }

        private static List<T> Parse<T>(MyoData data)
        {
            if (string.IsNullOrWhiteSpace(data.Json))
                return new List<T>();
            return JsonConvert.DeserializeObject<List<T>>(data.Json);
        }
    }
}
