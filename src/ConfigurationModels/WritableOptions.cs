/*
 * Writes settings back to a JSON file under the content root, then reloads the configuration root
 * so the options monitor picks up the new values. Each update reads the whole file, changes one
 * part of the parsed tree, rewrites the file indented and reloads. Reads go through the monitor,
 * so Value reflects a write only after Reload. Update replaces the named section with a serialized
 * copy of a settings object after a callback edits it, while the two fixed methods set specific
 * paths under Sources.Primary.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Configuration;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace DorraFen.Core.ConfigurationModels
{
    public class WritableOptions<T> : IWritableOptions<T> where T : class, new()
    {
        private readonly IWebHostEnvironment _environment;
        private readonly IOptionsMonitor<T> _options;
        private readonly IConfigurationRoot _configuration;
        /// <summary>
        /// Key of the bound configuration section, used in Update as the top-level JSON property
        /// name.
        /// </summary>
        private readonly string _section;
        private readonly string _file;

        public WritableOptions(
            IWebHostEnvironment environment, 
            IOptionsMonitor<T> options, 
            IConfigurationRoot configuration, 
            string section, 
            string file)
        {
            _environment = environment;
            _options = options;
            _configuration = configuration;
            _section = section;
            _file = file;
        }

        /// <summary>
        /// Returns the monitor's current value rather than one fixed per scope, so it changes after
        /// a Reload.
        /// </summary>
        public T Value => _options.CurrentValue;
        public T Get(string name) => _options.Get(name);


        
        public int UpdateInitOSMLocal(int iLocalPublic)
        {
            var physicalPath = _environment.ContentRootFileProvider.GetFileInfo(_file).PhysicalPath;
            string jsonString = System.IO.File.ReadAllText(physicalPath);
            JsonSerializerSettings settings = new();
            settings.Converters.Add(new ExpandoObjectConverter());
            settings.Converters.Add(new StringEnumConverter());

            // With ExpandoObjectConverter, nested objects become ExpandoObjects too, so the
            // dynamic assignment below throws at runtime if Sources or Primary is missing from the
            // file.
            dynamic jsonObj = JsonConvert.DeserializeObject<ExpandoObject>(jsonString, settings);
            jsonObj.Sources.Primary.OsmLocation = "LOCAL";
            
            string output = JsonConvert.SerializeObject(jsonObj, Formatting.Indented, settings);
            System.IO.File.WriteAllText(physicalPath, output);
            
            Serilog.Log.Information("Writable Options - UpdateInitOSMLocal " + physicalPath);
            
            _configuration.Reload();
            // The result is 1 whenever the method returns; a failing read, parse or write surfaces
            // as an exception instead.
            return 1;
        }

        public int UpdateResetIWG(DorraFen.Core.ConfigurationModels.SourcesOptions.IWGDataItem[] IWG_Items)
        {
            var physicalPath = _environment.ContentRootFileProvider.GetFileInfo(_file).PhysicalPath;
            string jsonString = File.ReadAllText(physicalPath);
            
            JsonSerializerSettings settings = new();
            settings.Converters.Add(new ExpandoObjectConverter());
            settings.Converters.Add(new StringEnumConverter());

            dynamic jsonObj = JsonConvert.DeserializeObject<ExpandoObject>(jsonString, settings);
            
            // Replaces the whole IWG_Items value with the given array, and StringEnumConverter
            // writes any enum members as names.
            jsonObj.Sources.Primary.IWG_Items = IWG_Items;
             
            string output = JsonConvert.SerializeObject(jsonObj, Formatting.Indented, settings);
            File.WriteAllText(physicalPath, output);
            
            Serilog.Log.Information("Writable Options - UpdateResetIWG " + physicalPath);
            
            _configuration.Reload();
            return 1;
        }

        public void Update(Action<T> applyChanges)
        {
            var physicalPath = _environment.ContentRootFileProvider.GetFileInfo(_file).PhysicalPath;

            var jObject = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(physicalPath));

            T sectionObject;
            // If the section doesn't exist in json, create a new object

            if (!jObject.TryGetValue(_section, out JToken section))
            {
                // Starts from the current monitored value, so the written section carries what is
                // already loaded; a new T is used only when that value is null.
                sectionObject = Value ?? new T();
            }
            else
            {
                // Reads from the file text rather than from loaded configuration, so edits made to
                // the file since the last reload are kept.
                sectionObject = JsonConvert.DeserializeObject<T>(section.ToString());
            }

            applyChanges(sectionObject);

            string jsonString = JsonConvert.SerializeObject(sectionObject);
            // Replaces only this top-level key, and every other property of the file is written
            // back as parsed.
            jObject[_section] = JObject.Parse(jsonString);

            File.WriteAllText(physicalPath, JsonConvert.SerializeObject(jObject, Newtonsoft.Json.Formatting.Indented));

            Serilog.Log.Information("Writable Options - Updating " + physicalPath);


            // Without Reload the monitor would keep serving the values from before the write.
            _configuration.Reload();
        }
    }
}
