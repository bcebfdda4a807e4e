// Stand-in of the DebugConsole script's WatchVarBase, written from the game's WatchVar<T> (src/WatchVar.cs), which derives from it and keeps its value in _value.
/// <summary>
/// A named value the console can watch; the value is kept untyped.
/// </summary>
public abstract class WatchVarBase
{
    protected object _value;

    public string Name { get; private set; }

    protected WatchVarBase(string name)
    {
        Name = name;
    }

    protected WatchVarBase(string name, object val)
        : this(name)
    {
        _value = val;
    }
}
