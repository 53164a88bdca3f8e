/// <summary>
/// Marks a class whose instances are rows of a database table.
/// </summary>
public interface IDataAccessObject
{
}
