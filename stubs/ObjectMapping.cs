// Stand-in for ABP's object mapper: copies the properties that have the same name and type.
namespace Volo.Abp.ObjectMapping;

/// <summary>
/// Maps one object to a new object of another type by property name.
/// </summary>
public class ObjectMapper
{
    public TDestination Map<TSource, TDestination>(TSource source) where TDestination : new()
    {
        var destination = new TDestination();
        foreach (var from in typeof(TSource).GetProperties())
        {
            var to = typeof(TDestination).GetProperty(from.Name);
            if (to != null && to.CanWrite && to.PropertyType == from.PropertyType)
            {
                to.SetValue(destination, from.GetValue(source));
            }
        }
        return destination;
    }
}
