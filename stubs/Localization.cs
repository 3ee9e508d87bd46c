// Stand-in for ABP's JSON localization: texts from Localization/<resource>/en.json.
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace Volo.Abp.Localization;

/// <summary>
/// Creates one localizer per resource type from its JSON file.
/// </summary>
public class JsonStringLocalizerFactory : IStringLocalizerFactory
{
    private readonly string _root;
    private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

    public JsonStringLocalizerFactory(IHostEnvironment environment)
    {
        _root = Path.Combine(environment.ContentRootPath, "Localization");
    }

    public IStringLocalizer Create(Type resourceSource)
    {
        return _localizers.GetOrAdd(resourceSource, type =>
        {
            // This stub reads only en.json whatever the request culture, whereas ABP picks the
            // texts of the current culture.
            var file = Path.Combine(_root, type.Name.Replace("Resource", ""), "en.json");
            var texts = JsonNode.Parse(File.ReadAllText(file))["texts"].AsObject();
            return new JsonStringLocalizer(texts.ToDictionary(text => text.Key, text => (string)text.Value));
        });
    }

    public IStringLocalizer Create(string baseName, string location)
    {
        throw new NotSupportedException();
    }
}

/// <summary>
/// Looks texts up in one resource's dictionary.
/// </summary>
public class JsonStringLocalizer : IStringLocalizer
{
    private readonly Dictionary<string, string> _texts;

    public JsonStringLocalizer(Dictionary<string, string> texts)
    {
        _texts = texts;
    }

    public LocalizedString this[string name] => new(name, _texts.GetValueOrDefault(name, name), !_texts.ContainsKey(name));

    public LocalizedString this[string name, params object[] arguments] => new(name, string.Format(this[name], arguments), !_texts.ContainsKey(name));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures)
    {
        return _texts.Keys.Select(name => this[name]);
    }
}
