// Example caller of 005: reads a JSON file into the named model and writes it back as JSON.
// Usage: ModelsExample <model type, e.g. ARI.AvailabilityDate> <file.json>
using Newtonsoft.Json;
using SOLRITRA.PublicAPIModels;
using System;
using System.IO;

var type = typeof(MoreDecimalsFormatConverter).Assembly.GetType("SOLRITRA.PublicAPIModels." + args[0], true);
var model = JsonConvert.DeserializeObject(File.ReadAllText(args[1]), type);
Console.WriteLine(JsonConvert.SerializeObject(model, Formatting.Indented));
