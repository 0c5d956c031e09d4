// Stand-in for the Galralin framework.
namespace Ixtetor.Galralin.ObjectExtending;

public class ObjectExtensionManager
{
    public static ObjectExtensionManager Instance { get; } = new();

    protected Dictionary<(Type, string), ObjectExtensionPropertyInfo> Properties { get; } = new();

    public ObjectExtensionPropertyInfo AddOrUpdateProperty<TObject>(string name, Type type) => Properties[(typeof(TObject), name)] = new(typeof(TObject), name, type);

    public List<ObjectExtensionPropertyInfo> GetProperties<TObject>() => GetProperties(typeof(TObject));

    public List<ObjectExtensionPropertyInfo> GetProperties(Type objectType) => Properties.Values.Where(p => p.ObjectType == objectType).ToList();
}

public record ObjectExtensionPropertyInfo(Type ObjectType, string Name, Type Type)
{
    public ExtensionPropertyLookupConfiguration Lookup { get; } = new();

    public string GetInputType() => Type == typeof(bool) ? "checkbox" : Type == typeof(DateTime) ? "date" : Type.IsPrimitive ? "number" : "text";

    public string GetInputFormatOrNull() => Type == typeof(DateTime) ? "{0:yyyy-MM-dd}" : null;

    public string GetInputValueOrNull(object value) => value is bool ? "true" : string.Format(GetInputFormatOrNull() ?? "{0}", value);
}

public class ExtensionPropertyLookupConfiguration
{
    public string Url { get; set; }
    public string FilterParamName { get; set; }
    public string ResultListPropertyName { get; set; }
    public string DisplayPropertyName { get; set; }
    public string ValuePropertyName { get; set; }
}

public class ExtensibleObject
{
    public Dictionary<string, object> ExtraProperties { get; } = new();

    public object GetProperty(string name) => ExtraProperties.GetValueOrDefault(name);

    public ExtensibleObject()
    {
        foreach (var property in ObjectExtensionManager.Instance.GetProperties(GetType()))
        {
            ExtraProperties[property.Name] = property.Type.IsValueType ? Activator.CreateInstance(property.Type) : null;
        }
    }
}
